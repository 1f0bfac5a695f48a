using System.Windows.Forms;
using AxTWSLib;
using Xunit;

public class AxTwsTests
{
    [Fact]
    public void WithoutActiveXEveryMemberThrowsNamingItself()
    {
        var ax = new AxTws();
        var get = Assert.Throws<AxHost.InvalidActiveXStateException>(() => ax.account);
        var set = Assert.Throws<AxHost.InvalidActiveXStateException>(() => ax.transmit = true);
        var call = Assert.Throws<AxHost.InvalidActiveXStateException>(() => ax.reqIds(1));
        Assert.Contains("account", get.ToString());
        Assert.Contains("transmit", set.ToString());
        Assert.Contains("reqIds", call.ToString());
    }
}
