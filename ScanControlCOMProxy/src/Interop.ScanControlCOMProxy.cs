/*
 * Wraps a COM scanner component for .NET code: the interfaces describe the methods the component
 * takes calls on and the dispatch interface it calls back on, and the class lets managed code
 * create the component and call it. When a handler is added to one of the event provider's five
 * events, the provider asks the component's connection point container for a connection point. It
 * then builds a sink that holds only that handler and advises the sink with Advise, so the
 * component's callbacks land on the sink and are forwarded to the handler. The connection point
 * and the list of sinks are shared by all five events, all under one lock on the provider.
 * Removing the last sink releases the connection point, and Dispose unadvises whatever sinks are
 * still connected.
 */
namespace ScanControlCOMProxy {
    
    
    /// <summary>
    /// The object handed to Advise. With ClassInterfaceType.None, COM sees it only through the
    /// dispatch event interface, so each callback the component makes by DISPID lands on the
    /// matching method below. The provider fills in exactly one delegate field per sink.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class __iScanner_SinkHelper : __iScanner {
        
        /// <summary>
        /// Set only by the provider's ObjectCount add accessor. Its remove accessor finds this sink
        /// again by comparing this field with Equals.
        /// </summary>
        public __iScanner_ObjectCountEventHandler m_ObjectCountDelegate;
        
        /// <summary>
        /// Set only by the ProgressPercent add accessor and matched by its remove accessor.
        /// </summary>
        public __iScanner_ProgressPercentEventHandler m_ProgressPercentDelegate;
        
        /// <summary>
        /// Set only by the ResetProgress add accessor and matched by its remove accessor.
        /// </summary>
        public __iScanner_ResetProgressEventHandler m_ResetProgressDelegate;
        
        /// <summary>
        /// Set only by the ProgressMessage add accessor and matched by its remove accessor.
        /// </summary>
        public __iScanner_ProgressMessageEventHandler m_ProgressMessageDelegate;
        
        /// <summary>
        /// Set only by the cRaiseError add accessor and matched by its remove accessor.
        /// </summary>
        public __iScanner_cRaiseErrorEventHandler m_cRaiseErrorDelegate;
        
        /// <summary>
        /// This holds the cookie returned by Advise, and Unadvise needs the same value. It stays 0
        /// until Advise succeeds.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// If no handler of this kind is stored in this sink, the callback is ignored and the call
        /// simply returns.
        /// </summary>
        public void ObjectCount(int a) {
            if ((this.m_ObjectCountDelegate != null)) {
                this.m_ObjectCountDelegate(a);
                return;
            }
        }
        
        /// <summary>
        /// The percent arrives as a 16-bit short, as the event interface declares it, and is
        /// forwarded unchanged. Callbacks with no ProgressPercent handler on this sink are ignored.
        /// </summary>
        public void ProgressPercent(short a) {
            if ((this.m_ProgressPercentDelegate != null)) {
                this.m_ProgressPercentDelegate(a);
                return;
            }
        }
        
        /// <summary>
        /// The value the interface names Max is forwarded unchanged as a short. It is ignored when
        /// this sink holds no ResetProgress handler.
        /// </summary>
        public void ResetProgress(short a) {
            if ((this.m_ResetProgressDelegate != null)) {
                this.m_ResetProgressDelegate(a);
                return;
            }
        }
        
        /// <summary>
        /// The string comes in as a BSTR because of the interface's marshaling attribute. A null
        /// BSTR arrives as a null string and is passed on as is.
        /// </summary>
        public void ProgressMessage(string a) {
            if ((this.m_ProgressMessageDelegate != null)) {
                this.m_ProgressMessageDelegate(a);
                return;
            }
        }
        
        /// <summary>
        /// All three arguments are passed straight through to the handler. The handler receives the
        /// message, the number and the source unchanged.
        /// </summary>
        public void cRaiseError(string a, int b, string c) {
            if ((this.m_cRaiseErrorDelegate != null)) {
                this.m_cRaiseErrorDelegate(a, b, c);
                return;
            }
        }
        
        /// <summary>
        /// The constructor is internal, so only code in this assembly can create sinks, and each
        /// new sink starts with no cookie and no delegates.
        /// </summary>
        internal __iScanner_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_ObjectCountDelegate = null;
            this.m_ProgressPercentDelegate = null;
            this.m_ResetProgressDelegate = null;
            this.m_ProgressMessageDelegate = null;
            this.m_cRaiseErrorDelegate = null;
        }
    }
    
    internal sealed partial class __iScanner_EventProvider : __iScanner_Event, System.IDisposable {
        
        /// <summary>
        /// Supplied once by the constructor and kept for the provider's lifetime. It is the only
        /// way Init reaches the connection point, and nothing in this class releases it.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Sinks that are currently advised, in the order they were added, for all five events
        /// mixed together. It is null before the first add and again after the last remove.
        /// ArrayList is untyped, so each entry is cast back to a sink helper when read.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Null means not connected. The add accessors test it to decide whether to call Init, and
        /// Dispose tests it to decide whether anything needs unadvising. Whenever it is non-null
        /// the sink list is non-null too, because Init sets both and the last remove clears both.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// The cast fails here, not later, if the object passed in is not a connection point
        /// container.
        /// </summary>
        public __iScanner_EventProvider(object connectionPointContainer) {
            // No connection is made yet. Construction only stores the container, and the
            // connection point is first looked up when a handler is added.
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(connectionPointContainer));
        }
        
        /// <summary>
        /// Init runs under the caller's lock, from an add accessor, and only while
        /// m_ConnectionPoint is null.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tmpConnectionPoint = null;
            System.Guid tmpIID;
            // The IID of the outgoing interface is built from a fixed 16-byte array with the
            // Guid(byte[]) constructor, which takes exactly 16 bytes.
            tmpIID = new System.Guid(new byte[] {
                        98,
                        191,
                        21,
                        156,
                        2,
                        217,
                        37,
                        79,
                        139,
                        47,
                        101,
                        110,
                        65,
                        88,
                        82,
                        131});
            // This asks the component for the outgoing connection point of the event interface
            // whose IID is built above. The Advise calls made from the add accessors go to that
            // point.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmpIID, out tmpConnectionPoint);
            // FindConnectionPoint reports failure by throwing, so a failed lookup never gets here.
            // In that case m_ConnectionPoint stays null and no list is made, the add accessor that
            // called Init fails, and the next add tries the lookup again.
            this.m_ConnectionPoint = ((System.Runtime.InteropServices.ComTypes.IConnectionPoint)(tmpConnectionPoint));
            // A fresh list is created every time Init runs, so helpers from an earlier connection
            // are never kept.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// All five events follow the same add and remove pattern shown here. They differ only in
        /// which delegate field of the sink they set and compare.
        /// </summary>
        public event __iScanner_ObjectCountEventHandler ObjectCount {
            add {
                __iScanner_SinkHelper tmpSinkHelper;
                int tmpCookie;
                // Add and remove lock on this provider, so the connection point, the list and the
                // Init call change together. Every event's accessors share that one lock.
                lock(this) {
                    // The connection point is looked up lazily, on the first add or the first add
                    // after everything was removed.
                    if ((this.m_ConnectionPoint == null)) {
                        this.Init();
                    }
                    tmpSinkHelper = new __iScanner_SinkHelper();
                    tmpCookie = 0;
                    // Every added handler gets its own sink object and its own Advise call. Five
                    // subscribers therefore mean five connections, and the component calls each
                    // one on every event.
                    this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                    // The cookie is kept on the sink so the matching remove can pass it to
                    // Unadvise.
                    tmpSinkHelper.m_dwCookie = tmpCookie;
                    // Only this one delegate field is set on the new sink. Events of the other
                    // four kinds reach it but find a null delegate and are dropped.
                    tmpSinkHelper.m_ObjectCountDelegate = value;
                    // This line runs only if Advise returned without throwing, so every sink in
                    // the list has a live cookie. If Advise throws, the new sink is dropped and
                    // the list stays unchanged, but the connection point found by Init remains set
                    // for the next add.
                    this.m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
            }
            // Delegate.Equals compares target and method. A new delegate built from the same
            // instance method on the same object therefore matches the one that was added, even
            // though it is a different delegate object.
            remove {
                __iScanner_SinkHelper tmpSinkHelper;
                int tmpCount;
                lock(this) {
                    // The list is null before the first add and after the last remove. Removing a
                    // handler in that state does nothing.
                    if ((this.m_aEventSinkHelpers != null)) {
                        // The count covers sinks of all five events, not just ObjectCount sinks,
                        // because they share one list.
                        tmpCount = this.m_aEventSinkHelpers.Count;
                        // The loop ends right after RemoveAt, so it never reads an index that the
                        // removal has shifted.
                        for (int i = 0; (i < tmpCount); i = (i + 1)) {
                            // The list holds only sink helpers, so this cast matches what the add
                            // accessors stored.
                            tmpSinkHelper = ((__iScanner_SinkHelper)(this.m_aEventSinkHelpers[i]));
                            if (((tmpSinkHelper.m_ObjectCountDelegate != null) 
                                        && (tmpSinkHelper.m_ObjectCountDelegate.Equals(value) == true))) {
                                // Only the first helper holding an equal delegate is removed, and
                                // the loop stops at once. A handler added twice needs two removes,
                                // and removing one that was never added changes nothing.
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                // The cookie stored at Advise time is what lets the component drop
                                // this sink. It must be unadvised before the connection point can
                                // be released below.
                                this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                                // tmpCount was read before RemoveAt, so a value of 1 means the
                                // list is now empty. The connection point is then released and
                                // both fields are cleared, and the next add runs Init again to get
                                // a fresh one.
                                if ((tmpCount == 1)) {
                                    // Example: with one ObjectCount sink and one ProgressPercent
                                    // sink, removing the ObjectCount handler reads tmpCount 2, so
                                    // the connection stays open for the other sink. Only removing
                                    // the ProgressPercent handler afterwards, with tmpCount 1,
                                    // releases it. ReleaseComObject lowers the wrapper's reference
                                    // count on the connection point, while the container field is
                                    // left as it is.
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Same as the ObjectCount accessors, but it sets and matches m_ProgressPercentDelegate.
        /// Its sinks share the list and the connection point with the other four events.
        /// </summary>
        public event __iScanner_ProgressPercentEventHandler ProgressPercent {
            add {
                __iScanner_SinkHelper tmpSinkHelper;
                int tmpCookie;
                lock(this) {
                    if ((this.m_ConnectionPoint == null)) {
                        this.Init();
                    }
                    tmpSinkHelper = new __iScanner_SinkHelper();
                    tmpCookie = 0;
                    this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                    tmpSinkHelper.m_dwCookie = tmpCookie;
                    tmpSinkHelper.m_ProgressPercentDelegate = value;
                    this.m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
            }
            remove {
                __iScanner_SinkHelper tmpSinkHelper;
                int tmpCount;
                lock(this) {
                    if ((this.m_aEventSinkHelpers != null)) {
                        tmpCount = this.m_aEventSinkHelpers.Count;
                        for (int i = 0; (i < tmpCount); i = (i + 1)) {
                            tmpSinkHelper = ((__iScanner_SinkHelper)(this.m_aEventSinkHelpers[i]));
                            if (((tmpSinkHelper.m_ProgressPercentDelegate != null) 
                                        && (tmpSinkHelper.m_ProgressPercentDelegate.Equals(value) == true))) {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                                // As in the other events, tmpCount counts sinks of every kind. The
                                // release happens only when this was the last sink of any event.
                                if ((tmpCount == 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Same pattern, using m_ResetProgressDelegate. The connection point is shared, so adding
        /// here after another event is already connected skips Init.
        /// </summary>
        public event __iScanner_ResetProgressEventHandler ResetProgress {
            add {
                __iScanner_SinkHelper tmpSinkHelper;
                int tmpCookie;
                lock(this) {
                    if ((this.m_ConnectionPoint == null)) {
                        this.Init();
                    }
                    tmpSinkHelper = new __iScanner_SinkHelper();
                    tmpCookie = 0;
                    this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                    tmpSinkHelper.m_dwCookie = tmpCookie;
                    tmpSinkHelper.m_ResetProgressDelegate = value;
                    this.m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
            }
            remove {
                __iScanner_SinkHelper tmpSinkHelper;
                int tmpCount;
                lock(this) {
                    if ((this.m_aEventSinkHelpers != null)) {
                        tmpCount = this.m_aEventSinkHelpers.Count;
                        for (int i = 0; (i < tmpCount); i = (i + 1)) {
                            tmpSinkHelper = ((__iScanner_SinkHelper)(this.m_aEventSinkHelpers[i]));
                            if (((tmpSinkHelper.m_ResetProgressDelegate != null) 
                                        && (tmpSinkHelper.m_ResetProgressDelegate.Equals(value) == true))) {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                                // The connection point is released only when the list held this
                                // one sink, whatever event the earlier sinks served.
                                if ((tmpCount == 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Same pattern, using m_ProgressMessageDelegate for string messages sent by the component.
        /// </summary>
        public event __iScanner_ProgressMessageEventHandler ProgressMessage {
            add {
                __iScanner_SinkHelper tmpSinkHelper;
                int tmpCookie;
                lock(this) {
                    if ((this.m_ConnectionPoint == null)) {
                        this.Init();
                    }
                    tmpSinkHelper = new __iScanner_SinkHelper();
                    tmpCookie = 0;
                    this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                    tmpSinkHelper.m_dwCookie = tmpCookie;
                    tmpSinkHelper.m_ProgressMessageDelegate = value;
                    this.m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
            }
            remove {
                __iScanner_SinkHelper tmpSinkHelper;
                int tmpCount;
                lock(this) {
                    if ((this.m_aEventSinkHelpers != null)) {
                        tmpCount = this.m_aEventSinkHelpers.Count;
                        for (int i = 0; (i < tmpCount); i = (i + 1)) {
                            tmpSinkHelper = ((__iScanner_SinkHelper)(this.m_aEventSinkHelpers[i]));
                            if (((tmpSinkHelper.m_ProgressMessageDelegate != null) 
                                        && (tmpSinkHelper.m_ProgressMessageDelegate.Equals(value) == true))) {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                                // The connection point and the list are cleared together, which
                                // keeps the rule that a non-null connection point comes with a
                                // non-null list.
                                if ((tmpCount == 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Same pattern, using m_cRaiseErrorDelegate. Each sink forwards the component's message,
        /// number and source together.
        /// </summary>
        public event __iScanner_cRaiseErrorEventHandler cRaiseError {
            add {
                __iScanner_SinkHelper tmpSinkHelper;
                int tmpCookie;
                lock(this) {
                    if ((this.m_ConnectionPoint == null)) {
                        this.Init();
                    }
                    tmpSinkHelper = new __iScanner_SinkHelper();
                    tmpCookie = 0;
                    this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                    tmpSinkHelper.m_dwCookie = tmpCookie;
                    tmpSinkHelper.m_cRaiseErrorDelegate = value;
                    this.m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
            }
            remove {
                __iScanner_SinkHelper tmpSinkHelper;
                int tmpCount;
                lock(this) {
                    if ((this.m_aEventSinkHelpers != null)) {
                        tmpCount = this.m_aEventSinkHelpers.Count;
                        for (int i = 0; (i < tmpCount); i = (i + 1)) {
                            tmpSinkHelper = ((__iScanner_SinkHelper)(this.m_aEventSinkHelpers[i]));
                            if (((tmpSinkHelper.m_cRaiseErrorDelegate != null) 
                                        && (tmpSinkHelper.m_cRaiseErrorDelegate.Equals(value) == true))) {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                                // The connection point is released only when this was the last
                                // sink in the shared list.
                                if ((tmpCount == 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Only the connection point is cleared here, and the sink list is left as it was. A later
        /// add finds the connection point null, runs Init and gets a new list, so the old sinks are
        /// not unadvised a second time.
        /// </summary>
        public void Dispose() {
            // No finalizer is declared here, so the cleanup a tlbimp finalizer does runs inline:
            // every sink is unadvised and the connection point released.
            lock(this) {
                // When this is null, no handler is connected: either none was ever added or the
                // last one was removed. In that case there is nothing to unadvise or release.
                if ((this.m_ConnectionPoint != null)) {
                    // Sinks of all five events are unadvised in the order they were added, each
                    // with the cookie it got from Advise.
                    foreach (__iScanner_SinkHelper tmpSinkHelper in this.m_aEventSinkHelpers)
                        this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                }
            }
            // This runs outside the lock and whether or not a connection point existed.
            System.GC.SuppressFinalize(this);
        }
    }
    
    /// <summary>
    /// The outgoing interface the component calls back on. Because it is dispatch-only, the
    /// component invokes its methods through IDispatch by DISPID, not by name or vtable slot, and
    /// the sink helper implements it.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible)]
    [System.Runtime.InteropServices.GuidAttribute("9C15BF62-D902-4F25-8B2F-656E41585283")]
    public interface __iScanner {
        
        /// <summary>
        /// The DispId picks which sink method runs. Changing a DispId or a parameter type breaks
        /// the match with what the component sends.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void ObjectCount([System.Runtime.InteropServices.In()] int ObjectCount);
        
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void ProgressPercent([System.Runtime.InteropServices.In()] short Percent);
        
        /// <summary>
        /// The parameter is named Max here and in the matching delegate. The sink forwards it as a
        /// short.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void ResetProgress([System.Runtime.InteropServices.In()] short Max);
        
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void ProgressMessage([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Message);
        
        /// <summary>
        /// DISPID 5 carries three arguments in this order: a BSTR message, an int number and a BSTR
        /// source. The sink helper and the delegate keep the same order.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void cRaiseError([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Message, [System.Runtime.InteropServices.In()] int Number, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Source);
    }
    
    /// <summary>
    /// The delegate types are hidden from COM. Their signatures copy the __iScanner methods one for
    /// one, so the sink can pass the arguments straight through.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void __iScanner_ObjectCountEventHandler([System.Runtime.InteropServices.In()] int ObjectCount);
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void __iScanner_ProgressMessageEventHandler([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Message);
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void __iScanner_ProgressPercentEventHandler([System.Runtime.InteropServices.In()] short Percent);
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void __iScanner_ResetProgressEventHandler([System.Runtime.InteropServices.In()] short Max);
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void __iScanner_cRaiseErrorEventHandler([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Message, [System.Runtime.InteropServices.In()] int Number, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Source);
    
    /// <summary>
    /// The dual interface for calls into the component, each method identified by a DispId. The
    /// class below implements it with the same DispIds.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible)]
    [System.Runtime.InteropServices.GuidAttribute("56167F5E-0108-43BA-AA55-9263DB7A99A8")]
    public interface _iScanner {
        
        /// <summary>
        /// The prog ID is passed by reference as an in and out BSTR, so the component may replace
        /// the caller's string. The bool result comes back as the method's return value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809344)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        bool InitializeScanner([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string ScannerProgId);
        
        /// <summary>
        /// The caller's array goes in and whatever the component writes back replaces the caller's
        /// reference.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809345)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        bool GetUserParams([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] ref System.Array UserParams);
        
        /// <summary>
        /// This is also in and out, so even a set call can leave the caller holding a different
        /// array than it passed.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809346)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        bool SetUserParams([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] ref System.Array UserParams);
        
        /// <summary>
        /// The scanner arguments are passed both ways. Whatever the component writes back replaces
        /// the caller's array reference.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809347)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        bool ExecuteScan([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] ref System.Array ScannerArguments);
        
        /// <summary>
        /// UnmanagedType.Struct on an object return means the result comes back as a VARIANT and is
        /// turned into a managed object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809348)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object CreateServer([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string ProgId);
    }
    
    /// <summary>
    /// ComImport with this GUID makes the class stand for a COM coclass, so constructing it with
    /// new creates the COM object through the runtime. ComSourceInterfaces names __iScanner as the
    /// interface the object calls back on.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("A7A84F88-F901-4496-A0CA-5F87100C16F0")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfaces("ScanControlCOMProxy.__iScanner\0\0")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FAppObject | System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate | System.Runtime.InteropServices.TypeLibTypeFlags.FPreDeclId)]
    public class iScannerClass : _iScanner, iScanner, __iScanner_Event {
        
        /// <summary>
        /// Methods declared extern with InternalCall have no managed body. The runtime forwards
        /// each call to the COM object, and these DispIds match those on _iScanner.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809344)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern bool InitializeScanner([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string ScannerProgId);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809345)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern bool GetUserParams([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] ref System.Array UserParams);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809346)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern bool SetUserParams([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] ref System.Array UserParams);
        
        /// <summary>
        /// This call goes to the component's scan with the same in and out array semantics as on
        /// _iScanner.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809347)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern bool ExecuteScan([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] ref System.Array ScannerArguments);
        
        /// <summary>
        /// The result comes back as a VARIANT turned into an object, as on _iScanner.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809348)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object CreateServer([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string ProgId);
        
        /// <summary>
        /// The events are extern and have no body in this class. Their handler types are the same
        /// delegates that the event provider's sinks forward to.
        /// </summary>
        public virtual extern event __iScanner_ObjectCountEventHandler ObjectCount;
        
        public virtual extern event __iScanner_ProgressPercentEventHandler ProgressPercent;
        
        public virtual extern event __iScanner_ResetProgressEventHandler ResetProgress;
        
        public virtual extern event __iScanner_ProgressMessageEventHandler ProgressMessage;
        
        /// <summary>
        /// The error event carries the component's message, number and source, in the same order
        /// the sink's cRaiseError receives them.
        /// </summary>
        public virtual extern event __iScanner_cRaiseErrorEventHandler cRaiseError;
    }
}
