/*
 * Wraps a COM control, identified by a fixed class id, as a Windows Forms control so that a form
 * can host it and use it like any other .NET control. AxHost drives the lifecycle:
 * AttachInterfaces stores the running control in ocx, CreateSink connects an event sink to that
 * stored object, and DetachSink breaks the connection. Every property and method first checks ocx
 * and throws InvalidActiveXStateException when it is null; otherwise it forwards the call
 * unchanged and keeps no state of its own. Events flow the other way: the internal RaiseOn methods
 * at the end fire the public events declared mid-class, and only when something has subscribed.
 */
using System;
using System.Windows.Forms;

namespace AxTWSLib
{

/// <summary>
/// The attribute and the string passed to the base constructor hold the same GUID, with and without
/// braces, so they should be kept matching. DefaultEvent makes the designer choose tickPrice when a
/// handler is added by double-clicking the control, and DesignTimeVisible lets the control appear
/// on the design surface.
/// </summary>
[System.Windows.Forms.AxHost.ClsidAttribute("{0a77ccf8-052c-11d6-b0ec-00b0d074179c}")]
[System.ComponentModel.DefaultEvent("tickPrice")]
[System.ComponentModel.DesignTimeVisible(true)]
public class AxTws : System.Windows.Forms.AxHost
{
    /// <summary>
    /// Typed reference to the running control and the only path to it. AttachInterfaces is the only
    /// code that assigns it, so it is null before that call or if the cast there failed. Every
    /// member checks it before use.
    /// </summary>
    private TWSLib._DTws ocx;
    /// <summary>
    /// Sink object handed to the connection point in CreateSink. It is built with a reference back
    /// to this wrapper, and this class never reads it after that.
    /// </summary>
    private AxTwsEventMulticaster eventMulticaster;
    /// <summary>
    /// Handle for the connection made in CreateSink, which DetachSink later disconnects. It stays
    /// null if CreateSink threw before or while building it.
    /// </summary>
    private AxHost.ConnectionPointCookie cookie;

    /// <summary>
    /// Passes the class id to AxHost, which creates the control from it. Nothing is set here, so
    /// ocx remains null until AxHost calls AttachInterfaces, and any member used before then
    /// throws.
    /// </summary>
    public AxTws() : base("0a77ccf8-052c-11d6-b0ec-00b0d074179c")
    {
    }

    /// <summary>
    /// DispId gives the dispatch number of this member on the control's interface. Hidden keeps the
    /// Windows Forms designer from writing the value into form code, so it is read and written only
    /// at run time on the live control. Every property below carries the same pair of attributes,
    /// with ids running from 1 to 44.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1)]
    [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public virtual string account
    {
      // Reads straight from the control on each call and caches nothing, so two reads can differ
      // if the control changes the value in between.
      get
        {
	      // This guard is shared by every member. It runs before AttachInterfaces has stored the
	      // control, or after its cast failed. The exception names the member and says whether the
	      // call was a get, a set or a method call.
	      if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("account",    AxHost.ActiveXInvokeKind.PropertyGet); 
          // The string comes back as the interface returns it. A null or empty value is passed
          // through, not replaced.
          return ocx.account;
        }
      set
        {
          // The setter guard reports PropertySet rather than PropertyGet, so the exception shows
          // which direction of access found no control.
          if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("account",    AxHost.ActiveXInvokeKind.PropertySet); 
          // The value, including null or an empty string, is written as given; any check on it
          // happens in the control, not here.
          ocx.account = value;
        }
    }

    /// <summary>
    /// Same guard-and-forward shape as account, with dispatch id 2; the wrapper holds no copy, so
    /// the control is the only place the value lives.
    /// </summary>
    [System.Runtime.InteropServices.DispId(2)]
    [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public virtual string tif
    {
      get
        {
	      if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("tif",    AxHost.ActiveXInvokeKind.PropertyGet); 
          return ocx.tif;
        }
      set
        {
          if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("tif",    AxHost.ActiveXInvokeKind.PropertySet); 
          ocx.tif = value;
        }
    }

    /// <summary>
    /// String property with dispatch id 3. Like every property, it is not saved by the designer, so
    /// it must be set in code after the control exists.
    /// </summary>
    [System.Runtime.InteropServices.DispId(3)]
    [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public virtual string oca
    {
      get
        {
	      if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("oca",    AxHost.ActiveXInvokeKind.PropertyGet); 
          return ocx.oca;
        }
      set
        {
          if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("oca",    AxHost.ActiveXInvokeKind.PropertySet); 
          ocx.oca = value;
        }
    }

    /// <summary>
    /// Dispatch id 4; values pass through unchanged in both directions.
    /// </summary>
    [System.Runtime.InteropServices.DispId(4)]
    [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public virtual string orderRef
    {
      get
        {
	      if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("orderRef",    AxHost.ActiveXInvokeKind.PropertyGet); 
          return ocx.orderRef;
        }
      set
        {
          if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("orderRef",    AxHost.ActiveXInvokeKind.PropertySet); 
          ocx.orderRef = value;
        }
    }

    /// <summary>
    /// Integer property: the wrapper imposes no range, so any Int32, negative or zero included,
    /// reaches the control.
    /// </summary>
    [System.Runtime.InteropServices.DispId(5)]
    [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public virtual int origin
    {
      get
        {
	      if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("origin",    AxHost.ActiveXInvokeKind.PropertyGet); 
          return ocx.origin;
        }
      set
        {
          if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("origin",    AxHost.ActiveXInvokeKind.PropertySet); 
          ocx.origin = value;
        }
    }

    /// <summary>
    /// Here Hidden comes before DispId. Attribute order has no effect, so this behaves like the
    /// properties that list DispId first.
    /// </summary>
    [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    [System.Runtime.InteropServices.DispId(6)]
    public virtual bool transmit
    {
      // The bool is returned as the interface declares it; the wrapper does no conversion of its
      // own.
      get
        {
	      if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("transmit",    AxHost.ActiveXInvokeKind.PropertyGet); 
          return ocx.transmit;
        }
      set
        {
          if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("transmit",    AxHost.ActiveXInvokeKind.PropertySet); 
          ocx.transmit = value;
        }
    }


    /// <summary>
    /// Dispatch id 7. This string property shares its name with the int parameter of addComboLeg
    /// further down; the two are unrelated.
    /// </summary>
    [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    [System.Runtime.InteropServices.DispId(7)]
    public virtual string openClose
    {
      get
        {
	      if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("openClose",    AxHost.ActiveXInvokeKind.PropertyGet); 
          return ocx.openClose;
        }
      set
        {
          if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("openClose",    AxHost.ActiveXInvokeKind.PropertySet); 
          ocx.openClose = value;
        }
    }

    /// <summary>
    /// Integer property with dispatch id 8, forwarded without validation.
    /// </summary>
    [System.Runtime.InteropServices.DispId(8)]
    [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public virtual int parentId
    {
      get
        {
	      if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("parentId",    AxHost.ActiveXInvokeKind.PropertyGet); 
          return ocx.parentId;
        }
      set
        {
          if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("parentId",    AxHost.ActiveXInvokeKind.PropertySet); 
          ocx.parentId = value;
        }
    }


    /// <summary>
    /// Boolean property with dispatch id 9; setting it only writes to the control and raises no
    /// event from this wrapper.
    /// </summary>
    [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    [System.Runtime.InteropServices.DispId(9)]
    public virtual bool blockOrder
    {
      get
        {
	      if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("blockOrder",    AxHost.ActiveXInvokeKind.PropertyGet); 
          return ocx.blockOrder;
        }
      set
        {
          if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("blockOrder",    AxHost.ActiveXInvokeKind.PropertySet); 
          ocx.blockOrder = value;
        }
    }


    /// <summary>
    /// Dispatch id 10; same forwarding as the other boolean properties.
    /// </summary>
    [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    [System.Runtime.InteropServices.DispId(10)]
    public virtual bool sweepToFill
    {
      get
        {
	      if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("sweepToFill",    AxHost.ActiveXInvokeKind.PropertyGet); 
          return ocx.sweepToFill;
        }
      set
        {
          if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("sweepToFill",    AxHost.ActiveXInvokeKind.PropertySet); 
          ocx.sweepToFill = value;
        }
    }

    /// <summary>
    /// Integer with dispatch id 11. Zero or negative values are not rejected here.
    /// </summary>
    [System.Runtime.InteropServices.DispId(11)]
    [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public virtual int displaySize
    {
      get
        {
	      if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("displaySize",    AxHost.ActiveXInvokeKind.PropertyGet); 
          return ocx.displaySize;
        }
      set
        {
          if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("displaySize",    AxHost.ActiveXInvokeKind.PropertySet); 
          ocx.displaySize = value;
        }
    }

    /// <summary>
    /// Dispatch id 12; integer forwarded as given.
    /// </summary>
    [System.Runtime.InteropServices.DispId(12)]
    [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public virtual int triggerMethod
    {
      get
        {
	      if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("triggerMethod",    AxHost.ActiveXInvokeKind.PropertyGet); 
          return ocx.triggerMethod;
        }
      set
        {
          if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("triggerMethod",    AxHost.ActiveXInvokeKind.PropertySet); 
          ocx.triggerMethod = value;
        }
    }

    /// <summary>
    /// Boolean with dispatch id 13; reading it before the control is attached throws instead of
    /// returning false.
    /// </summary>
    [System.Runtime.InteropServices.DispId(13)]
    [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public virtual bool ignoreRth
    {
      get
        {
	      if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("ignoreRth",    AxHost.ActiveXInvokeKind.PropertyGet); 
          return ocx.ignoreRth;
        }
      set
        {
          if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("ignoreRth",    AxHost.ActiveXInvokeKind.PropertySet); 
          ocx.ignoreRth = value;
        }
    }

    /// <summary>
    /// Dispatch id 14. The name is the control's own property; it does not change this wrapper's
    /// Visible state.
    /// </summary>
    [System.Runtime.InteropServices.DispId(14)]
    [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public virtual bool hidden
    {
      get
        {
	      if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("hidden",    AxHost.ActiveXInvokeKind.PropertyGet); 
          return ocx.hidden;
        }
      set
        {
          if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("hidden",    AxHost.ActiveXInvokeKind.PropertySet); 
          ocx.hidden = value;
        }
    }


    /// <summary>
    /// String with dispatch id 15, forwarded unchanged.
    /// </summary>
    [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    [System.Runtime.InteropServices.DispId(15)]
    public virtual string sharesAllocation
    {
      get
        {
	      if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("sharesAllocation",    AxHost.ActiveXInvokeKind.PropertyGet); 
          return ocx.sharesAllocation;
        }
      set
        {
          if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("sharesAllocation",    AxHost.ActiveXInvokeKind.PropertySet); 
          ocx.sharesAllocation = value;
        }
    }


    /// <summary>
    /// Integer with dispatch id 16. It and the string properties with ids 17 to 22 that follow are
    /// stored only in the control, since the wrapper keeps no copies.
    /// </summary>
    [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    [System.Runtime.InteropServices.DispId(16)]
    public virtual int clientIdFilter
    {
      get
        {
	      if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("clientIdFilter",    AxHost.ActiveXInvokeKind.PropertyGet); 
          return ocx.clientIdFilter;
        }
      set
        {
          if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("clientIdFilter",    AxHost.ActiveXInvokeKind.PropertySet); 
          ocx.clientIdFilter = value;
        }
    }


    /// <summary>
    /// Dispatch id 17; string passed through in both directions.
    /// </summary>
    [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    [System.Runtime.InteropServices.DispId(17)]
    public virtual string acctCodeFilter
    {
      get
        {
	      if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("acctCodeFilter",    AxHost.ActiveXInvokeKind.PropertyGet); 
          return ocx.acctCodeFilter;
        }
      set
        {
          if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("acctCodeFilter",    AxHost.ActiveXInvokeKind.PropertySet); 
          ocx.acctCodeFilter = value;
        }
    }

    /// <summary>
    /// Dispatch id 18. Whatever text format the control expects is not checked here.
    /// </summary>
    [System.Runtime.InteropServices.DispId(18)]
    [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public virtual string timeFilter
    {
      get
        {
	      if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("timeFilter",    AxHost.ActiveXInvokeKind.PropertyGet); 
          return ocx.timeFilter;
        }
      set
        {
          if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("timeFilter",    AxHost.ActiveXInvokeKind.PropertySet); 
          ocx.timeFilter = value;
        }
    }

    /// <summary>
    /// Dispatch id 19; string forwarded unchanged.
    /// </summary>
    [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    [System.Runtime.InteropServices.DispId(19)]
    public virtual string symbolFilter
    {
      get
        {
	      if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("symbolFilter",    AxHost.ActiveXInvokeKind.PropertyGet); 
          return ocx.symbolFilter;
        }
      set
        {
          if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("symbolFilter",    AxHost.ActiveXInvokeKind.PropertySet); 
          ocx.symbolFilter = value;
        }
    }

    /// <summary>
    /// Dispatch id 20; string forwarded unchanged.
    /// </summary>
    [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    [System.Runtime.InteropServices.DispId(20)]
    public virtual string secTypeFilter
    {
      get
        {
	      if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("secTypeFilter",    AxHost.ActiveXInvokeKind.PropertyGet); 
          return ocx.secTypeFilter;
        }
      set
        {
          if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("secTypeFilter",    AxHost.ActiveXInvokeKind.PropertySet); 
          ocx.secTypeFilter = value;
        }
    }

    /// <summary>
    /// Dispatch id 21; string forwarded unchanged.
    /// </summary>
    [System.Runtime.InteropServices.DispId(21)]
    [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public virtual string exchangeFilter
    {
      get
        {
	      if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("exchangeFilter",    AxHost.ActiveXInvokeKind.PropertyGet); 
          return ocx.exchangeFilter;
        }
      set
        {
          if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("exchangeFilter",    AxHost.ActiveXInvokeKind.PropertySet); 
          ocx.exchangeFilter = value;
        }
    }

    /// <summary>
    /// Dispatch id 22, the last property before the doubles and mixed types that follow.
    /// </summary>
    [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    [System.Runtime.InteropServices.DispId(22)]
    public virtual string sideFilter
    {
      get
        {
	      if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("sideFilter",    AxHost.ActiveXInvokeKind.PropertyGet); 
          return ocx.sideFilter;
        }
      set
        {
          if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("sideFilter",    AxHost.ActiveXInvokeKind.PropertySet); 
          ocx.sideFilter = value;
        }
    }


    /// <summary>
    /// Double property with dispatch id 23. Values such as NaN, infinity or negatives are not
    /// filtered and reach the control as given.
    /// </summary>
    [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    [System.Runtime.InteropServices.DispId(23)]
    public virtual double discretionaryAmt
    {
      get
        {
	      if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("discretionaryAmt",    AxHost.ActiveXInvokeKind.PropertyGet); 
          return ocx.discretionaryAmt;
        }
      set
        {
          if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("discretionaryAmt",    AxHost.ActiveXInvokeKind.PropertySet); 
          ocx.discretionaryAmt = value;
        }
    }

    /// <summary>
    /// Integer with dispatch id 24, forwarded unchecked.
    /// </summary>
    [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    [System.Runtime.InteropServices.DispId(24)]
    public virtual int shortSaleSlot
    {
      get
        {
	      if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("shortSaleSlot",    AxHost.ActiveXInvokeKind.PropertyGet); 
          return ocx.shortSaleSlot;
        }
      set
        {
          if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("shortSaleSlot",    AxHost.ActiveXInvokeKind.PropertySet); 
          ocx.shortSaleSlot = value;
        }
    }

    /// <summary>
    /// String with dispatch id 25.
    /// </summary>
    [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    [System.Runtime.InteropServices.DispId(25)]
    public virtual string designatedLocation
    {
      get
        {
	      if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("designatedLocation",    AxHost.ActiveXInvokeKind.PropertyGet); 
          return ocx.designatedLocation;
        }
      set
        {
          if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("designatedLocation",    AxHost.ActiveXInvokeKind.PropertySet); 
          ocx.designatedLocation = value;
        }
    }

    /// <summary>
    /// Integer with dispatch id 26; unrelated in this wrapper to the oca string property, since
    /// each is forwarded on its own.
    /// </summary>
    [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    [System.Runtime.InteropServices.DispId(26)]
    public virtual int ocaType
    {
      get
        {
	      if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("ocaType",    AxHost.ActiveXInvokeKind.PropertyGet); 
          return ocx.ocaType;
        }
      set
        {
          if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("ocaType",    AxHost.ActiveXInvokeKind.PropertySet); 
          ocx.ocaType = value;
        }
    }


    /// <summary>
    /// Boolean with dispatch id 27.
    /// </summary>
    [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    [System.Runtime.InteropServices.DispId(27)]
    public virtual bool rthOnly
    {
      get
        {
	      if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("rthOnly",    AxHost.ActiveXInvokeKind.PropertyGet); 
          return ocx.rthOnly;
        }
      set
        {
          if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("rthOnly",    AxHost.ActiveXInvokeKind.PropertySet); 
          ocx.rthOnly = value;
        }
    }

    /// <summary>
    /// String with dispatch id 28, forwarded unchanged.
    /// </summary>
    [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    [System.Runtime.InteropServices.DispId(28)]
    public virtual string rule80A
    {
      get
        {
	      if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("rule80A",    AxHost.ActiveXInvokeKind.PropertyGet); 
          return ocx.rule80A;
        }
      set
        {
          if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("rule80A",    AxHost.ActiveXInvokeKind.PropertySet); 
          ocx.rule80A = value;
        }
    }


    /// <summary>
    /// String with dispatch id 29.
    /// </summary>
    [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    [System.Runtime.InteropServices.DispId(29)]
    public virtual string settlingFirm
    {
      get
        {
	      if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("settlingFirm",    AxHost.ActiveXInvokeKind.PropertyGet); 
          return ocx.settlingFirm;
        }
      set
        {
          if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("settlingFirm",    AxHost.ActiveXInvokeKind.PropertySet); 
          ocx.settlingFirm = value;
        }
    }

    /// <summary>
    /// Boolean with dispatch id 30.
    /// </summary>
    [System.Runtime.InteropServices.DispId(30)]
    [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public virtual bool allOrNone
    {
      get
        {
	      if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("allOrNone",    AxHost.ActiveXInvokeKind.PropertyGet); 
          return ocx.allOrNone;
        }
      set
        {
          if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("allOrNone",    AxHost.ActiveXInvokeKind.PropertySet); 
          ocx.allOrNone = value;
        }
    }

    /// <summary>
    /// Integer with dispatch id 31; zero and negatives pass through.
    /// </summary>
    [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    [System.Runtime.InteropServices.DispId(31)]
    public virtual int minQty
    {
      get
        {
	      if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("minQty",    AxHost.ActiveXInvokeKind.PropertyGet); 
          return ocx.minQty;
        }
      set
        {
          if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("minQty",    AxHost.ActiveXInvokeKind.PropertySet); 
          ocx.minQty = value;
        }
    }


    /// <summary>
    /// Double with dispatch id 32; no range check is made here.
    /// </summary>
    [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    [System.Runtime.InteropServices.DispId(32)]
    public virtual double percentOffset
    {
      get
        {
	      if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("percentOffset",    AxHost.ActiveXInvokeKind.PropertyGet); 
          return ocx.percentOffset;
        }
      set
        {
          if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("percentOffset",    AxHost.ActiveXInvokeKind.PropertySet); 
          ocx.percentOffset = value;
        }
    }

    /// <summary>
    /// Boolean with dispatch id 33.
    /// </summary>
    [System.Runtime.InteropServices.DispId(33)]
    [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public virtual bool eTradeOnly
    {
      get
        {
	      if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("eTradeOnly",    AxHost.ActiveXInvokeKind.PropertyGet); 
          return ocx.eTradeOnly;
        }
      set
        {
          if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("eTradeOnly",    AxHost.ActiveXInvokeKind.PropertySet); 
          ocx.eTradeOnly = value;
        }
    }

    /// <summary>
    /// Boolean with dispatch id 34.
    /// </summary>
    [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    [System.Runtime.InteropServices.DispId(34)]
    public virtual bool firmQuoteOnly
    {
      get
        {
	      if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("firmQuoteOnly",    AxHost.ActiveXInvokeKind.PropertyGet); 
          return ocx.firmQuoteOnly;
        }
      set
        {
          if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("firmQuoteOnly",    AxHost.ActiveXInvokeKind.PropertySet); 
          ocx.firmQuoteOnly = value;
        }
    }

    /// <summary>
    /// Double with dispatch id 35.
    /// </summary>
    [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    [System.Runtime.InteropServices.DispId(35)]
    public virtual double nbboPriceCap
    {
      get
        {
	      if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("nbboPriceCap",    AxHost.ActiveXInvokeKind.PropertyGet); 
          return ocx.nbboPriceCap;
        }
      set
        {
          if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("nbboPriceCap",    AxHost.ActiveXInvokeKind.PropertySet); 
          ocx.nbboPriceCap = value;
        }
    }


    /// <summary>
    /// Integer with dispatch id 36, forwarded as given.
    /// </summary>
    [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    [System.Runtime.InteropServices.DispId(36)]
    public virtual int auctionStrategy
    {
      get
        {
	      if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("auctionStrategy",    AxHost.ActiveXInvokeKind.PropertyGet); 
          return ocx.auctionStrategy;
        }
      set
        {
          if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("auctionStrategy",    AxHost.ActiveXInvokeKind.PropertySet); 
          ocx.auctionStrategy = value;
        }
    }

    /// <summary>
    /// Double with dispatch id 37.
    /// </summary>
    [System.Runtime.InteropServices.DispId(37)]
    [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public virtual double startingPrice
    {
      get
        {
	      if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("startingPrice",    AxHost.ActiveXInvokeKind.PropertyGet); 
          return ocx.startingPrice;
        }
      set
        {
          if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("startingPrice",    AxHost.ActiveXInvokeKind.PropertySet); 
          ocx.startingPrice = value;
        }
    }


    /// <summary>
    /// Double with dispatch id 38.
    /// </summary>
    [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    [System.Runtime.InteropServices.DispId(38)]
    public virtual double stockRefPrice
    {
      get
        {
	      if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("stockRefPrice",    AxHost.ActiveXInvokeKind.PropertyGet); 
          return ocx.stockRefPrice;
        }
      set
        {
          if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("stockRefPrice",    AxHost.ActiveXInvokeKind.PropertySet); 
          ocx.stockRefPrice = value;
        }
    }

    /// <summary>
    /// Double with dispatch id 39.
    /// </summary>
    [System.Runtime.InteropServices.DispId(39)]
    [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public virtual double delta
    {
      get
        {
	      if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("delta",    AxHost.ActiveXInvokeKind.PropertyGet); 
          return ocx.delta;
        }
      set
        {
          if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("delta",    AxHost.ActiveXInvokeKind.PropertySet); 
          ocx.delta = value;
        }
    }

    /// <summary>
    /// Double with dispatch id 40. The wrapper does not compare it with stockRangeUpper; any
    /// ordering between the two is left to the control.
    /// </summary>
    [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    [System.Runtime.InteropServices.DispId(40)]
    public virtual double stockRangeLower
    {
      get
        {
	      if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("stockRangeLower",    AxHost.ActiveXInvokeKind.PropertyGet); 
          return ocx.stockRangeLower;
        }
      set
        {
          if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("stockRangeLower",    AxHost.ActiveXInvokeKind.PropertySet); 
          ocx.stockRangeLower = value;
        }
    }

    /// <summary>
    /// Double with dispatch id 41, the upper partner of the previous property.
    /// </summary>
    [System.Runtime.InteropServices.DispId(41)]
    [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public virtual double stockRangeUpper
    {
      get
        {
	      if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("stockRangeUpper",    AxHost.ActiveXInvokeKind.PropertyGet); 
          return ocx.stockRangeUpper;
        }
      set
        {
          if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("stockRangeUpper",    AxHost.ActiveXInvokeKind.PropertySet); 
          ocx.stockRangeUpper = value;
        }
    }


    /// <summary>
    /// String with dispatch id 42. The wrapper exposes a setter as well as a getter; whether the
    /// control accepts a write is up to the control.
    /// </summary>
    [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    [System.Runtime.InteropServices.DispId(42)]
    public virtual string TwsConnectionTime
    {
      get
        {
	      if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("TwsConnectionTime",    AxHost.ActiveXInvokeKind.PropertyGet); 
          return ocx.TwsConnectionTime;
        }
      set
        {
          if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("TwsConnectionTime",    AxHost.ActiveXInvokeKind.PropertySet); 
          ocx.TwsConnectionTime = value;
        }
    }


    /// <summary>
    /// Integer with dispatch id 43, likewise exposed with both get and set.
    /// </summary>
    [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    [System.Runtime.InteropServices.DispId(43)]
    public virtual int serverVersion
    {
      get
        {
	      if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("serverVersion",    AxHost.ActiveXInvokeKind.PropertyGet); 
          return ocx.serverVersion;
        }
      set
        {
          if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("serverVersion",    AxHost.ActiveXInvokeKind.PropertySet); 
          ocx.serverVersion = value;
        }
    }

    /// <summary>
    /// Boolean with dispatch id 44, the highest id in this class.
    /// </summary>
    [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    [System.Runtime.InteropServices.DispId(44)]
    public virtual bool overridePercentageConstraints
    {
      get
        {
	      if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("overridePercentageConstraints",    AxHost.ActiveXInvokeKind.PropertyGet); 
          return ocx.overridePercentageConstraints;
        }
      set
        {
          if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("overridePercentageConstraints",    AxHost.ActiveXInvokeKind.PropertySet); 
          ocx.overridePercentageConstraints = value;
        }
    }


    /// <summary>
    /// Creates the sink first and then connects it to ocx for the _DTwsEvents interface, so events
    /// reach this wrapper only after both steps succeed. Any exception is swallowed: properties and
    /// methods still work, but no connection exists and the public events are not fed.
    /// </summary>
    override protected void CreateSink() 
    {
      try 
      {
        eventMulticaster = new AxTwsEventMulticaster(this);
        // This step uses the object that AttachInterfaces stored, so it depends on that call
        // having already run.
        cookie = new AxHost.ConnectionPointCookie(ocx, eventMulticaster, typeof(TWSLib._DTwsEvents));
      } 
      catch(Exception) 
      {
      }
    }

    /// <summary>
    /// Ends the connection made in CreateSink. If CreateSink failed, cookie is null and the
    /// resulting exception is swallowed here, so teardown continues.
    /// </summary>
    override protected void DetachSink() 
    {
      try 
      {
        cookie.Disconnect();
      } 
      catch(Exception) 
      {
      }
    }

    /// <summary>
    /// Fetches the underlying object from AxHost and casts it to the typed interface. If the cast
    /// throws, the catch leaves ocx unchanged, which is null on first use, and every later member
    /// access throws InvalidActiveXStateException.
    /// </summary>
    override protected void AttachInterfaces() 
    {
      try 
      {
        ocx = (TWSLib._DTws) GetOcx();
      } 
      catch(Exception) 
      {
      }
    }


    /// <summary>
    /// Public events, fired only through the RaiseOn methods at the end. Each delegate type carries
    /// that event's own arguments, and tickPrice is the designer's default event.
    /// </summary>
    public event _DTwsEvents_tickPriceEventHandler tickPrice;
    public event _DTwsEvents_tickSizeEventHandler tickSize;
    /// <summary>
    /// Unlike the others, this event uses the plain EventHandler, so handlers receive an EventArgs
    /// with no payload.
    /// </summary>
    public event System.EventHandler connectionClosed;
    /// <summary>
    /// The four numbered open-order events each have their own delegate and argument type and their
    /// own raise method. A handler attached to one does not receive the others.
    /// </summary>
    public event _DTwsEvents_openOrder1EventHandler openOrder1;
    public event _DTwsEvents_openOrder2EventHandler openOrder2;
    public event _DTwsEvents_updateAccountTimeEventHandler updateAccountTime;
    public event _DTwsEvents_updateAccountValueEventHandler updateAccountValue;
    /// <summary>
    /// Declared like the rest; nothing in this class orders it relative to other events, since each
    /// fires only when its raise method is called.
    /// </summary>
    public event _DTwsEvents_nextValidIdEventHandler nextValidId;
    public event _DTwsEvents_permIdEventHandler permId;
    public event _DTwsEvents_errMsgEventHandler errMsg;
    public event _DTwsEvents_updatePortfolioEventHandler updatePortfolio;
    public event _DTwsEvents_orderStatusEventHandler orderStatus;
    public event _DTwsEvents_contractDetailsEventHandler contractDetails;
    public event _DTwsEvents_execDetailsEventHandler execDetails;
    public event _DTwsEvents_updateMktDepthEventHandler updateMktDepth;
    public event _DTwsEvents_updateMktDepthL2EventHandler updateMktDepthL2;
    public event _DTwsEvents_updateNewsBulletinEventHandler updateNewsBulletin;
    public event _DTwsEvents_managedAccountsEventHandler managedAccounts;
    public event _DTwsEvents_openOrder3EventHandler openOrder3;
    public event _DTwsEvents_receiveFAEventHandler receiveFA;
    public event _DTwsEvents_historicalDataEventHandler historicalData;
    public event _DTwsEvents_openOrder4EventHandler openOrder4;
    public event _DTwsEvents_bondContractDetailsEventHandler bondContractDetails;
    public event _DTwsEvents_scannerParametersEventHandler scannerParameters;
    /// <summary>
    /// Last of the events, matching RaiseOnscannerData at the bottom of the class.
    /// </summary>
    public event _DTwsEvents_scannerDataEventHandler scannerData;

    /// <summary>
    /// Like every method here, it returns void after the guard. Any outcome from the control
    /// reaches the caller only through the events above, or as an exception thrown by the COM call
    /// itself.
    /// </summary>
    public virtual void cancelMktData(int id)
    {
      if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("cancelMktData",    AxHost.ActiveXInvokeKind.MethodInvoke); 
      ocx.cancelMktData(id);
    }

    /// <summary>
    /// The id is forwarded untouched; this wrapper keeps no record of ids issued earlier.
    /// </summary>
    public virtual void cancelOrder(int id)
    {
      if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("cancelOrder",    AxHost.ActiveXInvokeKind.MethodInvoke); 
      ocx.cancelOrder(id);
    }

    /// <summary>
    /// Forwards twenty-one arguments positionally in declaration order, so reordering parameters
    /// here without the same change in the call below would put values in the wrong slots. The
    /// parameter name curency must stay as it is, because callers using named arguments depend on
    /// it.
    /// </summary>
    public virtual void placeOrder(int id, string action, int quantity, string symbol, string secType, string expiry, double strike, string right, string multiplier, string exchange, string primaryExchange, string curency, string orderType, double price, double auxPrice, string goodAfterTime, string group, string faMethod, string faPercentage, string faProfile, string goodTillDate)
    {
      if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("placeOrder",    AxHost.ActiveXInvokeKind.MethodInvoke); 
      ocx.placeOrder(id, action, quantity, symbol, secType, expiry, strike, right, multiplier, exchange, primaryExchange, curency, orderType, price, auxPrice, goodAfterTime, group, faMethod, faPercentage, faProfile, goodTillDate);
    }

    /// <summary>
    /// Takes no arguments; whatever state the control keeps is changed there, not in this wrapper.
    /// </summary>
    public virtual void disconnect()
    {
      if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("disconnect",    AxHost.ActiveXInvokeKind.MethodInvoke); 
      ocx.disconnect();
    }

    /// <summary>
    /// Host, port and clientId pass through untouched. The wrapper opens no connection itself and
    /// raises no event on return.
    /// </summary>
    public virtual void connect(string host, int port, int clientId)
    {
      if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("connect",    AxHost.ActiveXInvokeKind.MethodInvoke); 
      ocx.connect(host, port, clientId);
    }

    /// <summary>
    /// Identifies the instrument by symbol, expiry, strike, right and multiplier. reqMktData2 below
    /// takes a localSymbol instead, and both take the id as their first argument.
    /// </summary>
    public virtual void reqMktData(int id, string symbol, string secType, string expiry, double strike, string right, string multiplier, string exchange, string primaryExchange, string curency)
    {
      if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("reqMktData",    AxHost.ActiveXInvokeKind.MethodInvoke); 
      ocx.reqMktData(id, symbol, secType, expiry, strike, right, multiplier, exchange, primaryExchange, curency);
    }

    /// <summary>
    /// Parameterless request; compare reqAllOpenOrders and reqAutoOpenOrders further down, which
    /// are separate calls on the control.
    /// </summary>
    public virtual void reqOpenOrders()
    {
      if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("reqOpenOrders",    AxHost.ActiveXInvokeKind.MethodInvoke); 
      ocx.reqOpenOrders();
    }

    /// <summary>
    /// The subscribe flag and acctCode are forwarded together in one call; an empty or null
    /// acctCode is not replaced.
    /// </summary>
    public virtual void reqAccountUpdates(bool subscribe, string acctCode)
    {
      if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("reqAccountUpdates",    AxHost.ActiveXInvokeKind.MethodInvoke); 
      ocx.reqAccountUpdates(subscribe, acctCode);
    }

    /// <summary>
    /// Takes no filter arguments; none of the filter properties is read by this wrapper before the
    /// call.
    /// </summary>
    public virtual void reqExecutions()
    {
      if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("reqExecutions",    AxHost.ActiveXInvokeKind.MethodInvoke); 
      ocx.reqExecutions();
    }

    /// <summary>
    /// numIds is forwarded unchecked, so zero or negative counts reach the control as given.
    /// </summary>
    public virtual void reqIds(int numIds)
    {
      if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("reqIds",    AxHost.ActiveXInvokeKind.MethodInvoke); 
      ocx.reqIds(numIds);
    }

    /// <summary>
    /// Shorter form of reqMktData, with six arguments: localSymbol stands in for the five
    /// instrument fields of the longer form.
    /// </summary>
    public virtual void reqMktData2(int id, string localSymbol, string secType, string exchange, string primaryExchange, string curency)
    {
      if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("reqMktData2",    AxHost.ActiveXInvokeKind.MethodInvoke); 
      ocx.reqMktData2(id, localSymbol, secType, exchange, primaryExchange, curency);
    }

    /// <summary>
    /// Seventeen arguments in the order the interface declares. The limit price parameter is named
    /// lmtPrice here but price in placeOrder, which matters to callers using named arguments.
    /// </summary>
    public virtual void placeOrder2(int id, string action, int quantity, string localSymbol, string secType, string exchange, string primaryExchange, string curency, string orderType, double lmtPrice, double auxPrice, string goodAfterTime, string group, string faMethod, string faPercentage, string faProfile, string goodTillDate)
    {
      if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("placeOrder2",    AxHost.ActiveXInvokeKind.MethodInvoke); 
      ocx.placeOrder2(id, action, quantity, localSymbol, secType, exchange, primaryExchange, curency, orderType, lmtPrice, auxPrice, goodAfterTime, group, faMethod, faPercentage, faProfile, goodTillDate);
    }

    /// <summary>
    /// Takes no request id, unlike reqMktData and reqMktDepth, so replies cannot be matched by an
    /// id passed here.
    /// </summary>
    public virtual void reqContractDetails(string symbol, string secType, string expiry, double strike, string right, string multiplier, string exchange, string curency)
    {
      if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("reqContractDetails",    AxHost.ActiveXInvokeKind.MethodInvoke); 
      ocx.reqContractDetails(symbol, secType, expiry, strike, right, multiplier, exchange, curency);
    }

    /// <summary>
    /// Four-argument form keyed by localSymbol, parallel to reqMktData2 and reqMktDepth2.
    /// </summary>
    public virtual void reqContractDetails2(string localSymbol, string secType, string exchange, string curency)
    {
      if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("reqContractDetails2",    AxHost.ActiveXInvokeKind.MethodInvoke); 
      ocx.reqContractDetails2(localSymbol, secType, exchange, curency);
    }

    /// <summary>
    /// numRows comes last. Unlike reqMktData there is no primaryExchange argument.
    /// </summary>
    public virtual void reqMktDepth(int id, string symbol, string secType, string expiry, double strike, string right, string multiplier, string exchange, string curency, int numRows)
    {
      if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("reqMktDepth",    AxHost.ActiveXInvokeKind.MethodInvoke); 
      ocx.reqMktDepth(id, symbol, secType, expiry, strike, right, multiplier, exchange, curency, numRows);
    }

    /// <summary>
    /// Short form of reqMktDepth, with localSymbol and numRows.
    /// </summary>
    public virtual void reqMktDepth2(int id, string localSymbol, string secType, string exchange, string curency, int numRows)
    {
      if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("reqMktDepth2",    AxHost.ActiveXInvokeKind.MethodInvoke); 
      ocx.reqMktDepth2(id, localSymbol, secType, exchange, curency, numRows);
    }

    /// <summary>
    /// Forwards the id given; the wrapper does not check that a depth request with that id was
    /// made.
    /// </summary>
    public virtual void cancelMktDepth(int id)
    {
      if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("cancelMktDepth",    AxHost.ActiveXInvokeKind.MethodInvoke); 
      ocx.cancelMktDepth(id);
    }

    /// <summary>
    /// Inside this method, openClose names the int parameter, not the string property of the same
    /// name on this class.
    /// </summary>
    public virtual void addComboLeg(int conid, string action, int ratio, string exchange, int openClose)
    {
      if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("addComboLeg",    AxHost.ActiveXInvokeKind.MethodInvoke); 
      ocx.addComboLeg(conid, action, ratio, exchange, openClose);
    }

    /// <summary>
    /// Parameterless call to the control; the wrapper holds no list of legs of its own.
    /// </summary>
    public virtual void clearComboLegs()
    {
      if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("clearComboLegs",    AxHost.ActiveXInvokeKind.MethodInvoke); 
      ocx.clearComboLegs();
    }

    /// <summary>
    /// Parameterless counterpart to reqNewsBulletins below.
    /// </summary>
    public virtual void cancelNewsBulletins()
    {
      if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("cancelNewsBulletins",    AxHost.ActiveXInvokeKind.MethodInvoke); 
      ocx.cancelNewsBulletins();
    }

    /// <summary>
    /// The flag is forwarded as given.
    /// </summary>
    public virtual void reqNewsBulletins(bool allDaysMsgs)
    {
      if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("reqNewsBulletins",    AxHost.ActiveXInvokeKind.MethodInvoke); 
      ocx.reqNewsBulletins(allDaysMsgs);
    }

    /// <summary>
    /// logLevel is forwarded without any range check.
    /// </summary>
    public virtual void setServerLogLevel(int logLevel)
    {
      if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("setServerLogLevel",    AxHost.ActiveXInvokeKind.MethodInvoke); 
      ocx.setServerLogLevel(logLevel);
    }

    /// <summary>
    /// The boolean is forwarded unchanged; no event subscription is changed in this wrapper.
    /// </summary>
    public virtual void reqAutoOpenOrders(bool bAutoBind)
    {
      if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("reqAutoOpenOrders",    AxHost.ActiveXInvokeKind.MethodInvoke); 
      ocx.reqAutoOpenOrders(bAutoBind);
    }

    /// <summary>
    /// Parameterless request, separate from reqOpenOrders above.
    /// </summary>
    public virtual void reqAllOpenOrders()
    {
      if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("reqAllOpenOrders",    AxHost.ActiveXInvokeKind.MethodInvoke); 
      ocx.reqAllOpenOrders();
    }

    /// <summary>
    /// Takes no arguments, and nothing is returned from the call itself.
    /// </summary>
    public virtual void reqManagedAccts()
    {
      if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("reqManagedAccts",    AxHost.ActiveXInvokeKind.MethodInvoke); 
      ocx.reqManagedAccts();
    }

    /// <summary>
    /// faDataType is an int, and it is the same parameter name used by replaceFA below.
    /// </summary>
    public virtual void requestFA(int faDataType)
    {
      if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("requestFA",    AxHost.ActiveXInvokeKind.MethodInvoke); 
      ocx.requestFA(faDataType);
    }

    /// <summary>
    /// The cxml string is passed as is; this wrapper does not parse or validate it.
    /// </summary>
    public virtual void replaceFA(int faDataType, string cxml)
    {
      if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("replaceFA",    AxHost.ActiveXInvokeKind.MethodInvoke); 
      ocx.replaceFA(faDataType, cxml);
    }

    /// <summary>
    /// Fifteen arguments. barSizeSetting, useRTH and formatDate are ints, not enums or bools, so
    /// callers pass numeric values, while the end time and duration are strings.
    /// </summary>
    public virtual void reqHistoricalData(int id, string symbol, string secType, string expiry, double strike, string right, string multiplier, string exchange, string curency, string endDateTime, string durationStr, int barSizeSetting, string whatToShow, int useRTH, int formatDate)
    {
      if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("reqHistoricalData",    AxHost.ActiveXInvokeKind.MethodInvoke); 
      ocx.reqHistoricalData(id, symbol, secType, expiry, strike, right, multiplier, exchange, curency, endDateTime, durationStr, barSizeSetting, whatToShow, useRTH, formatDate);
    }

    /// <summary>
    /// The @ prefix lets the C# keyword override serve as a parameter name; callers using named
    /// arguments still write override.
    /// </summary>
    public virtual void exerciseOptions(int id, string symbol, string secType, string expiry, double strike, string right, string multiplier, string exchange, string curency, int exerciseAction, int exerciseQuantity, int @override)
    {
      if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("exerciseOptions",    AxHost.ActiveXInvokeKind.MethodInvoke); 
      ocx.exerciseOptions(id, symbol, secType, expiry, strike, right, multiplier, exchange, curency, exerciseAction, exerciseQuantity, @override);
    }

    /// <summary>
    /// Parameterless request with no id.
    /// </summary>
    public virtual void reqScannerParameters()
    {
      if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("reqScannerParameters",    AxHost.ActiveXInvokeKind.MethodInvoke); 
      ocx.reqScannerParameters();
    }

    /// <summary>
    /// Nineteen arguments forwarded in order. The rating and maturity bounds are strings and
    /// excludeConvertible is an int, and none of them is checked here.
    /// </summary>
    public virtual void reqScannerSubscription(int tickerId, int numberOfRows, string instrument, string locationCode, string scanCode, double abovePrice, double belowPrice, int aboveVolume, double marketCapAbove, double marketCapBelow, string moodyRatingAbove, string moodyRatingBelow, string spRatingAbove, string spRatingBelow, string maturityDateAbove, string maturityDateBelow, double couponRateAbove, double couponRateBelow, int excludeConvertible)
    {
      if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("reqScannerSubscription",    AxHost.ActiveXInvokeKind.MethodInvoke); 
      ocx.reqScannerSubscription(tickerId, numberOfRows, instrument, locationCode, scanCode, abovePrice, belowPrice, aboveVolume, marketCapAbove, marketCapBelow, moodyRatingAbove, moodyRatingBelow, spRatingAbove, spRatingBelow, maturityDateAbove, maturityDateBelow, couponRateAbove, couponRateBelow, excludeConvertible);
    }

    /// <summary>
    /// Forwards the tickerId given, with no check on it here.
    /// </summary>
    public virtual void cancelHistoricalData(int tickerId)
    {
      if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("cancelHistoricalData",    AxHost.ActiveXInvokeKind.MethodInvoke); 
      ocx.cancelHistoricalData(tickerId);
    }

    /// <summary>
    /// Forwards the tickerId used for the scanner request, with the same guard as the other cancel
    /// calls.
    /// </summary>
    public virtual void cancelScannerSubscription(int tickerId)
    {
      if (ocx == null)
    		throw new AxHost.InvalidActiveXStateException("cancelScannerSubscription",    AxHost.ActiveXInvokeKind.MethodInvoke); 
      ocx.cancelScannerSubscription(tickerId);
    }


  
    #region Backing Event Wrappers
    /// <summary>
    /// Internal, so only code in this assembly can fire the event. The null check skips the call
    /// when nobody has subscribed, since calling a null delegate would throw. Handlers receive the
    /// sender passed in, which need not be this control.
    /// </summary>
    internal void RaiseOntickPrice(object sender, AxTWSLib._DTwsEvents_tickPriceEvent e) 
    {
       if (tickPrice != null)
        tickPrice(sender, e);
    }
    /// <summary>
    /// Subscribers run one after another, in the order they subscribed, on the calling thread. If
    /// one throws, later handlers are skipped and the exception returns to whoever called this
    /// method.
    /// </summary>
    internal void RaiseOntickSize(object sender, AxTWSLib._DTwsEvents_tickSizeEvent e) 
    {
       if (tickSize != null)
        tickSize(sender, e);
    }
    /// <summary>
    /// Passes the given EventArgs through; this event carries no data of its own.
    /// </summary>
    internal void RaiseOnconnectionClosed(object sender, System.EventArgs e) 
    {
       if (connectionClosed != null)
        connectionClosed(sender, e);
    }
    /// <summary>
    /// Same pattern as above, and the arguments object is handed on without copying.
    /// </summary>
    internal void RaiseOnopenOrder1(object sender, AxTWSLib._DTwsEvents_openOrder1Event e) 
    {
       if (openOrder1 != null)
        openOrder1(sender, e);
    }
    /// <summary>
    /// Raised independently of openOrder1; a handler must be attached to each one it wants.
    /// </summary>
    internal void RaiseOnopenOrder2(object sender, AxTWSLib._DTwsEvents_openOrder2Event e) 
    {
       if (openOrder2 != null)
        openOrder2(sender, e);
    }
    /// <summary>
    /// Forwards the arguments unchanged to the subscribers, if any.
    /// </summary>
    internal void RaiseOnupdateAccountTime(object sender, AxTWSLib._DTwsEvents_updateAccountTimeEvent e) 
    {
       if (updateAccountTime != null)
        updateAccountTime(sender, e);
    }
    /// <summary>
    /// Every handler receives the same arguments instance, so a change one handler makes to it is
    /// seen by the next.
    /// </summary>
    internal void RaiseOnupdateAccountValue(object sender, AxTWSLib._DTwsEvents_updateAccountValueEvent e) 
    {
       if (updateAccountValue != null)
        updateAccountValue(sender, e);
    }
    /// <summary>
    /// Does nothing when no handler is attached, and the wrapper does not remember the value for
    /// later.
    /// </summary>
    internal void RaiseOnnextValidId(object sender, AxTWSLib._DTwsEvents_nextValidIdEvent e) 
    {
       if (nextValidId != null)
        nextValidId(sender, e);
    }
    /// <summary>
    /// Forwards sender and arguments as given.
    /// </summary>
    internal void RaiseOnpermId(object sender, AxTWSLib._DTwsEvents_permIdEvent e) 
    {
       if (permId != null)
        permId(sender, e);
    }
    /// <summary>
    /// The only error path shown here besides exceptions. If nothing subscribes, the arguments
    /// passed to this method are dropped.
    /// </summary>
    internal void RaiseOnerrMsg(object sender, AxTWSLib._DTwsEvents_errMsgEvent e) 
    {
       if (errMsg != null)
        errMsg(sender, e);
    }
    /// <summary>
    /// Same null-check-then-invoke pattern as the others.
    /// </summary>
    internal void RaiseOnupdatePortfolio(object sender, AxTWSLib._DTwsEvents_updatePortfolioEvent e) 
    {
       if (updatePortfolio != null)
        updatePortfolio(sender, e);
    }
    /// <summary>
    /// Handlers run synchronously, so a slow handler delays the caller of this method.
    /// </summary>
    internal void RaiseOnorderStatus(object sender, AxTWSLib._DTwsEvents_orderStatusEvent e) 
    {
       if (orderStatus != null)
        orderStatus(sender, e);
    }
    /// <summary>
    /// Raised without any check that a matching request was made through this wrapper.
    /// </summary>
    internal void RaiseOncontractDetails(object sender, AxTWSLib._DTwsEvents_contractDetailsEvent e) 
    {
       if (contractDetails != null)
        contractDetails(sender, e);
    }
    /// <summary>
    /// Forwards the arguments object unchanged.
    /// </summary>
    internal void RaiseOnexecDetails(object sender, AxTWSLib._DTwsEvents_execDetailsEvent e) 
    {
       if (execDetails != null)
        execDetails(sender, e);
    }
    /// <summary>
    /// Paired by name with updateMktDepthL2, which has its own argument type and raise method.
    /// </summary>
    internal void RaiseOnupdateMktDepth(object sender, AxTWSLib._DTwsEvents_updateMktDepthEvent e) 
    {
       if (updateMktDepth != null)
        updateMktDepth(sender, e);
    }
    /// <summary>
    /// Separate from updateMktDepth; attaching to one does not subscribe to the other.
    /// </summary>
    internal void RaiseOnupdateMktDepthL2(object sender, AxTWSLib._DTwsEvents_updateMktDepthL2Event e) 
    {
       if (updateMktDepthL2 != null)
        updateMktDepthL2(sender, e);
    }
    /// <summary>
    /// Forwards sender and arguments as given.
    /// </summary>
    internal void RaiseOnupdateNewsBulletin(object sender, AxTWSLib._DTwsEvents_updateNewsBulletinEvent e) 
    {
       if (updateNewsBulletin != null)
        updateNewsBulletin(sender, e);
    }
    /// <summary>
    /// Silently does nothing when no handler is attached.
    /// </summary>
    internal void RaiseOnmanagedAccounts(object sender, AxTWSLib._DTwsEvents_managedAccountsEvent e) 
    {
       if (managedAccounts != null)
        managedAccounts(sender, e);
    }
    /// <summary>
    /// Third of the four numbered open-order raise methods, each with its own argument type.
    /// </summary>
    internal void RaiseOnopenOrder3(object sender, AxTWSLib._DTwsEvents_openOrder3Event e) 
    {
       if (openOrder3 != null)
        openOrder3(sender, e);
    }
    /// <summary>
    /// The arguments are passed on as received; no parsing happens here.
    /// </summary>
    internal void RaiseOnreceiveFA(object sender, AxTWSLib._DTwsEvents_receiveFAEvent e) 
    {
       if (receiveFA != null)
        receiveFA(sender, e);
    }
    /// <summary>
    /// Handlers run in subscription order on the calling thread.
    /// </summary>
    internal void RaiseOnhistoricalData(object sender, AxTWSLib._DTwsEvents_historicalDataEvent e) 
    {
       if (historicalData != null)
        historicalData(sender, e);
    }
    /// <summary>
    /// Last of the open-order raise methods.
    /// </summary>
    internal void RaiseOnopenOrder4(object sender, AxTWSLib._DTwsEvents_openOrder4Event e) 
    {
       if (openOrder4 != null)
        openOrder4(sender, e);
    }
    /// <summary>
    /// Separate from RaiseOncontractDetails, with its own event and argument type.
    /// </summary>
    internal void RaiseOnbondContractDetails(object sender, AxTWSLib._DTwsEvents_bondContractDetailsEvent e) 
    {
       if (bondContractDetails != null)
        bondContractDetails(sender, e);
    }
    /// <summary>
    /// Forwards the arguments unchanged.
    /// </summary>
    internal void RaiseOnscannerParameters(object sender, AxTWSLib._DTwsEvents_scannerParametersEvent e) 
    {
       if (scannerParameters != null)
        scannerParameters(sender, e);
    }
    /// <summary>
    /// Last raise method, following the same null check and direct invoke as the others.
    /// </summary>
    internal void RaiseOnscannerData(object sender, AxTWSLib._DTwsEvents_scannerDataEvent e) 
    {
       if (scannerData != null)
        scannerData(sender, e);
    }
    #endregion
}

}
