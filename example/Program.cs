/*
 * Prints events from an AxTws control to the console, then runs one fixed session against it:
 * connect, quote IBM, place a sell limit order and a buy market order, request account updates and
 * executions, and disconnect.
 */
using System;
using AxTWSLib;

// Connects an AxTws to the TWS stand-in, trades between two accounts and prints what comes back.
static class Program
{
    static void Main()
    {
        var tws = new AxTws();
        new TWSLib.Tws().Attach(tws, new AxTwsEventMulticaster(tws));
        // The handlers are attached before connect is called, so events raised while connecting or
        // by later requests reach the console.
        tws.nextValidId += (s, e) => Console.WriteLine($"nextValidId {e.id}");
        tws.errMsg += (s, e) => Console.WriteLine($"errMsg {e.id} {e.errorCode} {e.errorMsg}");
        tws.orderStatus += (s, e) => Console.WriteLine($"orderStatus {e.id} {e.status} filled {e.filled} remaining {e.remaining} avgFillPrice {e.avgFillPrice}");
        tws.tickPrice += (s, e) => Console.WriteLine($"tickPrice {e.id} type {e.tickType} {e.price}");
        tws.tickSize += (s, e) => Console.WriteLine($"tickSize {e.id} type {e.tickType} {e.size}");
        tws.execDetails += (s, e) => Console.WriteLine($"execDetails order {e.id} {e.acctNumber} {e.side} {e.shares} {e.symbol} @ {e.price} {e.time}");
        tws.updatePortfolio += (s, e) => Console.WriteLine($"updatePortfolio {e.accountName} {e.symbol} position {e.position} marketValue {e.marketValue} averageCost {e.averageCost} unrealizedPNL {e.unrealizedPNL}");
        tws.updateAccountValue += (s, e) => Console.WriteLine($"updateAccountValue {e.accountName} {e.key} {e.value} {e.curency}");
        tws.connectionClosed += (s, e) => Console.WriteLine("connectionClosed");

        tws.connect("localhost", 7496, 1);
        tws.reqMktData(1, "IBM", "STK", "", 0, "", "", "SMART", "", "USD");
        // placeOrder takes no account argument, so setting account just before each order pairs
        // order 1 with DU111 and order 2 with DU222.
        tws.account = "DU111";
        tws.placeOrder(1, "SELL", 100, "IBM", "STK", "", 0, "", "", "SMART", "", "USD", "LMT", 125.5, 0, "", "", "", "", "", "");
        tws.reqAccountUpdates(true, "");
        tws.account = "DU222";
        tws.placeOrder(2, "BUY", 60, "IBM", "STK", "", 0, "", "", "SMART", "", "USD", "MKT", 0, 0, "", "", "", "", "", "");
        tws.reqExecutions();
        // Disconnect runs right after the requests, with no wait for their replies.
        tws.disconnect();
    }
}
