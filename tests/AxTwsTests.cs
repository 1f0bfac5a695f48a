/*
 * The Trader Workstation control is driven through AxTws and a Session helper, and each test
 * checks the events raised as orders are matched against a book of resting orders. Trades then
 * feed executions, open orders, portfolios, quotes, depth rows, bars, scanner rankings and news
 * bulletins. Each test builds its own Session and runs its calls in sequence, and many assertions
 * depend on attributes and subscriptions set by earlier calls. Session.Events is read as the
 * ordered list of raised events, filtered by event type with Of and Last, and cleared before any
 * step whose events are counted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AxTWSLib;
using Xunit;

public class AxTwsTests
{
    /// <summary>
    /// No ActiveX instance stands behind an AxTws whose control was never created, so a property
    /// get, a property set and a method call each throw InvalidActiveXStateException, and the text
    /// of that exception names the member.
    /// </summary>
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

    [Fact]
    public void ConnectionGivesNextIdAndRequestsWaitForIt()
    {
        // With connect: false the session starts disconnected, so the first request is refused
        // with error 504 for id -1, and that refusal is the only event raised.
        var s = new Session(connect: false);
        s.Ax.reqMktData(1, "IBM", "STK", "", 0, "", "", "SMART", "", "USD");
        var refused = Assert.Single(s.Events) as _DTwsEvents_errMsgEvent;
        Assert.Equal((-1, 504, "Not connected"), (refused.id, refused.errorCode, refused.errorMsg));
        // Connecting reports next valid id 1 and fills serverVersion and TwsConnectionTime
        // (yyyyMMdd HH:mm:ss). A second connect on a live connection gives error 501.
        s.Ax.connect("localhost", 7496, 3);
        Assert.Equal(1, s.Last<_DTwsEvents_nextValidIdEvent>().id);
        Assert.Equal(1, s.Ax.serverVersion);
        Assert.Matches(@"^\d{8} \d\d:\d\d:\d\d$", s.Ax.TwsConnectionTime);
        s.Ax.connect("localhost", 7496, 3);
        Assert.Equal(501, s.Last<_DTwsEvents_errMsgEvent>().errorCode);
        // Order statuses carry the clientId passed to connect, which is 3 here. After order 7,
        // reqIds reports 8, one past the highest id used.
        s.Order(7, "BUY", 1, "LMT", 1);
        Assert.Equal(3, s.Last<_DTwsEvents_orderStatusEvent>().clientId);
        s.Ax.reqIds(1);
        Assert.Equal(8, s.Last<_DTwsEvents_nextValidIdEvent>().id);
        s.Ax.reqMktData(1, "IBM", "STK", "", 0, "", "", "SMART", "", "USD");
        // Disconnecting raises connectionClosed with plain EventArgs. The test expects the market
        // data subscription made just before not to survive a reconnect, so order 8 raises no
        // tickPrice.
        s.Ax.disconnect();
        Assert.IsType<EventArgs>(s.Events.Last());
        s.Ax.connect("localhost", 7496, 3);
        s.Events.Clear();
        s.Order(8, "BUY", 1, "LMT", 2);
        Assert.Empty(s.Of<_DTwsEvents_tickPriceEvent>());
    }

    [Fact]
    public void OrdersTradeAtRestingPriceBestPriceThenOldest()
    {
        var s = new Session();
        // Three asks rest: 100 at 10.5, then two of 50 at 10.0. PermIds are handed out as 1, 2, 3
        // in order of placement.
        s.Order(1, "SELL", 100, "LMT", 10.5);
        s.Order(2, "SELL", 50, "LMT", 10.0);
        s.Order(3, "SELL", 50, "LMT", 10.0);
        Assert.Equal(new[] { 1, 2, 3 }, s.Of<_DTwsEvents_permIdEvent>().Select(e => e.permId));
        s.Events.Clear();
        // A market buy of 120 takes the best price first and, at the same price, the oldest order
        // first: 50 from order 2, 50 from order 3, then 20 from order 1. Every fill trades at the
        // resting price and reports the resting order before the incoming one.
        s.Order(4, "BUY", 120, "MKT", 0, "B");
        var status = s.Of<_DTwsEvents_orderStatusEvent>().Select(e => (e.id, e.status, e.filled, e.remaining, e.lastFillPrice)).ToList();
        Assert.Equal(new[] { (2, "Filled", 50, 0, 10.0), (4, "Submitted", 50, 70, 10.0), (3, "Filled", 50, 0, 10.0), (4, "Submitted", 100, 20, 10.0),
            (1, "Submitted", 20, 80, 10.5), (4, "Filled", 120, 0, 10.5) }, status);
        // The average fill price is (50*10 + 50*10 + 20*10.5) / 120 = 1210 / 120, about 10.08.
        var filled = s.Last<_DTwsEvents_orderStatusEvent>();
        Assert.Equal((1210.0 / 120, 4, 1), (filled.avgFillPrice, filled.permId, filled.clientId));
        // Only 80 remain on order 1, so a market buy of 100 fills 80 and the other 20 are
        // cancelled instead of resting.
        s.Order(5, "BUY", 100, "MKT", 0, "B");
        var st = s.LastStatus();
        Assert.Equal(("Cancelled", 80, 20), (st.status, st.filled, st.remaining));
        s.Order(6, "BUY", 10, "LMT", 9.0);
        st = s.LastStatus();
        Assert.Equal(("Submitted", 10), (st.status, st.remaining));
        // A sell limit at 8 crosses the resting bid at 9 and trades at 9, the resting price, not
        // at its own limit.
        s.Order(7, "SELL", 4, "LMT", 8.0);
        st = s.LastStatus();
        Assert.Equal((7, "Filled", 9.0), (st.id, st.status, st.avgFillPrice));
    }

    [Fact]
    public void OrdersAreRefusedModifiedHeldAndCancelled()
    {
        var s = new Session();
        // Action HOLD and quantity 0 are both refused with an errMsg for the order id, and neither
        // gets a permId.
        s.Order(1, "HOLD", 10, "LMT", 9);
        s.Order(2, "BUY", 0, "LMT", 9);
        Assert.Equal(new[] { 1, 2 }, s.Of<_DTwsEvents_errMsgEvent>().Select(e => e.id));
        Assert.Empty(s.Of<_DTwsEvents_permIdEvent>());
        s.Order(3, "BUY", 10, "LMT", 9);
        // Placing id 3 again changes the live order instead of adding a new one: there is still
        // one permId (1), and the order now has 20 remaining at 9.5.
        s.Order(3, "BUY", 20, "LMT", 9.5);
        Assert.Single(s.Of<_DTwsEvents_permIdEvent>());
        var modified = s.Last<_DTwsEvents_orderStatusEvent>();
        Assert.Equal((3, "Submitted", 20, 1), (modified.id, modified.status, modified.remaining, modified.permId));
        // With transmit off, order 4 stays PreSubmitted and does not trade, even though its sell
        // at 9 crosses the 9.5 bid. Resending the same id with transmit on sends it, and it fills
        // at 9.5 against order 3, which leaves 15 on order 3.
        s.Ax.transmit = false;
        s.Order(4, "SELL", 5, "LMT", 9);
        var st = s.LastStatus();
        Assert.Equal(("PreSubmitted", 5), (st.status, st.remaining));
        s.Ax.transmit = true;
        s.Order(4, "SELL", 5, "LMT", 9);
        st = s.LastStatus();
        Assert.Equal((4, "Filled", 9.5), (st.id, st.status, st.lastFillPrice));
        // An id that has already filled cannot be placed again; doing so gives an error for id 4.
        s.Order(4, "SELL", 5, "LMT", 9);
        Assert.Equal(4, s.Last<_DTwsEvents_errMsgEvent>().id);
        // Cancelling reports the 15 still left. Cancelling the same id a second time gives error
        // 135.
        s.Ax.cancelOrder(3);
        st = s.LastStatus();
        Assert.Equal((3, "Cancelled", 15), (st.id, st.status, st.remaining));
        s.Ax.cancelOrder(3);
        Assert.Equal((3, 135), (s.Last<_DTwsEvents_errMsgEvent>().id, s.Last<_DTwsEvents_errMsgEvent>().errorCode));
        // No asks are left, so a market buy has nothing to trade against and is cancelled.
        s.Order(5, "BUY", 5, "MKT", 0);
        Assert.Equal("Cancelled", s.Last<_DTwsEvents_orderStatusEvent>().status);
    }

    [Fact]
    public void ExecutionsAreReportedThroughTheFilters()
    {
        var s = new Session();
        // Order 1 rests as a sell for account A on ISLAND, and order 2 trades all 30 against it
        // for account B on ARCA. One execution is kept for each side, each with its own order id,
        // account, exchange and permId, and both trade at the resting price 20.
        s.Order(1, "SELL", 30, "LMT", 20, "A", "MSFT", "ISLAND");
        s.Order(2, "BUY", 30, "MKT", 0, "B", "MSFT", "ARCA");
        s.Ax.reqExecutions();
        var all = s.Of<_DTwsEvents_execDetailsEvent>();
        Assert.Equal(new[] { (1, "SLD", "A", "ISLAND", 1), (2, "BOT", "B", "ARCA", 2) }, all.Select(e => (e.id, e.side, e.acctNumber, e.eExchange, e.permId)));
        Assert.All(all, e => Assert.Equal(("MSFT", "STK", "USD", 30, 20.0, 1, 0), (e.symbol, e.secType, e.curency, e.shares, e.price, e.clientId, e.isLiquidation)));
        Assert.Matches(@"^\d{8}  \d\d:\d\d:\d\d$", all[0].time);
        Assert.NotEqual(all[0].execId, all[1].execId);
        // Count keeps the filters already set, so each call below narrows or widens the earlier
        // ones instead of starting fresh. It clears the events, applies the change, calls
        // reqExecutions once and counts the execDetails.
        int Count(Action filter)
        {
            s.Events.Clear();
            filter();
            s.Ax.reqExecutions();
            return s.Of<_DTwsEvents_execDetailsEvent>().Count;
        }
        // Traced step by step: side BUY leaves the ARCA buy (1). Adding account A excludes it (0).
        // Clearing side while keeping account A, plus exchange ISLAND, leaves the sell (1). Symbol
        // IBM matches neither (0). Clearing symbol and adding STK with a time one minute back
        // keeps the sell (1). A time one minute ahead excludes it (0). ClientId 2 excludes it (0).
        // An empty string turns a filter off.
        Assert.Equal(1, Count(() => s.Ax.sideFilter = "BUY"));
        Assert.Equal(0, Count(() => s.Ax.acctCodeFilter = "A"));
        Assert.Equal(1, Count(() => { s.Ax.sideFilter = ""; s.Ax.exchangeFilter = "ISLAND"; }));
        Assert.Equal(0, Count(() => s.Ax.symbolFilter = "IBM"));
        Assert.Equal(1, Count(() => { s.Ax.symbolFilter = ""; s.Ax.secTypeFilter = "STK"; s.Ax.timeFilter = DateTime.Now.AddMinutes(-1).ToString("yyyyMMdd-HH:mm:ss"); }));
        Assert.Equal(0, Count(() => s.Ax.timeFilter = DateTime.Now.AddMinutes(1).ToString("yyyyMMdd-HH:mm:ss")));
        Assert.Equal(0, Count(() => { s.Ax.timeFilter = ""; s.Ax.clientIdFilter = 2; }));
    }

    [Fact]
    public void OpenOrdersCarryTheAttributesTheyTook()
    {
        var s = new Session();
        // Attributes set on the control persist and are copied into each order placed afterwards
        // until they are changed. Order 1 therefore takes GTC, oca G1, hidden, minQty 5, rule80A
        // A, parentId 9 and account A.
        s.Ax.tif = "GTC"; s.Ax.oca = "G1"; s.Ax.hidden = true; s.Ax.minQty = 5; s.Ax.rule80A = "A"; s.Ax.parentId = 9;
        s.Ax.account = "A";
        s.Ax.placeOrder(1, "BUY", 10, "IBM", "STK", "", 0, "", "", "SMART", "", "USD", "LMT", 9, 0, "", "FAG", "EqualQuantity", "", "", "");
        // Order 2 is held back by transmit off and stays out of the book. Order 3 rests and order
        // 4 fills it, which leaves orders 1 and 2 open, each reported through all four openOrder
        // events.
        s.Ax.tif = "DAY"; s.Ax.hidden = false; s.Ax.transmit = false;
        s.Order(2, "SELL", 10, "LMT", 11);
        s.Ax.transmit = true;
        s.Order(3, "SELL", 10, "LMT", 11);
        s.Order(4, "BUY", 10, "MKT", 0);
        s.Events.Clear();
        s.Ax.reqOpenOrders();
        Assert.Equal(new[] { 1, 2 }, s.Of<_DTwsEvents_openOrder1Event>().Select(e => e.id));
        Assert.Equal(new[] { 1, 2 }, s.Of<_DTwsEvents_openOrder3Event>().Select(e => e.id));
        var two = s.Of<_DTwsEvents_openOrder2Event>()[0];
        Assert.Equal(("BUY", 10, "LMT", 9.0, "GTC", "G1", "A", 1), (two.action, two.quantity, two.orderType, two.lmtPrice, two.tif, two.ocaGroup, two.account, two.clientId));
        var four = s.Of<_DTwsEvents_openOrder4Event>();
        Assert.Equal(("IBM", "SMART", 1, "FAG", "EqualQuantity", 1, 5, "A", 9), (four[0].symbol, four[0].exchange, four[0].permId, four[0].faGroup, four[0].faMethod, four[0].hidden, four[0].minQty, four[0].rule80A, four[0].parentId));
        // Order 2 shows DAY and not hidden, the values that were changed before it was placed.
        Assert.Equal(("SELL", "DAY", 0), (four[1].action, four[1].tif, four[1].hidden));
        // With auto-binding on, a cancel and a new order each raise openOrder4 at once; the
        // cancelled order 2 is reported once.
        s.Ax.reqAutoOpenOrders(true);
        s.Events.Clear();
        s.Ax.cancelOrder(2);
        s.Order(5, "SELL", 1, "LMT", 20);
        Assert.Equal(new[] { 2, 5 }, s.Of<_DTwsEvents_openOrder4Event>().Select(e => e.id));
        s.Ax.reqAutoOpenOrders(false);
        s.Events.Clear();
        s.Order(6, "SELL", 1, "LMT", 20);
        // reqAllOpenOrders lists the live orders 1, 5 and 6; the cancelled order 2 no longer
        // appears.
        s.Ax.reqAllOpenOrders();
        Assert.Equal(new[] { 1, 5, 6 }, s.Of<_DTwsEvents_openOrder2Event>().Select(e => e.id));
        // After reconnecting as client 2, reqOpenOrders lists only that client's order 7 and none
        // of client 1's still-open orders.
        s.Ax.disconnect();
        s.Ax.connect("localhost", 7496, 2);
        s.Order(7, "SELL", 1, "LMT", 20);
        s.Events.Clear();
        s.Ax.reqOpenOrders();
        Assert.Equal(new[] { 7 }, s.Of<_DTwsEvents_openOrder2Event>().Select(e => e.id));
    }

    [Fact]
    public void AccountUpdatesFollowPositionsByAverageCost()
    {
        var s = new Session();
        // Account A buys 100 at 10 and 100 at 12 from B. A then holds 200 at average cost 11, and
        // B is short 200 at 11. Order 5 leaves B bidding 50 at 13.
        s.Order(1, "SELL", 100, "LMT", 10, "B");
        s.Order(2, "BUY", 100, "MKT", 0, "A");
        s.Order(3, "SELL", 100, "LMT", 12, "B");
        s.Order(4, "BUY", 100, "MKT", 0, "A");
        s.Order(5, "BUY", 50, "LMT", 13, "B");
        s.Ax.reqAccountUpdates(true, "A");
        // A sells 50 into that bid at 13. Realized = (13 - 11) * 50 = 100. 150 shares remain at
        // the unchanged average of 11. Market price is 13, from the last trade. Value = 150 * 13 =
        // 1950. Unrealized = (13 - 11) * 150 = 300.
        s.Order(6, "SELL", 50, "MKT", 0, "A");
        var a = s.Last<_DTwsEvents_updatePortfolioEvent>();
        Assert.Equal(("IBM", 150, 13.0, 1950.0, 11.0, 300.0, 100.0, "A"), (a.symbol, a.position, a.marketPrice, a.marketValue, a.averageCost, a.unrealizedPNL, a.realizedPNL, a.accountName));
        // The first three account values are skipped; the three after them give the same totals as
        // strings in USD.
        Assert.Equal(new[] { ("StockMarketValue", "1950", "USD", "A"), ("UnrealizedPnL", "300", "USD", "A"), ("RealizedPnL", "100", "USD", "A") },
            s.Of<_DTwsEvents_updateAccountValueEvent>().Skip(3).Select(e => (e.key, e.value, e.curency, e.accountName)));
        Assert.Matches(@"^\d\d:\d\d$", s.Last<_DTwsEvents_updateAccountTimeEvent>().timeStamp);
        // An empty account code follows every account. B covers 50 at 13 against its short at 11:
        // realized = (11 - 13) * 50 = -100, unrealized = (11 - 13) * 150 = -300.
        s.Ax.reqAccountUpdates(true, "");
        var b = s.Of<_DTwsEvents_updatePortfolioEvent>().Last(e => e.accountName == "B");
        Assert.Equal(("B", -150, 11.0, -100.0, -300.0), (b.accountName, b.position, b.averageCost, b.realizedPNL, b.unrealizedPNL));
        // Once unsubscribed, further trades raise no portfolio events. Resubscribing reports the
        // current state: A sold its last 150 at 13, so realized = 100 + 2 * 150 = 400, with
        // position 0 and average cost 0.
        s.Ax.reqAccountUpdates(false, "");
        s.Events.Clear();
        s.Order(7, "BUY", 150, "LMT", 13, "B");
        s.Order(8, "SELL", 150, "MKT", 0, "A");
        Assert.Empty(s.Of<_DTwsEvents_updatePortfolioEvent>());
        s.Ax.reqAccountUpdates(true, "A");
        a = s.Last<_DTwsEvents_updatePortfolioEvent>();
        Assert.Equal((0, 0.0, 400.0), (a.position, a.averageCost, a.realizedPNL));
    }

    [Fact]
    public void MarketDataTicksTheBestBidAskAndLastTrade()
    {
        var s = new Session();
        // Subscribing while the book has no orders raises nothing.
        s.Ax.reqMktData2(1, "IBM", "STK", "SMART", "", "USD");
        Assert.Empty(s.Events);
        s.Order(1, "BUY", 100, "LMT", 9.9);
        s.Order(2, "BUY", 50, "LMT", 9.9);
        s.Order(3, "BUY", 70, "LMT", 9.8);
        s.Order(4, "SELL", 20, "LMT", 10.1);
        s.Events.Clear();
        // A market buy of 5 against bids of 150 at 9.9 and 70 at 9.8 and an ask of 20 at 10.1
        // raises these ticks in order: bid price 9.9 (type 1); bid size 150, summed over the 9.9
        // level (type 0); ask price 10.1 (type 2); ask size 20 - 5 = 15 (type 3); last price 10.1
        // (type 4) with canAutoExecute 0; last size 5 (type 5).
        s.Order(5, "BUY", 5, "MKT", 0);
        Assert.Equal(new object[] { (1, 1, 9.9, 1), (1, 0, 150), (1, 2, 10.1, 1), (1, 3, 15), (1, 4, 10.1, 0), (1, 5, 5) }, s.Events.Select(Tick).Where(t => t != null));
        // Buying the last 15 empties the ask side, which is ticked as ask size 0.
        s.Order(6, "BUY", 15, "MKT", 0);
        Assert.Contains((1, 3, 0), s.Events.Select(Tick));
        // After cancelMktData no more ticks arrive, and cancelling the same id again gives an
        // error for that id.
        s.Ax.cancelMktData(1);
        s.Events.Clear();
        s.Order(7, "SELL", 1, "LMT", 10);
        Assert.Empty(s.Of<_DTwsEvents_tickPriceEvent>());
        s.Ax.cancelMktData(1);
        Assert.Equal(1, s.Last<_DTwsEvents_errMsgEvent>().id);
    }

    /// <summary>
    /// Price ticks become (id, type, price, canAutoExecute), size ticks become (id, type, size),
    /// and every other event becomes null so the caller can filter it out.
    /// </summary>
    static object Tick(object e) => e is _DTwsEvents_tickPriceEvent p ? (object)(p.id, p.tickType, p.price, p.canAutoExecute)
        : e is _DTwsEvents_tickSizeEvent z ? (object)(z.id, z.tickType, z.size) : null;

    [Fact]
    public void MarketDepthRowsRebuildTheBook()
    {
        var s = new Session();
        // Both depth subscriptions show two rows. The SMART one from reqMktDepth produces the
        // plain rows that Check replays. The ISLAND one from reqMktDepth2 produces L2 rows whose
        // marketMaker is ISLAND.
        s.Ax.reqMktDepth(1, "IBM", "STK", "", 0, "", "", "SMART", "USD", 2);
        s.Ax.reqMktDepth2(2, "IBM", "STK", "ISLAND", "USD", 2);
        var book = new[] { new List<(double, int)>(), new List<(double, int)>() };
        // Check replays the plain rows into book, indexed by side (0 ask, 1 bid). Operation 0
        // inserts at the row's position, 1 replaces that row, and any other operation removes it.
        // Check then compares the bid rows and clears the events, so the next call sees only new
        // rows.
        void Check(params (double, int)[] bids)
        {
            foreach (var r in s.Of<_DTwsEvents_updateMktDepthEvent>())
                if (r.operation == 0) book[r.side].Insert(r.position, (r.price, r.size));
                else if (r.operation == 1) book[r.side][r.position] = (r.price, r.size);
                else book[r.side].RemoveAt(r.position);
            Assert.Equal(bids, book[1]);
            s.Events.Clear();
        }
        s.Order(1, "BUY", 10, "LMT", 9);
        Assert.Equal(("ISLAND", 0, 0, 1, 9.0, 10), s.Of<_DTwsEvents_updateMktDepthL2Event>().Select(e => (e.marketMaker, e.position, e.operation, e.side, e.price, e.size)).Single());
        Check((9, 10));
        s.Order(2, "BUY", 5, "LMT", 9.5);
        Check((9.5, 5), (9, 10));
        // The bid at 9.8 takes row 0 and pushes 9.0 out of the two visible rows. Order 4 then adds
        // 2 at 9.0, a level outside the view, so it shows no row.
        s.Order(3, "BUY", 1, "LMT", 9.8);
        s.Order(4, "BUY", 2, "LMT", 9);
        Check((9.8, 1), (9.5, 5));
        // Cancelling 9.8 brings the 9.0 level back as a single row of 10 + 2 = 12.
        s.Ax.cancelOrder(3);
        Check((9.5, 5), (9, 12));
        // Selling 6 at 9.5 takes the 5 bid at that price, and the 1 left over rests as the only
        // ask, inserted at row 0.
        s.Order(5, "SELL", 6, "LMT", 9.5);
        Assert.Equal(new[] { (0, 0, 9.5, 1) }, s.Of<_DTwsEvents_updateMktDepthEvent>().Where(e => e.side == 0).Select(e => (e.position, e.operation, e.price, e.size)));
        Check((9, 12));
        // Selling 12 at market clears the last bid level and leaves no rows.
        s.Order(6, "SELL", 12, "MKT", 0);
        Check();
        // Cancelling depth id 1 a second time gives an error for that id.
        s.Ax.cancelMktDepth(1);
        s.Ax.cancelMktDepth(1);
        Assert.Equal(1, s.Last<_DTwsEvents_errMsgEvent>().id);
    }

    [Fact]
    public void ContractDetailsKeepOneConidPerContract()
    {
        var s = new Session();
        // An empty symbol is refused with error 200 for id -1.
        s.Ax.reqContractDetails("", "STK", "", 0, "", "", "SMART", "USD");
        Assert.Equal((-1, 200), (s.Last<_DTwsEvents_errMsgEvent>().id, s.Last<_DTwsEvents_errMsgEvent>().errorCode));
        // Conids are numbered by the first appearance of a contract: the AAPL orders make AAPL 1,
        // the IBM option request makes it 2, and the bond gets 3. Exchange is not part of the key,
        // so the option on CBOE keeps conid 2, and the local-symbol request finds AAPL's conid 1.
        s.Order(1, "SELL", 1, "LMT", 1, symbol: "AAPL");
        s.Order(2, "BUY", 1, "MKT", 0, symbol: "AAPL");
        s.Ax.reqContractDetails("IBM", "OPT", "20271217", 100, "C", "100", "SMART", "USD");
        s.Ax.reqContractDetails2("AAPL", "STK", "ISLAND", "USD");
        s.Ax.reqContractDetails("IBM", "OPT", "20271217", 100, "C", "100", "CBOE", "USD");
        s.Ax.reqContractDetails("T 4", "BOND", "20301115", 0, "", "", "SMART", "USD");
        var d = s.Of<_DTwsEvents_contractDetailsEvent>();
        Assert.Equal(new[] { ("IBM", "OPT", "20271217", 100.0, "C", "SMART", 2, "100"), ("AAPL", "STK", "", 0.0, "", "ISLAND", 1, ""), ("IBM", "OPT", "20271217", 100.0, "C", "CBOE", 2, "100") },
            d.Select(e => (e.symbol, e.secType, e.expiry, e.strike, e.right, e.exchange, e.conid, e.multiplier)));
        // The remaining fields are fixed: localSymbol, marketName and tradingClass equal the
        // symbol, minTick is 0.01, priceMagnifier is 1, orderTypes is LMT,MKT, and validExchanges
        // is the requested exchange.
        Assert.All(d, e => Assert.Equal((e.symbol, e.symbol, e.symbol, 0.01, 1, "LMT,MKT", e.exchange), (e.localSymbol, e.marketName, e.tradingClass, e.minTick, e.priceMagnifier, e.orderTypes, e.validExchanges)));
        // A BOND request raises bondContractDetails instead. The symbol also serves as cusip and
        // marketName, and the expiry becomes the maturity.
        var bond = s.Last<_DTwsEvents_bondContractDetailsEvent>();
        Assert.Equal(("T 4", "T 4", "20301115", 3, "SMART", "T 4", 0.01), (bond.symbol, bond.cusip, bond.maturity, bond.conid, bond.validExchanges, bond.marketName, bond.minTick));
    }

    [Fact]
    public void ComboOrdersTakeTheLegsGivenBefore()
    {
        var s = new Session();
        // This request registers IBM stock as conid 1, so legs on conid 1 are accepted and conid
        // 99 is unknown.
        s.Ax.reqContractDetails("IBM", "STK", "", 0, "", "", "SMART", "USD");
        void Bag(int id) => s.Ax.placeOrder(id, "BUY", 1, "IBM", "BAG", "", 0, "", "", "SMART", "", "USD", "LMT", 1, 0, "", "", "", "", "", "");
        // Each BAG order uses up the legs added since the previous BAG order, whether the order
        // succeeds or not. Order 1 has no legs and fails. Order 2 fails on conid 99. Order 3
        // succeeds with only the fresh conid 1 leg. Order 4 again has no legs. clearComboLegs
        // throws away the 99 leg before order 5.
        Bag(1);
        s.Ax.addComboLeg(1, "BUY", 1, "SMART", 0);
        s.Ax.addComboLeg(99, "SELL", 1, "SMART", 0);
        Bag(2);
        s.Ax.addComboLeg(1, "BUY", 1, "SMART", 0);
        Bag(3);
        Bag(4);
        s.Ax.addComboLeg(99, "BUY", 1, "SMART", 0);
        s.Ax.clearComboLegs();
        s.Ax.addComboLeg(1, "SELL", 2, "SMART", 0);
        Bag(5);
        Assert.Equal(new[] { 1, 2, 4 }, s.Of<_DTwsEvents_errMsgEvent>().Select(e => e.id));
        Assert.Equal(new[] { (3, "Submitted"), (5, "Submitted") }, s.Of<_DTwsEvents_orderStatusEvent>().Select(e => (e.id, e.status)));
    }

    [Fact]
    public void NewsBulletinsAnnounceEachExchangeOnce()
    {
        var s = new Session();
        // Order 1 makes ISLAND known before any subscription. Order 2 is held back, so NYSE is not
        // yet announced.
        s.Order(1, "BUY", 1, "LMT", 1, exchange: "ISLAND");
        s.Ax.transmit = false;
        s.Order(2, "BUY", 1, "LMT", 1, exchange: "NYSE");
        s.Ax.transmit = true;
        // Passing true delivers the earlier ISLAND bulletin as msgId 1. ARCA is new and gets msgId
        // 2. A second ISLAND order announces nothing.
        s.Ax.reqNewsBulletins(true);
        s.Order(3, "BUY", 1, "LMT", 1, exchange: "ARCA");
        s.Order(4, "BUY", 1, "LMT", 1, exchange: "ISLAND");
        // While bulletins are cancelled, NYSE, first sent by order 5, takes msgId 3 without
        // delivery. Resubscribing with false does not replay it, so CBOE arrives as msgId 4. These
        // bulletins all have msgType 3 and name their exchange in the text.
        s.Ax.cancelNewsBulletins();
        s.Order(5, "BUY", 1, "LMT", 1, exchange: "NYSE");
        s.Ax.reqNewsBulletins(false);
        s.Order(6, "BUY", 1, "LMT", 1, exchange: "CBOE");
        var news = s.Of<_DTwsEvents_updateNewsBulletinEvent>();
        Assert.Equal(new[] { (1, 3, "ISLAND"), (2, 3, "ARCA"), (4, 3, "CBOE") }, news.Select(e => ((int)e.msgId, (int)e.msgType, e.origExchange)));
        Assert.Contains("ARCA", news[1].message);
    }

    [Fact]
    public void ManagedAccountsListTheAccountsNamedInOrder()
    {
        var s = new Session();
        // Accounts are listed in order of first mention, whether by an order or by
        // reqAccountUpdates, without repeats. Z, named only on a refused HOLD order, is not added.
        s.Order(1, "BUY", 1, "LMT", 1, "B");
        s.Order(2, "BUY", 1, "LMT", 1, "A");
        s.Ax.reqAccountUpdates(true, "C");
        s.Order(3, "BUY", 1, "LMT", 1, "B");
        s.Order(4, "HOLD", 1, "LMT", 1, "Z");
        s.Ax.reqManagedAccts();
        Assert.Equal("B,A,C", s.Last<_DTwsEvents_managedAccountsEvent>().accountsList);
    }

    [Fact]
    public void FaConfigurationIsKeptPerType()
    {
        var s = new Session();
        // Type 1 has no configuration yet, so the first request fails. Replacing types 1 and 2
        // stores them, while type 4 is refused on both replace and request, which makes three
        // errors in all. Each request returns what was last stored for its type.
        s.Ax.requestFA(1);
        s.Ax.replaceFA(1, "<ListOfGroups/>");
        s.Ax.replaceFA(2, "<ListOfProfiles/>");
        s.Ax.replaceFA(4, "<Other/>");
        s.Ax.requestFA(2);
        s.Ax.requestFA(1);
        s.Ax.requestFA(4);
        Assert.Equal(new[] { (2, "<ListOfProfiles/>"), (1, "<ListOfGroups/>") }, s.Of<_DTwsEvents_receiveFAEvent>().Select(e => (e.faDataType, e.cxml)));
        Assert.Equal(3, s.Of<_DTwsEvents_errMsgEvent>().Count);
    }

    [Fact]
    public void HistoricalBarsComeFromTheTradesAndFollowThem()
    {
        var s = new Session();
        // The Bars helper asks for a day of TRADES bars for IBM with the given end (empty means
        // open-ended), a bar size in seconds, and formatDate, where 1 gives yyyyMMdd HH:mm:ss and
        // 2 gives epoch seconds.
        void Bars(int id, string end, int barSize, int formatDate) => s.Ax.reqHistoricalData(id, "IBM", "STK", "", 0, "", "", "SMART", "USD", end, "1 D", barSize, "TRADES", 1, formatDate);
        // Before any trade this request fails (id 1). A bar size of 0 also fails (id 2), as does
        // an end in 2000, which comes before every trade (id 3).
        Bars(1, "", 60, 1);
        // There are two asks of 10, at 10 and at 11. The market buy of 15 trades 10 at 10, then 5
        // at 11.
        s.Order(1, "SELL", 10, "LMT", 10);
        s.Order(2, "SELL", 10, "LMT", 11);
        s.Order(3, "BUY", 15, "MKT", 0);
        Bars(2, "", 0, 1);
        Bars(3, "20000101 00:00:00", 60, 1);
        // A bar of 10^9 seconds starts at floor(now / 10^9) * 10^9 = 1000000000 for any current
        // time between 2001 and 2033, so all trades fall in one bar: open 10, high 11, low 10,
        // close 11, volume 15, wAP (100 + 55) / 15.
        Bars(4, "", 1000000000, 2);
        var bar = s.Last<_DTwsEvents_historicalDataEvent>();
        Assert.Equal((4, "1000000000", 10.0, 11.0, 10.0, 11.0, 15, 155.0 / 15, 0), (bar.reqId, bar.date, bar.open, bar.high, bar.low, bar.close, bar.volume, bar.wAP, bar.hasGaps));
        Bars(5, DateTime.Now.AddMinutes(1).ToString("yyyyMMdd HH:mm:ss"), 1000000000, 1);
        Assert.Matches(@"^\d{8} \d\d:\d\d:\d\d$", s.Last<_DTwsEvents_historicalDataEvent>().date);
        // The first cancel stops request 5; the second gives an error for id 5.
        s.Ax.cancelHistoricalData(5);
        s.Ax.cancelHistoricalData(5);
        Assert.Equal(new[] { 1, 2, 3, 5 }, s.Of<_DTwsEvents_errMsgEvent>().Select(e => e.id));
        s.Events.Clear();
        // Request 4 is open-ended and follows new trades: 5 more at 11 update its single bar to
        // volume 20 and wAP (155 + 55) / 20 = 10.5. The cancelled request 5 gets nothing.
        s.Order(4, "BUY", 5, "MKT", 0);
        bar = Assert.Single(s.Of<_DTwsEvents_historicalDataEvent>());
        Assert.Equal((4, 10.0, 11.0, 20, 210.0 / 20), (bar.reqId, bar.open, bar.close, bar.volume, bar.wAP));
        // Request 6 ends one second ahead. After sleeping past that end, a new trade updates only
        // request 4 and not request 6.
        Bars(6, DateTime.Now.AddSeconds(1).ToString("yyyyMMdd HH:mm:ss"), 1000000000, 2);
        System.Threading.Thread.Sleep(1100);
        s.Events.Clear();
        s.Order(5, "SELL", 1, "LMT", 12);
        s.Order(6, "BUY", 1, "MKT", 0);
        Assert.Equal(new[] { 4 }, s.Of<_DTwsEvents_historicalDataEvent>().Select(e => e.reqId));
    }

    [Fact]
    public void ScannerRanksTradedContractsByVolume()
    {
        var s = new Session();
        // IBM trades 10 at 10 on SMART and MSFT trades 30 at 50 on ISLAND. The scanner parameters
        // list both locations and MOST_ACTIVE.
        s.Order(1, "SELL", 10, "LMT", 10);
        s.Order(2, "BUY", 10, "MKT", 0);
        s.Order(3, "SELL", 30, "LMT", 50, symbol: "MSFT", exchange: "ISLAND");
        s.Order(4, "BUY", 30, "MKT", 0, symbol: "MSFT", exchange: "ISLAND");
        s.Ax.reqScannerParameters();
        var xml = s.Last<_DTwsEvents_scannerParametersEvent>().xml;
        foreach (var part in new[] { "<Instrument>STK</Instrument>", "<Location>SMART</Location>", "<Location>ISLAND</Location>", "<ScanCode>MOST_ACTIVE</ScanCode>" })
            Assert.Contains(part, xml);
        s.Events.Clear();
        void Scan(int id, int rows, string location, double above, double below, int volume, string code = "MOST_ACTIVE") =>
            s.Ax.reqScannerSubscription(id, rows, "STK", location, code, above, below, volume, 0, 0, "", "", "", "", "", "", 0, 0, 0);
        // MOST_ACTIVE ranks by traded volume, with rank 0 first. With all locations the order is
        // MSFT, then IBM; with SMART only IBM appears. Price above 20 keeps MSFT at 50, and price
        // below 20 keeps IBM at 10. Volume above 10 drops IBM's 10, so the bound is strict. One
        // row keeps only MSFT. Any other scan code gives an error for its id.
        Scan(1, 10, "", 0, 0, 0);
        Scan(2, 10, "SMART", 0, 0, 0);
        Scan(3, 10, "", 20, 0, 0);
        Scan(4, 10, "", 0, 20, 0);
        Scan(5, 10, "", 0, 0, 10);
        Scan(6, 1, "", 0, 0, 0);
        Scan(7, 10, "", 0, 0, 0, "TOP_PERC_GAIN");
        Assert.Equal(new[] { (1, 0, "MSFT", "ISLAND"), (1, 1, "IBM", "SMART"), (2, 0, "IBM", "SMART"), (3, 0, "MSFT", "ISLAND"), (4, 0, "IBM", "SMART"), (5, 0, "MSFT", "ISLAND"), (6, 0, "MSFT", "ISLAND") },
            s.Of<_DTwsEvents_scannerDataEvent>().Select(e => (e.reqId, e.rank, e.symbol, e.exchange)));
        Assert.Equal(7, s.Last<_DTwsEvents_errMsgEvent>().id);
        // Subscriptions 2 to 6 are cancelled, and repeating 6 gives an error. Subscription 1 stays
        // live, so 25 more IBM bring it to 35 and rank it above MSFT's 30.
        foreach (int id in new[] { 2, 3, 4, 5, 6, 6 }) s.Ax.cancelScannerSubscription(id);
        Assert.Equal(6, s.Last<_DTwsEvents_errMsgEvent>().id);
        s.Events.Clear();
        s.Order(5, "SELL", 25, "LMT", 10);
        s.Order(6, "BUY", 25, "MKT", 0);
        Assert.Equal(new[] { (1, 0, "IBM"), (1, 1, "MSFT") }, s.Of<_DTwsEvents_scannerDataEvent>().Select(e => (e.reqId, e.rank, e.symbol)));
    }

    [Fact]
    public void ExercisedOptionsCloseAndDeliverTheUnderlying()
    {
        var s = new Session();
        void Option(int id, string action, string type) =>
            s.Ax.placeOrder(id, action, 2, "IBM", "OPT", "20271217", 100, "C", "100", "SMART", "", "USD", type, 5, 0, "", "", "", "", "", "");
        void Exercise(int id, int action, int quantity, int over, string right = "C") =>
            s.Ax.exerciseOptions(id, "IBM", "OPT", "20271217", 100, right, "100", "SMART", "USD", action, quantity, over);
        s.Ax.account = "B";
        // B sells two calls at 5 to A, so A holds 2 at average cost 5.
        Option(1, "SELL", "LMT");
        s.Ax.account = "A";
        Option(2, "BUY", "MKT");
        // Exercising 3 contracts when only 2 are held, and exerciseAction 3, are both refused,
        // with errors for ids 10 and 11.
        Exercise(10, 1, 3, 0);
        Exercise(11, 3, 1, 0);
        Assert.Equal(new[] { 10, 11 }, s.Of<_DTwsEvents_errMsgEvent>().Select(e => e.id));
        s.Ax.reqAccountUpdates(true, "A");
        // Action 1 exercises one call: the contract closes at 0 and A buys 100 shares, the
        // multiplier, at the strike of 100. Action 2 closes the other contract at 0 with no
        // delivery. Closing both at 0 against a cost of 5 realizes (0 - 5) * 2 = -10.
        Exercise(12, 1, 1, 0);
        Exercise(13, 2, 1, 0);
        var option = s.Of<_DTwsEvents_updatePortfolioEvent>().Last(e => e.secType == "OPT");
        var stock = s.Of<_DTwsEvents_updatePortfolioEvent>().Last(e => e.secType == "STK");
        Assert.Equal((0, -10.0, 100, 100.0), (option.position, option.realizedPNL, stock.position, stock.averageCost));
        // Account C holds no puts, yet with override 1 its put exercise still closes one contract
        // at 0 and sells 100 shares at the strike.
        s.Ax.account = "C";
        Exercise(14, 1, 1, 1, "P");
        // Exercise executions take the exercise id as their id, so keeping only ids of 10 and up
        // leaves out the earlier order fills.
        s.Ax.reqExecutions();
        Assert.Equal(new[] { (12, "OPT", "SLD", 1, 0.0, "A"), (12, "STK", "BOT", 100, 100.0, "A"), (13, "OPT", "SLD", 1, 0.0, "A"), (14, "OPT", "SLD", 1, 0.0, "C"), (14, "STK", "SLD", 100, 100.0, "C") },
            s.Of<_DTwsEvents_execDetailsEvent>().Where(e => e.id >= 10).Select(e => (e.id, e.secType, e.side, e.shares, e.price, e.acctNumber)));
    }

    [Fact]
    public void ServerLogLevelDecidesWhatGoesToStandardError()
    {
        var s = new Session();
        // Standard error is redirected to a StringWriter and restored in finally, so that what
        // follows writes to the real stream again.
        var log = new System.IO.StringWriter();
        var stderr = Console.Error;
        Console.SetError(log);
        try
        {
            // Level 6 is refused with an error for id -1, and cancelMktData on the unknown id 9
            // gives error 300 each time. Only two lines reach standard error: one errMsg 9 300
            // line from one of the cancels, and one request line for reqIds. The refusal is not
            // written, and neither is one of the two reqIds calls.
            s.Ax.setServerLogLevel(6);
            s.Ax.cancelMktData(9);
            s.Ax.setServerLogLevel(2);
            s.Ax.cancelMktData(9);
            s.Ax.reqIds(1);
            s.Ax.setServerLogLevel(5);
            s.Ax.reqIds(1);
        }
        finally { Console.SetError(stderr); }
        Assert.Equal(new[] { -1, 9, 9 }, s.Of<_DTwsEvents_errMsgEvent>().Select(e => e.id));
        var lines = log.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
        Assert.Equal(2, lines.Length);
        Assert.Contains("errMsg 9 300", lines[0]);
        Assert.Contains("request reqIds", lines[1]);
    }
}
