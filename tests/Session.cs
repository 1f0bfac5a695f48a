/*
 * Wires an AxTws control to a Tws object and subscribes Record to every public event that AxTws
 * declares, so each event argument lands in Events in arrival order. Tests then place orders
 * through Order and read the results with Of, Last or LastStatus.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using AxTWSLib;
using TWSLib;

// An AxTws with the TWS stand-in attached, as a program joins them under Mono, recording every event it raises.
class Session
{
    public readonly AxTws Ax = new AxTws();
    public readonly List<object> Events = new List<object>();

    public Session(bool connect = true)
    {
        new Tws().Attach(Ax, new AxTwsEventMulticaster(Ax));
        // Record is private, so the lookup needs NonPublic; CreateDelegate then binds it to each
        // event's own handler type.
        var record = GetType().GetMethod(nameof(Record), BindingFlags.NonPublic | BindingFlags.Instance);
        foreach (var ev in typeof(AxTws).GetEvents(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
            ev.AddEventHandler(Ax, Delegate.CreateDelegate(ev.EventHandlerType, this, record));
        if (connect) Ax.connect("localhost", 7496, 1);
        // Drops anything raised while connecting, so tests start with an empty log.
        Events.Clear();
    }

    void Record(object sender, object e) => Events.Add(e);

    public List<T> Of<T>() => Events.OfType<T>().ToList();

    /// <summary>
    /// Throws if no event of type T has been recorded.
    /// </summary>
    public T Last<T>() => Of<T>().Last();

    public (int id, string status, int filled, int remaining, double avgFillPrice, double lastFillPrice) LastStatus()
    {
        var e = Last<_DTwsEvents_orderStatusEvent>();
        return (e.id, e.status, e.filled, e.remaining, e.avgFillPrice, e.lastFillPrice);
    }

    public void Order(int id, string action, int quantity, string orderType, double price, string account = "A", string symbol = "IBM", string exchange = "SMART")
    {
        Ax.account = account;
        // Always sends a USD stock ("STK") contract.
        Ax.placeOrder(id, action, quantity, symbol, "STK", "", 0, "", "", exchange, "", "USD", orderType, price, 0, "", "", "", "", "", "");
    }
}
