// Stand-in for the Trader Workstation ActiveX control (Tws.ocx) and for TWS behind it, neither of which
// can be had here. A plain in-process stand-in, not TWS: it answers each request at once, synchronously,
// through the one _DTwsEvents sink it is attached to, computed only from what the caller sent (its orders
// meet each other on its own books; there is no exchange and no network).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Xml.Linq;

namespace TWSLib
{
    public class Tws : _DTws
    {
        public string account { get; set; } = "";
        public string tif { get; set; } = "";
        public string oca { get; set; } = "";
        public string orderRef { get; set; } = "";
        public int origin { get; set; }
        public bool transmit { get; set; } = true;
        public string openClose { get; set; } = "";
        public int parentId { get; set; }
        public bool blockOrder { get; set; }
        public bool sweepToFill { get; set; }
        public int displaySize { get; set; }
        public int triggerMethod { get; set; }
        public bool ignoreRth { get; set; }
        public bool hidden { get; set; }
        public string sharesAllocation { get; set; } = "";
        public int clientIdFilter { get; set; }
        public string acctCodeFilter { get; set; } = "";
        public string timeFilter { get; set; } = "";
        public string symbolFilter { get; set; } = "";
        public string secTypeFilter { get; set; } = "";
        public string exchangeFilter { get; set; } = "";
        public string sideFilter { get; set; } = "";
        public double discretionaryAmt { get; set; }
        public int shortSaleSlot { get; set; }
        public string designatedLocation { get; set; } = "";
        public int ocaType { get; set; }
        public bool rthOnly { get; set; }
        public string rule80A { get; set; } = "";
        public string settlingFirm { get; set; } = "";
        public bool allOrNone { get; set; }
        public int minQty { get; set; }
        public double percentOffset { get; set; }
        public bool eTradeOnly { get; set; }
        public bool firmQuoteOnly { get; set; }
        public double nbboPriceCap { get; set; }
        public int auctionStrategy { get; set; }
        public double startingPrice { get; set; }
        public double stockRefPrice { get; set; }
        public double delta { get; set; }
        public double stockRangeLower { get; set; }
        public double stockRangeUpper { get; set; }
        public string TwsConnectionTime { get; set; } = "";
        public int serverVersion { get; set; }
        public bool overridePercentageConstraints { get; set; }

        const int StandInVersion = 1;
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        static readonly DateTime Unix = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        class Contract
        {
            public string key, symbol, secType, expiry, right, curency, exchange = "";
            public double strike;
            public int conid;
            public readonly List<Order> book = new List<Order>();
            public readonly List<(DateTime time, double price, int size)> trades = new List<(DateTime, double, int)>();
            public double Last => trades.Count > 0 ? trades[trades.Count - 1].price : 0;
            public int Volume => trades.Sum(t => t.size);
        }

        class Order
        {
            public int id, permId, quantity, filled, clientId, seq;
            public string action, orderType, exchange, account, status, goodAfterTime, group, faMethod, faPercentage, faProfile, goodTillDate;
            public double lmtPrice, auxPrice, fillValue, lastFillPrice;
            public Contract contract;
            public Tws attrs; // the control's order attributes as they stood when the order was placed
            public int Remaining => quantity - filled;
            public bool Buy => action == "BUY";
            public bool Working => status == "PreSubmitted" || status == "Submitted";
        }

        class Execution
        {
            public Order order;
            public Contract contract;
            public bool buy;
            public int shares;
            public double price;
            public DateTime time;
            public string execId;
        }

        class Position
        {
            public string account;
            public Contract contract;
            public int position;
            public double averageCost, realized;
            public double MarketValue => position * contract.Last;
            public double Unrealized => MarketValue - position * averageCost;
        }

        class Depth { public Contract contract; public int rows; public string marketMaker; public List<(double price, int size)>[] sent = { new List<(double, int)>(), new List<(double, int)>() }; }
        class History { public Contract contract; public int barSize, formatDate; public DateTime end; }
        class Scan { public int rows, aboveVolume; public string instrument, location; public double above, below; }

        _DTwsEvents sink;
        bool connected, autoOpen, newsOn;
        string accountSub;
        int clientId, lastPermId, lastConid, lastExecId, lastSeq, logLevel = 1;
        readonly Dictionary<int, Order> orders = new Dictionary<int, Order>();
        readonly List<Contract> contracts = new List<Contract>();
        readonly List<Execution> executions = new List<Execution>();
        readonly List<Position> positions = new List<Position>();
        readonly List<string> accounts = new List<string>(), routedExchanges = new List<string>();
        readonly List<int> comboLegs = new List<int>();
        readonly Dictionary<int, string> fa = new Dictionary<int, string>();
        readonly Dictionary<int, Contract> mktData = new Dictionary<int, Contract>();
        readonly HashSet<(int id, int sizeTickType)> quotedSides = new HashSet<(int, int)>();
        readonly Dictionary<int, Depth> depths = new Dictionary<int, Depth>();
        readonly Dictionary<int, History> histories = new Dictionary<int, History>();
        readonly Dictionary<int, Scan> scans = new Dictionary<int, Scan>();

        // What AxHost does through COM on Windows: AttachInterfaces sets the host's ocx, CreateSink advises the sink.
        public void Attach(System.Windows.Forms.AxHost host, _DTwsEvents sink)
        {
            for (var t = host.GetType(); t != null; t = t.BaseType)
            {
                var field = t.GetField("ocx", BindingFlags.Instance | BindingFlags.NonPublic);
                if (field != null) { field.SetValue(host, this); break; }
            }
            this.sink = sink;
        }

        void Log(int level, string line)
        {
            if (logLevel >= level) Console.Error.WriteLine("TWS stand-in: " + line);
        }

        void Error(int id, int code, string message)
        {
            Log(2, "errMsg " + id + " " + code + " " + message);
            sink.errMsg(id, code, message);
        }

        bool Ready([CallerMemberName] string request = "")
        {
            Log(5, "request " + request);
            if (!connected) Error(-1, 504, "Not connected");
            return connected;
        }

        int NextId => orders.Count == 0 ? 1 : orders.Keys.Max() + 1;

        /// <summary>
        /// Host and port are ignored and no socket is opened, unlike the real control, which
        /// connects to TWS at that address. Here serverVersion is set to a fixed 1, where a real
        /// connection reports the version of the TWS it reached.
        /// </summary>
        public void connect(string host, int port, int clientId)
        {
            Log(5, "request connect");
            if (connected) { Error(-1, 501, "Already connected"); return; }
            connected = true;
            this.clientId = clientId;
            serverVersion = StandInVersion;
            TwsConnectionTime = DateTime.Now.ToString("yyyyMMdd HH:mm:ss", Inv);
            sink.nextValidId(NextId);
        }

        public void disconnect()
        {
            if (!Ready()) return;
            connected = autoOpen = newsOn = false;
            accountSub = null;
            mktData.Clear(); quotedSides.Clear(); depths.Clear(); histories.Clear(); scans.Clear();
            sink.connectionClosed();
        }

        public void reqIds(int numIds)
        {
            if (Ready()) sink.nextValidId(NextId);
        }

        Contract Find(string symbol, string secType, string expiry, double strike, string right, string curency)
        {
            string key = string.Join("|", symbol, secType, expiry, strike.ToString(Inv), right, curency);
            var c = contracts.FirstOrDefault(x => x.key == key);
            if (c == null)
                contracts.Add(c = new Contract { key = key, symbol = symbol ?? "", secType = secType ?? "", expiry = expiry ?? "", strike = strike, right = right ?? "", curency = curency ?? "" });
            return c;
        }

        int Conid(Contract c)
        {
            if (c.conid == 0) c.conid = ++lastConid;
            return c.conid;
        }

        void Name(string acct)
        {
            if (!string.IsNullOrEmpty(acct) && !accounts.Contains(acct)) accounts.Add(acct);
        }

        public void placeOrder(int id, string action, int quantity, string symbol, string secType, string expiry, double strike, string right, string multiplier, string exchange, string primaryExchange, string curency, string orderType, double price, double auxPrice, string goodAfterTime, string group, string faMethod, string faPercentage, string faProfile, string goodTillDate)
        {
            if (Ready())
                Place(new Order { id = id, action = action, quantity = quantity, contract = Find(symbol, secType, expiry, strike, right, curency), exchange = exchange, orderType = orderType, lmtPrice = price, auxPrice = auxPrice,
                    goodAfterTime = goodAfterTime, group = group, faMethod = faMethod, faPercentage = faPercentage, faProfile = faProfile, goodTillDate = goodTillDate });
        }

        public void placeOrder2(int id, string action, int quantity, string localSymbol, string secType, string exchange, string primaryExchange, string curency, string orderType, double lmtPrice, double auxPrice, string goodAfterTime, string group, string faMethod, string faPercentage, string faProfile, string goodTillDate)
        {
            if (Ready())
                Place(new Order { id = id, action = action, quantity = quantity, contract = Find(localSymbol, secType, "", 0, "", curency), exchange = exchange, orderType = orderType, lmtPrice = lmtPrice, auxPrice = auxPrice,
                    goodAfterTime = goodAfterTime, group = group, faMethod = faMethod, faPercentage = faPercentage, faProfile = faProfile, goodTillDate = goodTillDate });
        }

        void Place(Order n)
        {
            orders.TryGetValue(n.id, out var o);
            List<int> legs = null;
            if (n.contract.secType == "BAG") { legs = comboLegs.ToList(); comboLegs.Clear(); }
            string refusal = n.action != "BUY" && n.action != "SELL" ? "action must be BUY or SELL"
                : n.quantity <= 0 ? "quantity must be above 0"
                : o != null && !o.Working ? "order " + n.id + " is " + o.status
                : legs != null && legs.Count == 0 ? "a BAG order needs combo legs"
                : legs != null && legs.Any(l => l < 1 || l > lastConid) ? "unknown combo leg conid" : null;
            if (refusal != null) { Error(n.id, 201, "Order rejected: " + refusal); return; }
            n.attrs = (Tws)MemberwiseClone();
            n.account = account;
            n.clientId = clientId;
            if (o == null)
            {
                n.permId = ++lastPermId;
                sink.permId(n.id, n.permId);
            }
            else
            {
                n.permId = o.permId; n.filled = o.filled; n.fillValue = o.fillValue; n.lastFillPrice = o.lastFillPrice;
                if (o.contract.book.Remove(o)) Publish(o.contract);
            }
            orders[n.id] = n;
            Name(n.account);
            if (!transmit) { n.status = "PreSubmitted"; Changed(n); return; }
            Route(n.exchange);
            Match(n);
        }

        void Match(Order o)
        {
            bool traded = false;
            for (Order r; o.Remaining > 0 && (r = BestMatch(o)) != null; traded = true)
                Trade(o, r, Math.Min(o.Remaining, r.Remaining), r.lmtPrice);
            string final = o.Remaining <= 0 ? "Filled" : o.orderType == "MKT" ? "Cancelled" : "Submitted";
            if (final == "Submitted") { o.seq = ++lastSeq; o.contract.book.Add(o); Publish(o.contract); }
            if (!traded || o.status != final) { o.status = final; Changed(o); }
        }

        Order BestMatch(Order o) => o.contract.book
            .Where(r => r.Buy != o.Buy && (o.orderType == "MKT" || (o.Buy ? r.lmtPrice <= o.lmtPrice : r.lmtPrice >= o.lmtPrice)))
            .OrderBy(r => o.Buy ? r.lmtPrice : -r.lmtPrice).ThenBy(r => r.seq).FirstOrDefault();

        void Trade(Order incoming, Order resting, int qty, double price)
        {
            var c = incoming.contract;
            Conid(c);
            c.exchange = incoming.exchange;
            var time = DateTime.Now;
            c.trades.Add((time, price, qty));
            foreach (var o in new[] { resting, incoming })
            {
                o.filled += qty; o.fillValue += qty * price; o.lastFillPrice = price;
                o.status = o.Remaining > 0 ? "Submitted" : "Filled";
                if (o.Remaining <= 0) c.book.Remove(o);
                Execute(o, c, o.Buy, qty, price);
                Changed(o);
            }
            Publish(c);
            foreach (var h in histories.Where(h => h.Value.contract == c && time <= h.Value.end).ToList())
                Bars(h.Key, h.Value, c.trades.Where(t => BarStart(t.time, h.Value.barSize) == BarStart(time, h.Value.barSize)));
            foreach (var s in scans.ToList()) Scanner(s.Key, s.Value);
            foreach (var acct in new[] { resting.account, incoming.account }.Distinct()) AccountUpdates(acct);
        }

        void Execute(Order o, Contract c, bool buy, int qty, double price)
        {
            executions.Add(new Execution { order = o, contract = c, buy = buy, shares = qty, price = price, time = DateTime.Now, execId = (++lastExecId).ToString("D8", Inv) });
            var p = positions.FirstOrDefault(x => x.account == o.account && x.contract == c);
            if (p == null) positions.Add(p = new Position { account = o.account, contract = c });
            int signed = buy ? qty : -qty;
            if (p.position != 0 && Math.Sign(signed) != Math.Sign(p.position))
            {
                int closed = Math.Min(qty, Math.Abs(p.position)) * Math.Sign(p.position);
                p.realized += (price - p.averageCost) * closed;
                p.position -= closed;
                signed += closed;
                if (p.position == 0) p.averageCost = 0;
            }
            if (signed != 0)
            {
                p.averageCost = (p.averageCost * p.position + price * signed) / (p.position + signed);
                p.position += signed;
            }
        }

        void Changed(Order o)
        {
            sink.orderStatus(o.id, o.status, o.filled, o.Remaining, o.filled > 0 ? o.fillValue / o.filled : 0, o.permId, o.attrs.parentId, o.lastFillPrice, o.clientId);
            if (autoOpen) Report(o);
        }

        public void cancelOrder(int id)
        {
            if (!Ready()) return;
            if (!orders.TryGetValue(id, out var o) || !o.Working) { Error(id, 135, "Can't find order with id " + id); return; }
            o.status = "Cancelled";
            if (o.contract.book.Remove(o)) Publish(o.contract);
            Changed(o);
        }

        static int B(bool value) => value ? 1 : 0;

        void Report(Order o)
        {
            var c = o.contract;
            var t = o.attrs;
            sink.openOrder1(o.id, c.symbol, c.secType, c.expiry, c.strike, c.right, o.exchange, c.curency, c.symbol);
            sink.openOrder2(o.id, o.action, o.quantity, o.orderType, o.lmtPrice, o.auxPrice, t.tif, t.oca, o.account, t.openClose, t.origin, t.orderRef, o.clientId);
            sink.openOrder3(o.id, c.symbol, c.secType, c.expiry, c.strike, c.right, o.exchange, c.curency, c.symbol, o.action, o.quantity, o.orderType, o.lmtPrice, o.auxPrice, t.tif, t.oca, o.account, t.openClose, t.origin, t.orderRef, o.clientId,
                o.permId, t.sharesAllocation, o.group, o.faMethod, o.faPercentage, o.faProfile, o.goodAfterTime, o.goodTillDate);
            sink.openOrder4(o.id, c.symbol, c.secType, c.expiry, c.strike, c.right, o.exchange, c.curency, c.symbol, o.action, o.quantity, o.orderType, o.lmtPrice, o.auxPrice, t.tif, t.oca, o.account, t.openClose, t.origin, t.orderRef, o.clientId,
                o.permId, t.sharesAllocation, o.group, o.faMethod, o.faPercentage, o.faProfile, o.goodAfterTime, o.goodTillDate,
                t.ocaType, B(t.rthOnly), t.rule80A, t.settlingFirm, B(t.allOrNone), t.minQty, t.percentOffset, B(t.eTradeOnly), B(t.firmQuoteOnly), t.nbboPriceCap, t.auctionStrategy, t.startingPrice, t.stockRefPrice, t.delta,
                t.stockRangeLower, t.stockRangeUpper, B(t.blockOrder), B(t.sweepToFill), B(t.ignoreRth), B(t.hidden), t.discretionaryAmt, t.displaySize, t.parentId, t.triggerMethod, t.shortSaleSlot, t.designatedLocation);
        }

        public void reqOpenOrders()
        {
            if (Ready()) foreach (var o in orders.Values.Where(o => o.Working && o.clientId == clientId).ToList()) Report(o);
        }

        public void reqAllOpenOrders()
        {
            if (Ready()) foreach (var o in orders.Values.Where(o => o.Working).ToList()) Report(o);
        }

        public void reqAutoOpenOrders(bool bAutoBind)
        {
            if (Ready()) autoOpen = bAutoBind;
        }

        static bool Passes(string filter, string value) => string.IsNullOrEmpty(filter) || filter == value;

        public void reqExecutions()
        {
            if (!Ready()) return;
            DateTime? since = string.IsNullOrEmpty(timeFilter) ? (DateTime?)null : DateTime.ParseExact(timeFilter, "yyyyMMdd-HH:mm:ss", Inv);
            foreach (var x in executions.Where(x => (clientIdFilter == 0 || x.order.clientId == clientIdFilter) && Passes(acctCodeFilter, x.order.account) && Passes(symbolFilter, x.contract.symbol)
                && Passes(secTypeFilter, x.contract.secType) && Passes(exchangeFilter, x.order.exchange) && Passes(sideFilter, x.buy ? "BUY" : "SELL") && (since == null || x.time >= since)).ToList())
            {
                var c = x.contract;
                sink.execDetails(x.order.id, c.symbol, c.secType, c.expiry, c.strike, c.right, x.order.exchange, c.curency, c.symbol, x.execId, x.time.ToString("yyyyMMdd  HH:mm:ss", Inv),
                    x.order.account, x.order.exchange, x.buy ? "BOT" : "SLD", x.shares, x.price, x.order.permId, x.order.clientId, 0);
            }
        }

        public void reqAccountUpdates(bool subscribe, string acctCode)
        {
            if (!Ready()) return;
            accountSub = subscribe ? acctCode ?? "" : null;
            Name(acctCode);
            foreach (var acct in string.IsNullOrEmpty(acctCode) ? positions.Select(p => p.account).Distinct().ToList() : new List<string> { acctCode })
                AccountUpdates(acct);
        }

        void AccountUpdates(string acct)
        {
            if (accountSub == null || (accountSub != "" && accountSub != acct)) return;
            var held = positions.Where(p => p.account == acct).ToList();
            foreach (var p in held)
            {
                var c = p.contract;
                sink.updatePortfolio(c.symbol, c.secType, c.expiry, c.strike, c.right, c.curency, c.symbol, p.position, c.Last, p.MarketValue, p.averageCost, p.Unrealized, p.realized, acct);
            }
            // Only StockMarketValue, UnrealizedPnL and RealizedPnL are sent, one set per currency.
            // Real TWS sends a much longer list of account keys, such as NetLiquidation.
            foreach (var g in held.GroupBy(p => p.contract.curency))
            {
                sink.updateAccountValue("StockMarketValue", g.Sum(p => p.MarketValue).ToString(Inv), g.Key, acct);
                sink.updateAccountValue("UnrealizedPnL", g.Sum(p => p.Unrealized).ToString(Inv), g.Key, acct);
                sink.updateAccountValue("RealizedPnL", g.Sum(p => p.realized).ToString(Inv), g.Key, acct);
            }
            sink.updateAccountTime(DateTime.Now.ToString("HH:mm", Inv));
        }

        void Publish(Contract c)
        {
            foreach (var m in mktData.Where(m => m.Value == c).ToList()) Ticks(m.Key, c);
            foreach (var d in depths.Where(d => d.Value.contract == c).ToList()) DepthRows(d.Key, d.Value);
        }

        static List<(double price, int size)> Levels(Contract c, bool bids) => c.book.Where(o => o.Buy == bids)
            .GroupBy(o => o.lmtPrice).Select(g => (price: g.Key, size: g.Sum(o => o.Remaining))).OrderBy(l => bids ? -l.price : l.price).ToList();

        void Ticks(int id, Contract c)
        {
            var bid = Levels(c, true);
            var ask = Levels(c, false);
            if (bid.Count > 0) { sink.tickPrice(id, 1, bid[0].price, 1); sink.tickSize(id, 0, bid[0].size); quotedSides.Add((id, 0)); }
            else if (quotedSides.Remove((id, 0))) sink.tickSize(id, 0, 0);
            if (ask.Count > 0) { sink.tickPrice(id, 2, ask[0].price, 1); sink.tickSize(id, 3, ask[0].size); quotedSides.Add((id, 3)); }
            else if (quotedSides.Remove((id, 3))) sink.tickSize(id, 3, 0);
            if (c.trades.Count > 0) { var t = c.trades.Last(); sink.tickPrice(id, 4, t.price, 0); sink.tickSize(id, 5, t.size); }
        }

        public void reqMktData(int id, string symbol, string secType, string expiry, double strike, string right, string multiplier, string exchange, string primaryExchange, string curency)
        {
            if (Ready()) Ticks(id, mktData[id] = Find(symbol, secType, expiry, strike, right, curency));
        }

        public void reqMktData2(int id, string localSymbol, string secType, string exchange, string primaryExchange, string curency)
        {
            if (Ready()) Ticks(id, mktData[id] = Find(localSymbol, secType, "", 0, "", curency));
        }

        public void cancelMktData(int id)
        {
            if (Ready() && !mktData.Remove(id)) Error(id, 300, "No market data subscription with id " + id);
            quotedSides.RemoveWhere(q => q.id == id);
        }

        // Rows that take the subscriber's book from what was sent to the contract's book now: updates and
        // inserts from the top, then deletes from the bottom, so that applying them in order leaves the book.
        void DepthRows(int id, Depth d)
        {
            foreach (int side in new[] { 1, 0 })
            {
                var now = Levels(d.contract, side == 1).Take(d.rows).ToList();
                var was = d.sent[side];
                for (int i = 0; i < now.Count; i++)
                    if (i >= was.Count || was[i] != now[i]) DepthRow(id, d, i, i >= was.Count ? 0 : 1, side, now[i]);
                for (int i = was.Count - 1; i >= now.Count; i--) DepthRow(id, d, i, 2, side, was[i]);
                d.sent[side] = now;
            }
        }

        void DepthRow(int id, Depth d, int position, int operation, int side, (double price, int size) level)
        {
            if (d.marketMaker == null) sink.updateMktDepth(id, position, operation, side, level.price, level.size);
            else sink.updateMktDepthL2(id, position, d.marketMaker, operation, side, level.price, level.size);
        }

        public void reqMktDepth(int id, string symbol, string secType, string expiry, double strike, string right, string multiplier, string exchange, string curency, int numRows)
        {
            if (Ready()) DepthRows(id, depths[id] = new Depth { contract = Find(symbol, secType, expiry, strike, right, curency), rows = numRows });
        }

        public void reqMktDepth2(int id, string localSymbol, string secType, string exchange, string curency, int numRows)
        {
            if (Ready()) DepthRows(id, depths[id] = new Depth { contract = Find(localSymbol, secType, "", 0, "", curency), rows = numRows, marketMaker = exchange ?? "" });
        }

        public void cancelMktDepth(int id)
        {
            if (Ready() && !depths.Remove(id)) Error(id, 300, "No market depth subscription with id " + id);
        }

        /// <summary>
        /// Minimum tick 0.01, price magnifier 1 and order types "LMT,MKT" are fixed here, where the
        /// real control reports each contract's own values. The contract is created if it is not
        /// already known, so any non-empty symbol gets details instead of error 200.
        /// </summary>
        void Describe(string symbol, string secType, string expiry, double strike, string right, string multiplier, string exchange, string curency)
        {
            if (string.IsNullOrEmpty(symbol)) { Error(-1, 200, "No security definition has been found for the request"); return; }
            int conid = Conid(Find(symbol, secType, expiry, strike, right, curency));
            if (secType == "BOND")
                sink.bondContractDetails(symbol, secType, symbol, 0, expiry, "", "", "", "", 0, 0, 0, "", exchange, curency, symbol, symbol, conid, 0.01, "LMT,MKT", exchange);
            else
                sink.contractDetails(symbol, secType, expiry, strike, right, exchange, curency, symbol, symbol, symbol, conid, 0.01, 1, multiplier, "LMT,MKT", exchange);
        }

        public void reqContractDetails(string symbol, string secType, string expiry, double strike, string right, string multiplier, string exchange, string curency)
        {
            if (Ready()) Describe(symbol, secType, expiry, strike, right, multiplier, exchange, curency);
        }

        public void reqContractDetails2(string localSymbol, string secType, string exchange, string curency)
        {
            if (Ready()) Describe(localSymbol, secType, "", 0, "", "", exchange, curency);
        }

        /// <summary>
        /// Only the conid is kept; action, ratio, exchange and openClose are ignored. A BAG order
        /// here therefore carries no leg sides or ratios, as it would in real TWS.
        /// </summary>
        public void addComboLeg(int conid, string action, int ratio, string exchange, int openClose)
        {
            if (Ready()) comboLegs.Add(conid);
        }

        public void clearComboLegs()
        {
            if (Ready()) comboLegs.Clear();
        }

        void Route(string exchange)
        {
            if (routedExchanges.Contains(exchange)) return;
            routedExchanges.Add(exchange);
            if (newsOn) Bulletin(routedExchanges.Count);
        }

        void Bulletin(int msgId)
        {
            string exchange = routedExchanges[msgId - 1];
            sink.updateNewsBulletin((short)msgId, 3, "Exchange " + exchange + " is available", exchange);
        }

        public void reqNewsBulletins(bool allDaysMsgs)
        {
            if (!Ready()) return;
            newsOn = true;
            if (allDaysMsgs) for (int i = 1; i <= routedExchanges.Count; i++) Bulletin(i);
        }

        public void cancelNewsBulletins()
        {
            if (Ready()) newsOn = false;
        }

        /// <summary>
        /// The accounts listed are only those named by orders or account requests, not the accounts
        /// tied to a login as in real TWS.
        /// </summary>
        public void reqManagedAccts()
        {
            if (Ready()) sink.managedAccounts(string.Join(",", accounts));
        }

        public void replaceFA(int faDataType, string cxml)
        {
            if (!Ready()) return;
            if (faDataType < 1 || faDataType > 3) Error(-1, 321, "FA data type must be 1 (groups), 2 (profiles) or 3 (aliases)");
            else fa[faDataType] = cxml;
        }

        public void requestFA(int faDataType)
        {
            if (!Ready()) return;
            if (fa.TryGetValue(faDataType, out var cxml)) sink.receiveFA(faDataType, cxml);
            else Error(-1, 321, "No FA configuration of type " + faDataType);
        }

        static long BarStart(DateTime time, int barSize) => (long)(time.ToUniversalTime() - Unix).TotalSeconds / barSize * barSize;

        void Bars(int id, History h, IEnumerable<(DateTime time, double price, int size)> trades)
        {
            foreach (var g in trades.GroupBy(t => BarStart(t.time, h.barSize)))
            {
                int volume = g.Sum(t => t.size);
                string date = h.formatDate == 2 ? g.Key.ToString(Inv) : Unix.AddSeconds(g.Key).ToLocalTime().ToString("yyyyMMdd HH:mm:ss", Inv);
                sink.historicalData(id, date, g.First().price, g.Max(t => t.price), g.Min(t => t.price), g.Last().price, volume, g.Sum(t => t.price * t.size) / volume, 0);
            }
        }

        public void reqHistoricalData(int id, string symbol, string secType, string expiry, double strike, string right, string multiplier, string exchange, string curency, string endDateTime, string durationStr, int barSizeSetting, string whatToShow, int useRTH, int formatDate)
        {
            if (!Ready()) return;
            var c = Find(symbol, secType, expiry, strike, right, curency);
            DateTime end = string.IsNullOrEmpty(endDateTime) ? DateTime.Now : DateTime.ParseExact(endDateTime, "yyyyMMdd HH:mm:ss", Inv);
            var trades = c.trades.Where(t => t.time <= end).ToList();
            if (barSizeSetting <= 0) { Error(id, 321, "Bar size must be above 0 seconds"); return; }
            if (trades.Count == 0) { Error(id, 162, "No trades in " + symbol + " up to " + end.ToString("yyyyMMdd HH:mm:ss", Inv)); return; }
            Bars(id, histories[id] = new History { contract = c, barSize = barSizeSetting, formatDate = formatDate, end = string.IsNullOrEmpty(endDateTime) ? DateTime.MaxValue : end }, trades);
        }

        public void cancelHistoricalData(int tickerId)
        {
            if (Ready() && !histories.Remove(tickerId)) Error(tickerId, 300, "No historical data request open with id " + tickerId);
        }

        /// <summary>
        /// Real TWS returns its full scanner parameter XML. Here the document lists only the
        /// secTypes and exchanges of contracts that have traded here, plus the one scan code.
        /// </summary>
        public void reqScannerParameters()
        {
            if (!Ready()) return;
            var traded = contracts.Where(c => c.trades.Count > 0).ToList();
            sink.scannerParameters(new XElement("ScannerParameters",
                new XElement("Instruments", traded.Select(c => c.secType).Distinct().Select(t => new XElement("Instrument", t))),
                new XElement("Locations", traded.Select(c => c.exchange).Distinct().Select(e => new XElement("Location", e))),
                new XElement("ScanCodes", new XElement("ScanCode", "MOST_ACTIVE"))).ToString());
        }

        /// <summary>
        /// The market cap, rating, maturity, coupon and excludeConvertible filters are ignored;
        /// only instrument, location, price and volume bounds take effect.
        /// </summary>
        public void reqScannerSubscription(int tickerId, int numberOfRows, string instrument, string locationCode, string scanCode, double abovePrice, double belowPrice, int aboveVolume, double marketCapAbove, double marketCapBelow, string moodyRatingAbove, string moodyRatingBelow, string spRatingAbove, string spRatingBelow, string maturityDateAbove, string maturityDateBelow, double couponRateAbove, double couponRateBelow, int excludeConvertible)
        {
            if (!Ready()) return;
            if (scanCode != "MOST_ACTIVE") { Error(tickerId, 321, "Unknown scan code " + scanCode + ": the stand-in scans MOST_ACTIVE"); return; }
            Scanner(tickerId, scans[tickerId] = new Scan { rows = numberOfRows, instrument = instrument, location = locationCode, above = abovePrice, below = belowPrice, aboveVolume = aboveVolume });
        }

        void Scanner(int id, Scan s)
        {
            var found = contracts.Where(c => c.trades.Count > 0 && c.secType == s.instrument && Passes(s.location, c.exchange)
                && (s.above <= 0 || c.Last > s.above) && (s.below <= 0 || c.Last < s.below) && (s.aboveVolume <= 0 || c.Volume > s.aboveVolume))
                .OrderByDescending(c => c.Volume).Take(s.rows).ToList();
            for (int rank = 0; rank < found.Count; rank++)
            {
                var c = found[rank];
                sink.scannerData(id, rank, c.symbol, c.secType, c.expiry, c.strike, c.right, c.exchange, c.curency, c.symbol, c.symbol, c.symbol, "", "", "");
            }
        }

        public void cancelScannerSubscription(int tickerId)
        {
            if (Ready() && !scans.Remove(tickerId)) Error(tickerId, 300, "No scanner subscription with id " + tickerId);
        }

        public void exerciseOptions(int id, string symbol, string secType, string expiry, double strike, string right, string multiplier, string exchange, string curency, int exerciseAction, int exerciseQuantity, int @override)
        {
            if (!Ready()) return;
            var option = Find(symbol, secType, expiry, strike, right, curency);
            var held = positions.FirstOrDefault(p => p.account == account && p.contract == option);
            if (exerciseAction != 1 && exerciseAction != 2) { Error(id, 321, "exerciseAction must be 1 (exercise) or 2 (lapse)"); return; }
            if (@override == 0 && (held == null || held.position < exerciseQuantity)) { Error(id, 321, "No long position of " + exerciseQuantity + " " + symbol + " in " + account); return; }
            var exercise = new Order { id = id, account = account, exchange = exchange, clientId = clientId };
            Execute(exercise, option, false, exerciseQuantity, 0);
            if (exerciseAction == 1)
                Execute(exercise, Find(symbol, "STK", "", 0, "", curency), right == "C" || right == "CALL",
                    exerciseQuantity * (string.IsNullOrEmpty(multiplier) ? 1 : (int)double.Parse(multiplier, Inv)), strike);
            AccountUpdates(account);
        }

        public void setServerLogLevel(int logLevel)
        {
            if (!Ready()) return;
            if (logLevel < 1 || logLevel > 5) Error(-1, 321, "Log level must be 1 (system) to 5 (detail)");
            else this.logLevel = logLevel;
        }
    }
}
