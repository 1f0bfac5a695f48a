/*
 * Turns the callbacks of the COM event interface TWSLib._DTwsEvents into .NET events raised on an
 * AxTws control. AxTwsEventMulticaster implements that interface. Each of its callbacks copies its
 * arguments, unchanged and in the same order, into a new instance of the matching
 * _DTwsEvents_*Event class, then hands that instance to the parent control's RaiseOn method, with
 * the parent as sender. The event classes only hold public fields, filled by their constructors,
 * and the delegates at the end give each class a handler signature of (object sender, event). The
 * parent reference is set once at construction and is the only state every callback reads.
 */
namespace AxTWSLib
{
	using System.Runtime.InteropServices;
	
	/// <summary>
	/// Carries one tickPrice callback's arguments to handlers. tickPrice creates one instance per
	/// callback and passes it to RaiseOntickPrice. The fields are public and writable, so a handler
	/// that assigns to one changes the same object RaiseOntickPrice was given.
	/// </summary>
	public class _DTwsEvents_tickPriceEvent
	{
		public int id;
		public int tickType;
		public double price;
		/// <summary>
		/// Stored as the raw int the callback delivered, not converted to bool, so handlers must
		/// test its value themselves.
		/// </summary>
		public int canAutoExecute;

		/// <summary>
		/// Copies each argument into the field of the same name with no checks. id, tickType and
		/// canAutoExecute are all int, so a reordering here or at the call in tickPrice still
		/// compiles while moving values into other fields.
		/// </summary>
		public _DTwsEvents_tickPriceEvent(
					int id, 
					int tickType, 
					double price, 
					int canAutoExecute)
		{
			this.id = id;
			this.tickType = tickType;
			this.price = price;
			this.canAutoExecute = canAutoExecute;
		}
	}
	/// <summary>
	/// Same pattern as the price tick holder, with an int size in place of the double price and no
	/// auto-execute flag.
	/// </summary>
	public class _DTwsEvents_tickSizeEvent
	{
		public int id;
		public int tickType;
		public int size;

		/// <summary>
		/// All three parameters are int, so only matching positional order keeps the values apart.
		/// For example, new(5, 0, 100) yields id 5, tickType 0 and size 100, while a swapped call
		/// would compile just as well.
		/// </summary>
		public _DTwsEvents_tickSizeEvent(
					int id, 
					int tickType, 
					int size)
		{
			this.id = id;
			this.tickType = tickType;
			this.size = size;
		}
	}
	/// <summary>
	/// Holds the id and the contract fields of an open order. openOrder3Event and openOrder4Event
	/// begin with these same nine fields in the same order.
	/// </summary>
	public class _DTwsEvents_openOrder1Event
	{
		public int id;
		public string symbol;
		public string secType;
		/// <summary>
		/// Kept as a string; any date parsing is left to handlers.
		/// </summary>
		public string expiry;
		public double strike;
		public string right;
		public string exchange;
		public string curency;
		public string localSymbol;

		/// <summary>
		/// symbol, secType, expiry and right are consecutive or near-consecutive strings, like
		/// exchange, curency and localSymbol. The compiler therefore cannot catch a reordering
		/// between this signature and the argument list in openOrder1.
		/// </summary>
		public _DTwsEvents_openOrder1Event(
					int id, 
					string symbol, 
					string secType, 
					string expiry, 
					double strike, 
					string right, 
					string exchange, 
					string curency, 
					string localSymbol)
		{
			this.id = id;
			this.symbol = symbol;
			this.secType = secType;
			this.expiry = expiry;
			this.strike = strike;
			this.right = right;
			this.exchange = exchange;
			this.curency = curency;
			this.localSymbol = localSymbol;
		}
	}
	/// <summary>
	/// Holds the order-side fields of an open order, action through clientId. openOrder3Event
	/// repeats all twelve of them right after its contract fields.
	/// </summary>
	public class _DTwsEvents_openOrder2Event
	{
		public int id;
		public string action;
		public int quantity;
		public string orderType;
		/// <summary>
		/// lmtPrice and auxPrice are adjacent doubles, so their positions here and in openOrder2
		/// must match, or each silently takes the other's value.
		/// </summary>
		public double lmtPrice;
		public double auxPrice;
		public string tif;
		public string ocaGroup;
		public string account;
		public string openClose;
		public int origin;
		public string orderRef;
		public int clientId;

		/// <summary>
		/// Copies all thirteen arguments in declared order without checking them. A null string
		/// argument is stored as null.
		/// </summary>
		public _DTwsEvents_openOrder2Event(
					int id, 
					string action, 
					int quantity, 
					string orderType, 
					double lmtPrice, 
					double auxPrice, 
					string tif, 
					string ocaGroup, 
					string account, 
					string openClose, 
					int origin, 
					string orderRef, 
					int clientId)
		{
			this.id = id;
			this.action = action;
			this.quantity = quantity;
			this.orderType = orderType;
			this.lmtPrice = lmtPrice;
			this.auxPrice = auxPrice;
			this.tif = tif;
			this.ocaGroup = ocaGroup;
			this.account = account;
			this.openClose = openClose;
			this.origin = origin;
			this.orderRef = orderRef;
			this.clientId = clientId;
		}
	}
	/// <summary>
	/// Wraps a single timeStamp string with no parsing. An empty or null value is stored as it
	/// arrives.
	/// </summary>
	public class _DTwsEvents_updateAccountTimeEvent
	{
		public string timeStamp;

		public _DTwsEvents_updateAccountTimeEvent(
					string timeStamp)
		{
			this.timeStamp = timeStamp;
		}
	}
	/// <summary>
	/// Carries one key/value pair for an account. value stays a string even when it holds a number,
	/// so handlers choose how to convert it and what to do if conversion fails.
	/// </summary>
	public class _DTwsEvents_updateAccountValueEvent
	{
		public string key;
		public string value;
		public string curency;
		public string accountName;

		/// <summary>
		/// key, value, curency and accountName are four strings in a row, so only their positional
		/// order ties each to its field.
		/// </summary>
		public _DTwsEvents_updateAccountValueEvent(
					string key, 
					string value, 
					string curency, 
					string accountName)
		{
			this.key = key;
			this.value = value;
			this.curency = curency;
			this.accountName = accountName;
		}
	}
	/// <summary>
	/// Wraps the single int passed to nextValidId.
	/// </summary>
	public class _DTwsEvents_nextValidIdEvent
	{
		public int id;

		public _DTwsEvents_nextValidIdEvent(
					int id)
		{
			this.id = id;
		}
	}
	/// <summary>
	/// Pairs id with permId. Both are int, so the order in the constructor call is not
	/// type-checked.
	/// </summary>
	public class _DTwsEvents_permIdEvent
	{
		public int id;
		public int permId;

		public _DTwsEvents_permIdEvent(
					int id, 
					int permId)
		{
			this.id = id;
			this.permId = permId;
		}
	}
	/// <summary>
	/// Holds id, errorCode and errorMsg exactly as errMsg received them. Nothing here filters or
	/// classifies codes, so every report reaches the parent.
	/// </summary>
	public class _DTwsEvents_errMsgEvent
	{
		public int id;
		public int errorCode;
		public string errorMsg;

		public _DTwsEvents_errMsgEvent(
					int id, 
					int errorCode, 
					string errorMsg)
		{
			this.id = id;
			this.errorCode = errorCode;
			this.errorMsg = errorMsg;
		}
	}
	/// <summary>
	/// Has no id field. The contract fields come first, then position and the money figures, then
	/// accountName.
	/// </summary>
	public class _DTwsEvents_updatePortfolioEvent
	{
		public string symbol;
		public string secType;
		public string expiry;
		public double strike;
		public string right;
		public string curency;
		public string localSymbol;
		public int position;
		/// <summary>
		/// marketPrice through realizedPNL are five consecutive doubles. They are passed
		/// positionally, so their order here, in the constructor and in updatePortfolio must agree,
		/// or values land in neighbouring fields without a compile error.
		/// </summary>
		public double marketPrice;
		public double marketValue;
		public double averageCost;
		public double unrealizedPNL;
		public double realizedPNL;
		public string accountName;

		/// <summary>
		/// Stores all fourteen arguments unchanged. position is an int, and the five money figures
		/// are stored as doubles with no rounding.
		/// </summary>
		public _DTwsEvents_updatePortfolioEvent(
					string symbol, 
					string secType, 
					string expiry, 
					double strike, 
					string right, 
					string curency, 
					string localSymbol, 
					int position, 
					double marketPrice, 
					double marketValue, 
					double averageCost, 
					double unrealizedPNL, 
					double realizedPNL, 
					string accountName)
		{
			this.symbol = symbol;
			this.secType = secType;
			this.expiry = expiry;
			this.strike = strike;
			this.right = right;
			this.curency = curency;
			this.localSymbol = localSymbol;
			this.position = position;
			this.marketPrice = marketPrice;
			this.marketValue = marketValue;
			this.averageCost = averageCost;
			this.unrealizedPNL = unrealizedPNL;
			this.realizedPNL = realizedPNL;
			this.accountName = accountName;
		}
	}
	/// <summary>
	/// Holds one order status report. filled and remaining are separate ints copied as given, and
	/// nothing here checks them against each other or against any order quantity.
	/// </summary>
	public class _DTwsEvents_orderStatusEvent
	{
		public int id;
		public string status;
		public int filled;
		public int remaining;
		public double avgFillPrice;
		public int permId;
		public int parentId;
		/// <summary>
		/// avgFillPrice and lastFillPrice are both doubles but not adjacent. The ints permId and
		/// parentId sit between them and are equally easy to swap without a compile error.
		/// </summary>
		public double lastFillPrice;
		public int clientId;

		/// <summary>
		/// Copies nine arguments in declared order. The ints filled, remaining, permId, parentId
		/// and clientId can only be told apart by position.
		/// </summary>
		public _DTwsEvents_orderStatusEvent(
					int id, 
					string status, 
					int filled, 
					int remaining, 
					double avgFillPrice, 
					int permId, 
					int parentId, 
					double lastFillPrice, 
					int clientId)
		{
			this.id = id;
			this.status = status;
			this.filled = filled;
			this.remaining = remaining;
			this.avgFillPrice = avgFillPrice;
			this.permId = permId;
			this.parentId = parentId;
			this.lastFillPrice = lastFillPrice;
			this.clientId = clientId;
		}
	}

	/// <summary>
	/// Full contract description with no request id. multiplier is a string and priceMagnifier an
	/// int, and both pass through as received.
	/// </summary>
	public class _DTwsEvents_contractDetailsEvent
	{
		public string symbol;
		public string secType;
		public string expiry;
		public double strike;
		public string right;
		public string exchange;
		public string curency;
		public string localSymbol;
		public string marketName;
		public string tradingClass;
		public int conid;
		public double minTick;
		public int priceMagnifier;
		public string multiplier;
		/// <summary>
		/// orderTypes and validExchanges each arrive as a single string. No splitting into lists
		/// happens here.
		/// </summary>
		public string orderTypes;
		public string validExchanges;

		/// <summary>
		/// Sixteen arguments copied in declared order. The first ten also appear, in the same
		/// order, in the scanner row holder.
		/// </summary>
		public _DTwsEvents_contractDetailsEvent(
					string symbol, 
					string secType, 
					string expiry, 
					double strike, 
					string right, 
					string exchange, 
					string curency, 
					string localSymbol, 
					string marketName, 
					string tradingClass, 
					int conid, 
					double minTick, 
					int priceMagnifier, 
					string multiplier, 
					string orderTypes, 
					string validExchanges)
		{
			this.symbol = symbol;
			this.secType = secType;
			this.expiry = expiry;
			this.strike = strike;
			this.right = right;
			this.exchange = exchange;
			this.curency = curency;
			this.localSymbol = localSymbol;
			this.marketName = marketName;
			this.tradingClass = tradingClass;
			this.conid = conid;
			this.minTick = minTick;
			this.priceMagnifier = priceMagnifier;
			this.multiplier = multiplier;
			this.orderTypes = orderTypes;
			this.validExchanges = validExchanges;
		}
	}
	/// <summary>
	/// Holds one execution report. It carries two exchange strings: cExchange among the contract
	/// fields and eExchange among the execution fields, in that order.
	/// </summary>
	public class _DTwsEvents_execDetailsEvent
	{
		public int id;
		public string symbol;
		public string secType;
		public string expiry;
		public double strike;
		public string right;
		public string cExchange;
		public string curency;
		public string localSymbol;
		public string execId;
		/// <summary>
		/// time is kept as a string, and no parsing happens here.
		/// </summary>
		public string time;
		public string acctNumber;
		public string eExchange;
		public string side;
		public int shares;
		public double price;
		public int permId;
		public int clientId;
		/// <summary>
		/// isLiquidation stays an int like the other flags in this namespace.
		/// </summary>
		public int isLiquidation;

		/// <summary>
		/// Nineteen arguments copied in declared order. cExchange and eExchange are both strings,
		/// so swapping them at the call in execDetails would compile and go unnoticed.
		/// </summary>
		public _DTwsEvents_execDetailsEvent(
					int id, 
					string symbol, 
					string secType, 
					string expiry, 
					double strike, 
					string right, 
					string cExchange, 
					string curency, 
					string localSymbol, 
					string execId, 
					string time, 
					string acctNumber, 
					string eExchange, 
					string side, 
					int shares, 
					double price, 
					int permId, 
					int clientId, 
					int isLiquidation)
		{
			this.id = id;
			this.symbol = symbol;
			this.secType = secType;
			this.expiry = expiry;
			this.strike = strike;
			this.right = right;
			this.cExchange = cExchange;
			this.curency = curency;
			this.localSymbol = localSymbol;
			this.execId = execId;
			this.time = time;
			this.acctNumber = acctNumber;
			this.eExchange = eExchange;
			this.side = side;
			this.shares = shares;
			this.price = price;
			this.permId = permId;
			this.clientId = clientId;
			this.isLiquidation = isLiquidation;
		}
	}
	/// <summary>
	/// One change to a depth row. position, operation and side are ints whose meaning is left to
	/// handlers.
	/// </summary>
	public class _DTwsEvents_updateMktDepthEvent
	{
		public int id;
		public int position;
		public int operation;
		public int side;
		public double price;
		public int size;

		/// <summary>
		/// id, position, operation and side are four ints in a row, so only the positional order in
		/// updateMktDepth keeps them apart.
		/// </summary>
		public _DTwsEvents_updateMktDepthEvent(
					int id, 
					int position, 
					int operation, 
					int side, 
					double price, 
					int size)
		{
			this.id = id;
			this.position = position;
			this.operation = operation;
			this.side = side;
			this.price = price;
			this.size = size;
		}
	}
	/// <summary>
	/// Same fields as updateMktDepthEvent with marketMaker inserted after position. Handlers for
	/// the two events can share code for every field except that one.
	/// </summary>
	public class _DTwsEvents_updateMktDepthL2Event
	{
		public int id;
		public int position;
		public string marketMaker;
		public int operation;
		public int side;
		public double price;
		public int size;

		/// <summary>
		/// Seven arguments copied in declared order; marketMaker is the only string.
		/// </summary>
		public _DTwsEvents_updateMktDepthL2Event(
					int id, 
					int position, 
					string marketMaker, 
					int operation, 
					int side, 
					double price, 
					int size)
		{
			this.id = id;
			this.position = position;
			this.marketMaker = marketMaker;
			this.operation = operation;
			this.side = side;
			this.price = price;
			this.size = size;
		}
	}
	/// <summary>
	/// msgId and msgType are System.Int16, the same type as the short parameters of
	/// updateNewsBulletin, so no conversion or truncation happens between them.
	/// </summary>
	public class _DTwsEvents_updateNewsBulletinEvent
	{
		public System.Int16 msgId;
		public System.Int16 msgType;
		public string message;
		public string origExchange;

		/// <summary>
		/// message and origExchange are adjacent strings stored unchanged.
		/// </summary>
		public _DTwsEvents_updateNewsBulletinEvent(
					System.Int16 msgId, 
					System.Int16 msgType, 
					string message, 
					string origExchange)
		{
			this.msgId = msgId;
			this.msgType = msgType;
			this.message = message;
			this.origExchange = origExchange;
		}
	}
	/// <summary>
	/// The accounts list arrives as one string; no splitting happens here.
	/// </summary>
	public class _DTwsEvents_managedAccountsEvent
	{
		public string accountsList;

		public _DTwsEvents_managedAccountsEvent(
					string accountsList)
		{
			this.accountsList = accountsList;
		}
	}
	/// <summary>
	/// Combines the nine openOrder1Event fields and the twelve openOrder2Event fields after id. It
	/// then adds permId and seven strings, sharesAllocation through goodTillDate, for 29 fields in
	/// all.
	/// </summary>
	public class _DTwsEvents_openOrder3Event
	{
		public int id;
		public string symbol;
		public string secType;
		public string expiry;
		public double strike;
		public string right;
		public string exchange;
		public string curency;
		public string localSymbol;
		public string action;
		public int quantity;
		public string orderType;
		public double lmtPrice;
		public double auxPrice;
		public string tif;
		public string ocaGroup;
		public string account;
		public string openClose;
		public int origin;
		public string orderRef;
		public int clientId;
		public int permId;
		/// <summary>
		/// sharesAllocation through goodTillDate are seven strings in a row. The faPercentage value
		/// is kept as a string, not converted to a number.
		/// </summary>
		public string sharesAllocation;
		public string faGroup;
		public string faMethod;
		public string faPercentage;
		public string faProfile;
		public string goodAfterTime;
		public string goodTillDate;

		/// <summary>
		/// Copies all 29 arguments in declared order. The seven-string run at the end is the
		/// easiest place for a reordering to compile unnoticed.
		/// </summary>
		public _DTwsEvents_openOrder3Event(
					int id, 
					string symbol, 
					string secType, 
					string expiry, 
					double strike, 
					string right, 
					string exchange, 
					string curency, 
					string localSymbol, 
					string action, 
					int quantity, 
					string orderType, 
					double lmtPrice, 
					double auxPrice, 
					string tif, 
					string ocaGroup, 
					string account, 
					string openClose, 
					int origin, 
					string orderRef, 
					int clientId, 
					int permId, 
					string sharesAllocation, 
					string faGroup, 
					string faMethod, 
					string faPercentage, 
					string faProfile, 
					string goodAfterTime, 
					string goodTillDate)
		{
			this.id = id;
			this.symbol = symbol;
			this.secType = secType;
			this.expiry = expiry;
			this.strike = strike;
			this.right = right;
			this.exchange = exchange;
			this.curency = curency;
			this.localSymbol = localSymbol;
			this.action = action;
			this.quantity = quantity;
			this.orderType = orderType;
			this.lmtPrice = lmtPrice;
			this.auxPrice = auxPrice;
			this.tif = tif;
			this.ocaGroup = ocaGroup;
			this.account = account;
			this.openClose = openClose;
			this.origin = origin;
			this.orderRef = orderRef;
			this.clientId = clientId;
			this.permId = permId;
			this.sharesAllocation = sharesAllocation;
			this.faGroup = faGroup;
			this.faMethod = faMethod;
			this.faPercentage = faPercentage;
			this.faProfile = faProfile;
			this.goodAfterTime = goodAfterTime;
			this.goodTillDate = goodTillDate;
		}
	}
	/// <summary>
	/// Holds faDataType and the cxml text unparsed; interpreting the string is left to handlers.
	/// </summary>
	public class _DTwsEvents_receiveFAEvent
	{
		public int faDataType;
		public string cxml;

		public _DTwsEvents_receiveFAEvent(
					int faDataType, 
					string cxml)
		{
			this.faDataType = faDataType;
			this.cxml = cxml;
		}
	}
	/// <summary>
	/// One bar for request reqId. date stays a string and hasGaps stays an int.
	/// </summary>
	public class _DTwsEvents_historicalDataEvent
	{
		public int reqId;
		public string date;
		public double open;
		public double high;
		public double low;
		public double close;
		public int volume;
		public double wAP;
		public int hasGaps;

		/// <summary>
		/// open, high, low and close are four doubles in a row. For example, new(1, d, 10.0, 12.0,
		/// 9.5, 11.0, 500, 10.8, 0) sets open 10.0, high 12.0, low 9.5 and close 11.0. Nothing
		/// checks that low is below high or that volume is non-negative.
		/// </summary>
		public _DTwsEvents_historicalDataEvent(
					int reqId, 
					string date, 
					double open, 
					double high, 
					double low, 
					double close, 
					int volume, 
					double wAP, 
					int hasGaps)
		{
			this.reqId = reqId;
			this.date = date;
			this.open = open;
			this.high = high;
			this.low = low;
			this.close = close;
			this.volume = volume;
			this.wAP = wAP;
			this.hasGaps = hasGaps;
		}
	}
	/// <summary>
	/// Starts with the same 29 fields as openOrder3Event in the same order, then adds 26 more from
	/// ocaType to designatedLocation, for 55 in all.
	/// </summary>
	public class _DTwsEvents_openOrder4Event
	{
		public int id;
		public string symbol;
		public string secType;
		public string expiry;
		public double strike;
		public string right;
		public string exchange;
		public string curency;
		public string localSymbol;
		public string action;
		public int quantity;
		public string orderType;
		public double lmtPrice;
		public double auxPrice;
		public string tif;
		public string ocaGroup;
		public string account;
		public string openClose;
		public int origin;
		public string orderRef;
		public int clientId;
		public int permId;
		public string sharesAllocation;
		public string faGroup;
		public string faMethod;
		public string faPercentage;
		public string faProfile;
		public string goodAfterTime;
		public string goodTillDate;
		/// <summary>
		/// Several of the added fields are ints rather than bools: rthOnly, allOrNone, eTradeOnly,
		/// firmQuoteOnly, blockOrder, sweepToFill, ignoreRth and hidden. They are stored without
		/// conversion.
		/// </summary>
		public int ocaType;
		public int rthOnly;
		public string rule80A;
		public string settlingFirm;
		public int allOrNone;
		public int minQty;
		public double percentOffset;
		public int eTradeOnly;
		public int firmQuoteOnly;
		/// <summary>
		/// nbboPriceCap, startingPrice, stockRefPrice, delta, stockRangeLower and stockRangeUpper
		/// are mostly adjacent doubles, so their positional order must match openOrder4 exactly.
		/// </summary>
		public double nbboPriceCap;
		public int auctionStrategy;
		public double startingPrice;
		public double stockRefPrice;
		public double delta;
		public double stockRangeLower;
		public double stockRangeUpper;
		public int blockOrder;
		public int sweepToFill;
		public int ignoreRth;
		public int hidden;
		public double discretionaryAmt;
		public int displaySize;
		public int parentId;
		public int triggerMethod;
		public int shortSaleSlot;
		public string designatedLocation;

		/// <summary>
		/// Copies 55 arguments in declared order with no checks. Any field added to the interface
		/// callback must be added here, to the field list and to the call in openOrder4, at the
		/// same position.
		/// </summary>
		public _DTwsEvents_openOrder4Event(
					int id, 
					string symbol, 
					string secType, 
					string expiry, 
					double strike, 
					string right, 
					string exchange, 
					string curency, 
					string localSymbol, 
					string action, 
					int quantity, 
					string orderType, 
					double lmtPrice, 
					double auxPrice, 
					string tif, 
					string ocaGroup, 
					string account, 
					string openClose, 
					int origin, 
					string orderRef, 
					int clientId, 
					int permId, 
					string sharesAllocation, 
					string faGroup, 
					string faMethod, 
					string faPercentage, 
					string faProfile, 
					string goodAfterTime, 
					string goodTillDate, 
					int ocaType, 
					int rthOnly, 
					string rule80A, 
					string settlingFirm, 
					int allOrNone, 
					int minQty, 
					double percentOffset, 
					int eTradeOnly, 
					int firmQuoteOnly, 
					double nbboPriceCap, 
					int auctionStrategy, 
					double startingPrice, 
					double stockRefPrice, 
					double delta, 
					double stockRangeLower, 
					double stockRangeUpper, 
					int blockOrder, 
					int sweepToFill, 
					int ignoreRth, 
					int hidden, 
					double discretionaryAmt, 
					int displaySize, 
					int parentId, 
					int triggerMethod, 
					int shortSaleSlot, 
					string designatedLocation)
		{
			this.id = id;
			this.symbol = symbol;
			this.secType = secType;
			this.expiry = expiry;
			this.strike = strike;
			this.right = right;
			this.exchange = exchange;
			this.curency = curency;
			this.localSymbol = localSymbol;
			this.action = action;
			this.quantity = quantity;
			this.orderType = orderType;
			this.lmtPrice = lmtPrice;
			this.auxPrice = auxPrice;
			this.tif = tif;
			this.ocaGroup = ocaGroup;
			this.account = account;
			this.openClose = openClose;
			this.origin = origin;
			this.orderRef = orderRef;
			this.clientId = clientId;
			this.permId = permId;
			this.sharesAllocation = sharesAllocation;
			this.faGroup = faGroup;
			this.faMethod = faMethod;
			this.faPercentage = faPercentage;
			this.faProfile = faProfile;
			this.goodAfterTime = goodAfterTime;
			this.goodTillDate = goodTillDate;
			this.ocaType = ocaType;
			this.rthOnly = rthOnly;
			this.rule80A = rule80A;
			this.settlingFirm = settlingFirm;
			this.allOrNone = allOrNone;
			this.minQty = minQty;
			this.percentOffset = percentOffset;
			this.eTradeOnly = eTradeOnly;
			this.firmQuoteOnly = firmQuoteOnly;
			this.nbboPriceCap = nbboPriceCap;
			this.auctionStrategy = auctionStrategy;
			this.startingPrice = startingPrice;
			this.stockRefPrice = stockRefPrice;
			this.delta = delta;
			this.stockRangeLower = stockRangeLower;
			this.stockRangeUpper = stockRangeUpper;
			this.blockOrder = blockOrder;
			this.sweepToFill = sweepToFill;
			this.ignoreRth = ignoreRth;
			this.hidden = hidden;
			this.discretionaryAmt = discretionaryAmt;
			this.displaySize = displaySize;
			this.parentId = parentId;
			this.triggerMethod = triggerMethod;
			this.shortSaleSlot = shortSaleSlot;
			this.designatedLocation = designatedLocation;
		}
	}
	/// <summary>
	/// Bond contract description. It shares symbol, secType, exchange, curency, marketName,
	/// tradingClass, conid, minTick, orderTypes and validExchanges with contractDetailsEvent, but
	/// has no expiry, strike, right, localSymbol, priceMagnifier or multiplier.
	/// </summary>
	public class _DTwsEvents_bondContractDetailsEvent
	{
		public string symbol;
		public string secType;
		public string cusip;
		public double coupon;
		public string maturity;
		public string issueDate;
		public string ratings;
		public string bondType;
		public string couponType;
		/// <summary>
		/// convertible, callable and putable are adjacent int flags copied without conversion, so
		/// only their position keeps them apart.
		/// </summary>
		public int convertible;
		public int callable;
		public int putable;
		public string descAppend;
		public string exchange;
		public string curency;
		public string marketName;
		public string tradingClass;
		public int conid;
		public double minTick;
		public string orderTypes;
		public string validExchanges;

		/// <summary>
		/// Twenty-one arguments copied in declared order. maturity and issueDate stay strings.
		/// </summary>
		public _DTwsEvents_bondContractDetailsEvent(
					string symbol, 
					string secType, 
					string cusip, 
					double coupon, 
					string maturity, 
					string issueDate, 
					string ratings, 
					string bondType, 
					string couponType, 
					int convertible, 
					int callable, 
					int putable, 
					string descAppend, 
					string exchange, 
					string curency, 
					string marketName, 
					string tradingClass, 
					int conid, 
					double minTick, 
					string orderTypes, 
					string validExchanges)
		{
			this.symbol = symbol;
			this.secType = secType;
			this.cusip = cusip;
			this.coupon = coupon;
			this.maturity = maturity;
			this.issueDate = issueDate;
			this.ratings = ratings;
			this.bondType = bondType;
			this.couponType = couponType;
			this.convertible = convertible;
			this.callable = callable;
			this.putable = putable;
			this.descAppend = descAppend;
			this.exchange = exchange;
			this.curency = curency;
			this.marketName = marketName;
			this.tradingClass = tradingClass;
			this.conid = conid;
			this.minTick = minTick;
			this.orderTypes = orderTypes;
			this.validExchanges = validExchanges;
		}
	}
	/// <summary>
	/// Wraps one xml string; the text is not parsed or checked here.
	/// </summary>
	public class _DTwsEvents_scannerParametersEvent
	{
		public string xml;

		public _DTwsEvents_scannerParametersEvent(
					string xml)
		{
			this.xml = xml;
		}
	}
	/// <summary>
	/// One ranked row of a scan result for reqId. After reqId and rank it repeats the first ten
	/// contractDetailsEvent fields, symbol through tradingClass, then adds distance, benchmark and
	/// projection as strings.
	/// </summary>
	public class _DTwsEvents_scannerDataEvent
	{
		public int reqId;
		public int rank;
		public string symbol;
		public string secType;
		public string expiry;
		public double strike;
		public string right;
		public string exchange;
		public string curency;
		public string localSymbol;
		public string marketName;
		public string tradingClass;
		public string distance;
		public string benchmark;
		public string projection;

		/// <summary>
		/// reqId and rank are both int and come first, so swapping them at the call in scannerData
		/// would compile.
		/// </summary>
		public _DTwsEvents_scannerDataEvent(
					int reqId, 
					int rank, 
					string symbol, 
					string secType, 
					string expiry, 
					double strike, 
					string right, 
					string exchange, 
					string curency, 
					string localSymbol, 
					string marketName, 
					string tradingClass, 
					string distance, 
					string benchmark, 
					string projection)
		{
			this.reqId = reqId;
			this.rank = rank;
			this.symbol = symbol;
			this.secType = secType;
			this.expiry = expiry;
			this.strike = strike;
			this.right = right;
			this.exchange = exchange;
			this.curency = curency;
			this.localSymbol = localSymbol;
			this.marketName = marketName;
			this.tradingClass = tradingClass;
			this.distance = distance;
			this.benchmark = benchmark;
			this.projection = projection;
		}
	}


	/// <summary>
	/// ClassInterfaceType.None stops COM from generating a class interface for this type. COM
	/// callers reach it only through the _DTwsEvents interface it implements.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	public class AxTwsEventMulticaster : TWSLib._DTwsEvents
	{
		/// <summary>
		/// The control that receives every event. It is set only in the constructor and never
		/// checked, so with a null parent each callback throws NullReferenceException at its
		/// RaiseOn call.
		/// </summary>
		private AxTWSLib.AxTws parent;
		/// <summary>
		/// Stores the parent without registering anything. The object does nothing until COM calls
		/// one of the interface methods.
		/// </summary>
		public AxTwsEventMulticaster(AxTWSLib.AxTws parent)
		{
			this.parent = parent;
		}

		/// <summary>
		/// Builds a new holder on every callback, so handlers never receive an instance shared with
		/// an earlier tick. The method is virtual, so a subclass can change how one callback is
		/// packed or raised while the others keep forwarding.
		/// </summary>
		public virtual void tickPrice(int id, int tickType, double price, int canAutoExecute)
		{
			AxTWSLib._DTwsEvents_tickPriceEvent e = new AxTWSLib._DTwsEvents_tickPriceEvent(
				id, 
				tickType, 
				price, 
				canAutoExecute);
			// The parent is passed both as the target and as sender, so handlers see the control,
			// not this multicaster, as the source.
			parent.RaiseOntickPrice(parent, e);
		}
		public virtual void tickSize(int id, int tickType, int size)
		{
			AxTWSLib._DTwsEvents_tickSizeEvent e = new AxTWSLib._DTwsEvents_tickSizeEvent(
				id, 
				tickType, 
				size);
			parent.RaiseOntickSize(parent, e);
		}
		/// <summary>
		/// Carries no arguments, so it passes a fresh System.EventArgs rather than a holder class,
		/// and none of the delegates below belongs to it.
		/// </summary>
		public virtual void connectionClosed()
		{
			System.EventArgs e = new System.EventArgs();
			parent.RaiseOnconnectionClosed(parent, e);
		}
		/// <summary>
		/// Forwards the contract half of an open order. The argument list must follow the
		/// openOrder1Event constructor's order exactly.
		/// </summary>
		public virtual void openOrder1(int id, string symbol, string secType, string expiry, double strike, string right, string exchange, string curency, string localSymbol)
		{
			AxTWSLib._DTwsEvents_openOrder1Event e = new AxTWSLib._DTwsEvents_openOrder1Event(
				id, 
				symbol, 
				secType, 
				expiry, 
				strike, 
				right, 
				exchange, 
				curency, 
				localSymbol);
			parent.RaiseOnopenOrder1(parent, e);
		}
		/// <summary>
		/// Forwards the order-side fields. lmtPrice and auxPrice are adjacent doubles whose order
		/// must match the holder's.
		/// </summary>
		public virtual void openOrder2(int id, string action, int quantity, string orderType, double lmtPrice, double auxPrice, string tif, string ocaGroup, string account, string openClose, int origin, string orderRef, int clientId)
		{
			AxTWSLib._DTwsEvents_openOrder2Event e = new AxTWSLib._DTwsEvents_openOrder2Event(
				id, 
				action, 
				quantity, 
				orderType, 
				lmtPrice, 
				auxPrice, 
				tif, 
				ocaGroup, 
				account, 
				openClose, 
				origin, 
				orderRef, 
				clientId);
			parent.RaiseOnopenOrder2(parent, e);
		}
		/// <summary>
		/// Passes timeStamp through untouched, including an empty or null string.
		/// </summary>
		public virtual void updateAccountTime(string timeStamp)
		{
			AxTWSLib._DTwsEvents_updateAccountTimeEvent e = new AxTWSLib._DTwsEvents_updateAccountTimeEvent(
				timeStamp);
			parent.RaiseOnupdateAccountTime(parent, e);
		}
		/// <summary>
		/// Passes the four strings positionally. Reordering any two would compile and swap their
		/// values.
		/// </summary>
		public virtual void updateAccountValue(string key, string value, string curency, string accountName)
		{
			AxTWSLib._DTwsEvents_updateAccountValueEvent e = new AxTWSLib._DTwsEvents_updateAccountValueEvent(
				key, 
				value, 
				curency, 
				accountName);
			parent.RaiseOnupdateAccountValue(parent, e);
		}
		/// <summary>
		/// Wraps the single id and raises it; nothing here stores or increments it.
		/// </summary>
		public virtual void nextValidId(int id)
		{
			AxTWSLib._DTwsEvents_nextValidIdEvent e = new AxTWSLib._DTwsEvents_nextValidIdEvent(
				id);
			parent.RaiseOnnextValidId(parent, e);
		}
		/// <summary>
		/// The parameter permId shares its name with this method. Inside the body the name refers
		/// to the int parameter, which is what the holder receives.
		/// </summary>
		public virtual void permId(int id, int permId)
		{
			AxTWSLib._DTwsEvents_permIdEvent e = new AxTWSLib._DTwsEvents_permIdEvent(
				id, 
				permId);
			parent.RaiseOnpermId(parent, e);
		}
		/// <summary>
		/// Forwards error reports the same way as data callbacks. Nothing here throws or logs, and
		/// the handler decides what an errorCode means.
		/// </summary>
		public virtual void errMsg(int id, int errorCode, string errorMsg)
		{
			AxTWSLib._DTwsEvents_errMsgEvent e = new AxTWSLib._DTwsEvents_errMsgEvent(
				id, 
				errorCode, 
				errorMsg);
			parent.RaiseOnerrMsg(parent, e);
		}
		/// <summary>
		/// Forwards a portfolio row with no id. The five money doubles must stay in the holder
		/// constructor's order.
		/// </summary>
		public virtual void updatePortfolio(
					string symbol, 
					string secType, 
					string expiry, 
					double strike, 
					string right, 
					string curency, 
					string localSymbol, 
					int position, 
					double marketPrice, 
					double marketValue, 
					double averageCost, 
					double unrealizedPNL, 
					double realizedPNL, 
					string accountName)
		{
			AxTWSLib._DTwsEvents_updatePortfolioEvent e = new AxTWSLib._DTwsEvents_updatePortfolioEvent(
				symbol, 
				secType, 
				expiry, 
				strike, 
				right, 
				curency, 
				localSymbol, 
				position, 
				marketPrice, 
				marketValue, 
				averageCost, 
				unrealizedPNL, 
				realizedPNL, 
				accountName);
			parent.RaiseOnupdatePortfolio(parent, e);
		}
		/// <summary>
		/// Forwards a status report unchanged. filled and remaining are not checked against each
		/// other.
		/// </summary>
		public virtual void orderStatus(int id, string status, int filled, int remaining, double avgFillPrice, int permId, int parentId, double lastFillPrice, int clientId)
		{
			AxTWSLib._DTwsEvents_orderStatusEvent e = new AxTWSLib._DTwsEvents_orderStatusEvent(
				id, 
				status, 
				filled, 
				remaining, 
				avgFillPrice, 
				permId, 
				parentId, 
				lastFillPrice, 
				clientId);
			parent.RaiseOnorderStatus(parent, e);
		}
		/// <summary>
		/// Forwards sixteen contract fields positionally into contractDetailsEvent.
		/// </summary>
		public virtual void contractDetails(
					string symbol, 
					string secType, 
					string expiry, 
					double strike, 
					string right, 
					string exchange, 
					string curency, 
					string localSymbol, 
					string marketName, 
					string tradingClass, 
					int conid, 
					double minTick, 
					int priceMagnifier, 
					string multiplier, 
					string orderTypes, 
					string validExchanges)
		{
			AxTWSLib._DTwsEvents_contractDetailsEvent e = new AxTWSLib._DTwsEvents_contractDetailsEvent(
				symbol, 
				secType, 
				expiry, 
				strike, 
				right, 
				exchange, 
				curency, 
				localSymbol, 
				marketName, 
				tradingClass, 
				conid, 
				minTick, 
				priceMagnifier, 
				multiplier, 
				orderTypes, 
				validExchanges);
			parent.RaiseOncontractDetails(parent, e);
		}
		/// <summary>
		/// Forwards nineteen values. cExchange goes to the contract part and eExchange to the
		/// execution part, both strings.
		/// </summary>
		public virtual void execDetails(
					int id, 
					string symbol, 
					string secType, 
					string expiry, 
					double strike, 
					string right, 
					string cExchange, 
					string curency, 
					string localSymbol, 
					string execId, 
					string time, 
					string acctNumber, 
					string eExchange, 
					string side, 
					int shares, 
					double price, 
					int permId, 
					int clientId, 
					int isLiquidation)
		{
			AxTWSLib._DTwsEvents_execDetailsEvent e = new AxTWSLib._DTwsEvents_execDetailsEvent(
				id, 
				symbol, 
				secType, 
				expiry, 
				strike, 
				right, 
				cExchange, 
				curency, 
				localSymbol, 
				execId, 
				time, 
				acctNumber, 
				eExchange, 
				side, 
				shares, 
				price, 
				permId, 
				clientId, 
				isLiquidation);
			parent.RaiseOnexecDetails(parent, e);
		}
		/// <summary>
		/// Forwards one depth change. id, position, operation and side are all ints matched only by
		/// position.
		/// </summary>
		public virtual void updateMktDepth(int id, int position, int operation, int side, double price, int size)
		{
			AxTWSLib._DTwsEvents_updateMktDepthEvent e = new AxTWSLib._DTwsEvents_updateMktDepthEvent(
				id, 
				position, 
				operation, 
				side, 
				price, 
				size);
			parent.RaiseOnupdateMktDepth(parent, e);
		}
		/// <summary>
		/// Same as updateMktDepth, with marketMaker passed third to match the L2 holder's
		/// constructor.
		/// </summary>
		public virtual void updateMktDepthL2(int id, int position, string marketMaker, int operation, int side, double price, int size)
		{
			AxTWSLib._DTwsEvents_updateMktDepthL2Event e = new AxTWSLib._DTwsEvents_updateMktDepthL2Event(
				id, 
				position, 
				marketMaker, 
				operation, 
				side, 
				price, 
				size);
			parent.RaiseOnupdateMktDepthL2(parent, e);
		}
		/// <summary>
		/// short and System.Int16 are the same type, so msgId and msgType reach the holder
		/// unchanged.
		/// </summary>
		public virtual void updateNewsBulletin(short msgId, short msgType, string message, string origExchange)
		{
			AxTWSLib._DTwsEvents_updateNewsBulletinEvent e = new AxTWSLib._DTwsEvents_updateNewsBulletinEvent(
				msgId, 
				msgType, 
				message, 
				origExchange);
			parent.RaiseOnupdateNewsBulletin(parent, e);
		}
		/// <summary>
		/// Passes the accounts string through without splitting it.
		/// </summary>
		public virtual void managedAccounts(string accountsList)
		{
			AxTWSLib._DTwsEvents_managedAccountsEvent e = new AxTWSLib._DTwsEvents_managedAccountsEvent(
				accountsList);
			parent.RaiseOnmanagedAccounts(parent, e);
		}
		/// <summary>
		/// Receives all 29 values as one flat parameter list and forwards them positionally, so the
		/// argument list must follow the holder constructor's order.
		/// </summary>
		public virtual void openOrder3(int id, string symbol, string secType, string expiry, double strike, string right, string exchange, string curency, string localSymbol, string action, int quantity, string orderType, double lmtPrice, double auxPrice, string tif, string ocaGroup, string account, string openClose, int origin, string orderRef, int clientId, int permId, string sharesAllocation, string faGroup, string faMethod, string faPercentage, string faProfile, string goodAfterTime, string goodTillDate)
		{
			AxTWSLib._DTwsEvents_openOrder3Event e = new AxTWSLib._DTwsEvents_openOrder3Event(
				id, 
				symbol, 
				secType, 
				expiry, 
				strike, 
				right, 
				exchange, 
				curency, 
				localSymbol, 
				action, 
				quantity, 
				orderType, 
				lmtPrice, 
				auxPrice, 
				tif, 
				ocaGroup, 
				account, 
				openClose, 
				origin, 
				orderRef, 
				clientId, 
				permId, 
				sharesAllocation, 
				faGroup, 
				faMethod, 
				faPercentage, 
				faProfile, 
				goodAfterTime, 
				goodTillDate);
			parent.RaiseOnopenOrder3(parent, e);
		}
		/// <summary>
		/// Forwards faDataType and the cxml text without reading either.
		/// </summary>
		public virtual void receiveFA(int faDataType, string cxml)
		{
			AxTWSLib._DTwsEvents_receiveFAEvent e = new AxTWSLib._DTwsEvents_receiveFAEvent(
				faDataType, 
				cxml);
			parent.RaiseOnreceiveFA(parent, e);
		}
		/// <summary>
		/// Forwards one bar. open, high, low and close keep their positions; for example, 10.0,
		/// 12.0, 9.5 and 11.0 arrive as open, high, low and close in that order.
		/// </summary>
		public virtual void historicalData(int reqId, string date, double open, double high, double low, double close, int volume, double wAP, int hasGaps)
		{
			AxTWSLib._DTwsEvents_historicalDataEvent e = new AxTWSLib._DTwsEvents_historicalDataEvent(
				reqId, 
				date, 
				open, 
				high, 
				low, 
				close, 
				volume, 
				wAP, 
				hasGaps);
			parent.RaiseOnhistoricalData(parent, e);
		}
		/// <summary>
		/// Forwards 55 values. The first 29 match openOrder3, so the two methods' argument lists
		/// line up up to goodTillDate.
		/// </summary>
		public virtual void openOrder4(int id, string symbol, string secType, string expiry, double strike, string right, string exchange, string curency, string localSymbol, string action, int quantity, string orderType, double lmtPrice, double auxPrice, string tif, string ocaGroup, string account, string openClose, int origin, string orderRef, int clientId, int permId, string sharesAllocation, string faGroup, string faMethod, string faPercentage, string faProfile, string goodAfterTime, string goodTillDate, int ocaType, int rthOnly, string rule80A, string settlingFirm, int allOrNone, int minQty, double percentOffset, int eTradeOnly, int firmQuoteOnly, double nbboPriceCap, int auctionStrategy, double startingPrice, double stockRefPrice, double delta, double stockRangeLower, double stockRangeUpper, int blockOrder, int sweepToFill, int ignoreRth, int hidden, double discretionaryAmt, int displaySize, int parentId, int triggerMethod, int shortSaleSlot, string designatedLocation)
		{
			AxTWSLib._DTwsEvents_openOrder4Event e = new AxTWSLib._DTwsEvents_openOrder4Event(
				id, 
				symbol, 
				secType, 
				expiry, 
				strike, 
				right, 
				exchange, 
				curency, 
				localSymbol, 
				action, 
				quantity, 
				orderType, 
				lmtPrice, 
				auxPrice, 
				tif, 
				ocaGroup, 
				account, 
				openClose, 
				origin, 
				orderRef, 
				clientId, 
				permId, 
				sharesAllocation, 
				faGroup, 
				faMethod, 
				faPercentage, 
				faProfile, 
				goodAfterTime, 
				goodTillDate, 
				ocaType, 
				rthOnly, 
				rule80A, 
				settlingFirm, 
				allOrNone, 
				minQty, 
				percentOffset, 
				eTradeOnly, 
				firmQuoteOnly, 
				nbboPriceCap, 
				auctionStrategy, 
				startingPrice, 
				stockRefPrice, 
				delta, 
				stockRangeLower, 
				stockRangeUpper, 
				blockOrder, 
				sweepToFill, 
				ignoreRth, 
				hidden, 
				discretionaryAmt, 
				displaySize, 
				parentId, 
				triggerMethod, 
				shortSaleSlot, 
				designatedLocation);
			parent.RaiseOnopenOrder4(parent, e);
		}
		/// <summary>
		/// Forwards twenty-one bond fields positionally; convertible, callable and putable stay
		/// ints.
		/// </summary>
		public virtual void bondContractDetails(
					string symbol, 
					string secType, 
					string cusip, 
					double coupon, 
					string maturity, 
					string issueDate, 
					string ratings, 
					string bondType, 
					string couponType, 
					int convertible, 
					int callable, 
					int putable, 
					string descAppend, 
					string exchange, 
					string curency, 
					string marketName, 
					string tradingClass, 
					int conid, 
					double minTick, 
					string orderTypes, 
					string validExchanges)
		{
			AxTWSLib._DTwsEvents_bondContractDetailsEvent e = new AxTWSLib._DTwsEvents_bondContractDetailsEvent(
				symbol, 
				secType, 
				cusip, 
				coupon, 
				maturity, 
				issueDate, 
				ratings, 
				bondType, 
				couponType, 
				convertible, 
				callable, 
				putable, 
				descAppend, 
				exchange, 
				curency, 
				marketName, 
				tradingClass, 
				conid, 
				minTick, 
				orderTypes, 
				validExchanges);
			parent.RaiseOnbondContractDetails(parent, e);
		}
		/// <summary>
		/// Passes the xml string through without parsing it.
		/// </summary>
		public virtual void scannerParameters(string xml)
		{
			AxTWSLib._DTwsEvents_scannerParametersEvent e = new AxTWSLib._DTwsEvents_scannerParametersEvent(
				xml);
			parent.RaiseOnscannerParameters(parent, e);
		}
		/// <summary>
		/// Forwards a scanner row. reqId and rank come first, then the contract fields, then
		/// distance, benchmark and projection.
		/// </summary>
		public virtual void scannerData(
					int reqId, 
					int rank, 
					string symbol, 
					string secType, 
					string expiry, 
					double strike, 
					string right, 
					string exchange, 
					string curency, 
					string localSymbol, 
					string marketName, 
					string tradingClass, 
					string distance, 
					string benchmark, 
					string projection)
		{
			AxTWSLib._DTwsEvents_scannerDataEvent e = new AxTWSLib._DTwsEvents_scannerDataEvent(
				reqId, 
				rank, 
				symbol, 
				secType, 
				expiry, 
				strike, 
				right, 
				exchange, 
				curency, 
				localSymbol, 
				marketName, 
				tradingClass, 
				distance, 
				benchmark, 
				projection);
			parent.RaiseOnscannerData(parent, e);
		}
	}
	// Event delegates
		public delegate void _DTwsEvents_bondContractDetailsEventHandler(object sender, AxTWSLib._DTwsEvents_bondContractDetailsEvent e);
		/// <summary>
		/// Each delegate is the handler signature for one holder class, with object sender first.
		/// Every callback above passes the parent control as that sender.
		/// </summary>
		public delegate void _DTwsEvents_contractDetailsEventHandler(object sender, AxTWSLib._DTwsEvents_contractDetailsEvent e);
		public delegate void _DTwsEvents_errMsgEventHandler(object sender, AxTWSLib._DTwsEvents_errMsgEvent e);
		public delegate void _DTwsEvents_execDetailsEventHandler(object sender, AxTWSLib._DTwsEvents_execDetailsEvent e);
		public delegate void _DTwsEvents_historicalDataEventHandler(object sender, AxTWSLib._DTwsEvents_historicalDataEvent e);
		public delegate void _DTwsEvents_managedAccountsEventHandler(object sender, AxTWSLib._DTwsEvents_managedAccountsEvent e);
		public delegate void _DTwsEvents_nextValidIdEventHandler(object sender, AxTWSLib._DTwsEvents_nextValidIdEvent e);
		public delegate void _DTwsEvents_openOrder1EventHandler(object sender, AxTWSLib._DTwsEvents_openOrder1Event e);
		public delegate void _DTwsEvents_openOrder2EventHandler(object sender, AxTWSLib._DTwsEvents_openOrder2Event e);
		public delegate void _DTwsEvents_openOrder3EventHandler(object sender, AxTWSLib._DTwsEvents_openOrder3Event e);
		public delegate void _DTwsEvents_openOrder4EventHandler(object sender, AxTWSLib._DTwsEvents_openOrder4Event e);
		public delegate void _DTwsEvents_orderStatusEventHandler(object sender, AxTWSLib._DTwsEvents_orderStatusEvent e);
		public delegate void _DTwsEvents_permIdEventHandler(object sender, AxTWSLib._DTwsEvents_permIdEvent e);
		public delegate void _DTwsEvents_receiveFAEventHandler(object sender, AxTWSLib._DTwsEvents_receiveFAEvent e);
		public delegate void _DTwsEvents_scannerDataEventHandler(object sender, AxTWSLib._DTwsEvents_scannerDataEvent e);
		public delegate void _DTwsEvents_scannerParametersEventHandler(object sender, AxTWSLib._DTwsEvents_scannerParametersEvent e);
		/// <summary>
		/// Matches the holder built in tickPrice; a handler receives the parent control and that
		/// new instance.
		/// </summary>
		public delegate void _DTwsEvents_tickPriceEventHandler(object sender, AxTWSLib._DTwsEvents_tickPriceEvent e);
		public delegate void _DTwsEvents_tickSizeEventHandler(object sender, AxTWSLib._DTwsEvents_tickSizeEvent e);
		public delegate void _DTwsEvents_updateAccountTimeEventHandler(object sender, AxTWSLib._DTwsEvents_updateAccountTimeEvent e);
		public delegate void _DTwsEvents_updateAccountValueEventHandler(object sender, AxTWSLib._DTwsEvents_updateAccountValueEvent e);
		public delegate void _DTwsEvents_updateMktDepthEventHandler(object sender, AxTWSLib._DTwsEvents_updateMktDepthEvent e);
		public delegate void _DTwsEvents_updateMktDepthL2EventHandler(object sender, AxTWSLib._DTwsEvents_updateMktDepthL2Event e);
		public delegate void _DTwsEvents_updateNewsBulletinEventHandler(object sender, AxTWSLib._DTwsEvents_updateNewsBulletinEvent e);
		/// <summary>
		/// Matches the holder built in updatePortfolio, which has no id field to tell rows apart.
		/// </summary>
		public delegate void _DTwsEvents_updatePortfolioEventHandler(object sender, AxTWSLib._DTwsEvents_updatePortfolioEvent e);
}
