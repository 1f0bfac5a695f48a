// Declarations of the Trader Workstation ActiveX control's interfaces (Tws.ocx), called members only.
// They stand in for the interop assembly that Windows makes from the installed control; on Windows that
// assembly takes their place. TWSLib.Tws (Tws.cs) is the in-process stand-in that implements _DTws.
namespace TWSLib
{
    /// <summary>
    /// Unlike the interfaces that the interop assembly generates from the control, these two carry
    /// no Guid, InterfaceType or DispId attributes, so they are ordinary .NET interfaces that COM
    /// cannot reach.
    /// </summary>
    public interface _DTws
    {
        string account { get; set; }
        string tif { get; set; }
        string oca { get; set; }
        string orderRef { get; set; }
        int origin { get; set; }
        bool transmit { get; set; }
        string openClose { get; set; }
        int parentId { get; set; }
        bool blockOrder { get; set; }
        bool sweepToFill { get; set; }
        int displaySize { get; set; }
        int triggerMethod { get; set; }
        bool ignoreRth { get; set; }
        bool hidden { get; set; }
        string sharesAllocation { get; set; }
        int clientIdFilter { get; set; }
        string acctCodeFilter { get; set; }
        string timeFilter { get; set; }
        string symbolFilter { get; set; }
        string secTypeFilter { get; set; }
        string exchangeFilter { get; set; }
        string sideFilter { get; set; }
        double discretionaryAmt { get; set; }
        int shortSaleSlot { get; set; }
        string designatedLocation { get; set; }
        int ocaType { get; set; }
        bool rthOnly { get; set; }
        string rule80A { get; set; }
        string settlingFirm { get; set; }
        bool allOrNone { get; set; }
        int minQty { get; set; }
        double percentOffset { get; set; }
        bool eTradeOnly { get; set; }
        bool firmQuoteOnly { get; set; }
        double nbboPriceCap { get; set; }
        int auctionStrategy { get; set; }
        double startingPrice { get; set; }
        double stockRefPrice { get; set; }
        double delta { get; set; }
        double stockRangeLower { get; set; }
        double stockRangeUpper { get; set; }
        string TwsConnectionTime { get; set; }
        int serverVersion { get; set; }
        bool overridePercentageConstraints { get; set; }

        void cancelMktData(int id);
        void cancelOrder(int id);
        void placeOrder(int id, string action, int quantity, string symbol, string secType, string expiry, double strike, string right, string multiplier, string exchange, string primaryExchange, string curency, string orderType, double price, double auxPrice, string goodAfterTime, string group, string faMethod, string faPercentage, string faProfile, string goodTillDate);
        void disconnect();
        void connect(string host, int port, int clientId);
        void reqMktData(int id, string symbol, string secType, string expiry, double strike, string right, string multiplier, string exchange, string primaryExchange, string curency);
        void reqOpenOrders();
        void reqAccountUpdates(bool subscribe, string acctCode);
        void reqExecutions();
        void reqIds(int numIds);
        void reqMktData2(int id, string localSymbol, string secType, string exchange, string primaryExchange, string curency);
        void placeOrder2(int id, string action, int quantity, string localSymbol, string secType, string exchange, string primaryExchange, string curency, string orderType, double lmtPrice, double auxPrice, string goodAfterTime, string group, string faMethod, string faPercentage, string faProfile, string goodTillDate);
        void reqContractDetails(string symbol, string secType, string expiry, double strike, string right, string multiplier, string exchange, string curency);
        void reqContractDetails2(string localSymbol, string secType, string exchange, string curency);
        void reqMktDepth(int id, string symbol, string secType, string expiry, double strike, string right, string multiplier, string exchange, string curency, int numRows);
        void reqMktDepth2(int id, string localSymbol, string secType, string exchange, string curency, int numRows);
        void cancelMktDepth(int id);
        void addComboLeg(int conid, string action, int ratio, string exchange, int openClose);
        void clearComboLegs();
        void cancelNewsBulletins();
        void reqNewsBulletins(bool allDaysMsgs);
        void setServerLogLevel(int logLevel);
        void reqAutoOpenOrders(bool bAutoBind);
        void reqAllOpenOrders();
        void reqManagedAccts();
        void requestFA(int faDataType);
        void replaceFA(int faDataType, string cxml);
        void reqHistoricalData(int id, string symbol, string secType, string expiry, double strike, string right, string multiplier, string exchange, string curency, string endDateTime, string durationStr, int barSizeSetting, string whatToShow, int useRTH, int formatDate);
        void exerciseOptions(int id, string symbol, string secType, string expiry, double strike, string right, string multiplier, string exchange, string curency, int exerciseAction, int exerciseQuantity, int @override);
        void reqScannerParameters();
        void reqScannerSubscription(int tickerId, int numberOfRows, string instrument, string locationCode, string scanCode, double abovePrice, double belowPrice, int aboveVolume, double marketCapAbove, double marketCapBelow, string moodyRatingAbove, string moodyRatingBelow, string spRatingAbove, string spRatingBelow, string maturityDateAbove, string maturityDateBelow, double couponRateAbove, double couponRateBelow, int excludeConvertible);
        void cancelHistoricalData(int tickerId);
        void cancelScannerSubscription(int tickerId);
    }

    public interface _DTwsEvents
    {
        void tickPrice(int id, int tickType, double price, int canAutoExecute);
        void tickSize(int id, int tickType, int size);
        void connectionClosed();
        void openOrder1(int id, string symbol, string secType, string expiry, double strike, string right, string exchange, string curency, string localSymbol);
        void openOrder2(int id, string action, int quantity, string orderType, double lmtPrice, double auxPrice, string tif, string ocaGroup, string account, string openClose, int origin, string orderRef, int clientId);
        void updateAccountTime(string timeStamp);
        void updateAccountValue(string key, string value, string curency, string accountName);
        void nextValidId(int id);
        void permId(int id, int permId);
        void errMsg(int id, int errorCode, string errorMsg);
        void updatePortfolio(string symbol, string secType, string expiry, double strike, string right, string curency, string localSymbol, int position, double marketPrice, double marketValue, double averageCost, double unrealizedPNL, double realizedPNL, string accountName);
        void orderStatus(int id, string status, int filled, int remaining, double avgFillPrice, int permId, int parentId, double lastFillPrice, int clientId);
        void contractDetails(string symbol, string secType, string expiry, double strike, string right, string exchange, string curency, string localSymbol, string marketName, string tradingClass, int conid, double minTick, int priceMagnifier, string multiplier, string orderTypes, string validExchanges);
        void execDetails(int id, string symbol, string secType, string expiry, double strike, string right, string cExchange, string curency, string localSymbol, string execId, string time, string acctNumber, string eExchange, string side, int shares, double price, int permId, int clientId, int isLiquidation);
        void updateMktDepth(int id, int position, int operation, int side, double price, int size);
        void updateMktDepthL2(int id, int position, string marketMaker, int operation, int side, double price, int size);
        void updateNewsBulletin(short msgId, short msgType, string message, string origExchange);
        void managedAccounts(string accountsList);
        void openOrder3(int id, string symbol, string secType, string expiry, double strike, string right, string exchange, string curency, string localSymbol, string action, int quantity, string orderType, double lmtPrice, double auxPrice, string tif, string ocaGroup, string account, string openClose, int origin, string orderRef, int clientId, int permId, string sharesAllocation, string faGroup, string faMethod, string faPercentage, string faProfile, string goodAfterTime, string goodTillDate);
        void receiveFA(int faDataType, string cxml);
        void historicalData(int reqId, string date, double open, double high, double low, double close, int volume, double wAP, int hasGaps);
        void openOrder4(int id, string symbol, string secType, string expiry, double strike, string right, string exchange, string curency, string localSymbol, string action, int quantity, string orderType, double lmtPrice, double auxPrice, string tif, string ocaGroup, string account, string openClose, int origin, string orderRef, int clientId, int permId, string sharesAllocation, string faGroup, string faMethod, string faPercentage, string faProfile, string goodAfterTime, string goodTillDate, int ocaType, int rthOnly, string rule80A, string settlingFirm, int allOrNone, int minQty, double percentOffset, int eTradeOnly, int firmQuoteOnly, double nbboPriceCap, int auctionStrategy, double startingPrice, double stockRefPrice, double delta, double stockRangeLower, double stockRangeUpper, int blockOrder, int sweepToFill, int ignoreRth, int hidden, double discretionaryAmt, int displaySize, int parentId, int triggerMethod, int shortSaleSlot, string designatedLocation);
        void bondContractDetails(string symbol, string secType, string cusip, double coupon, string maturity, string issueDate, string ratings, string bondType, string couponType, int convertible, int callable, int putable, string descAppend, string exchange, string curency, string marketName, string tradingClass, int conid, double minTick, string orderTypes, string validExchanges);
        void scannerParameters(string xml);
        void scannerData(int reqId, int rank, string symbol, string secType, string expiry, double strike, string right, string exchange, string curency, string localSymbol, string marketName, string tradingClass, string distance, string benchmark, string projection);
    }
}
