#pragma warning disable CS1591

namespace TotalRecorderLib {
    using System.Runtime.InteropServices;
    using System;
    
    
    /// <summary>
    ///The _ITotalRecorderApplicationEvents_SinkHelper class is an internal implementation of the _ITotalRecorderApplicationEvents interface. 
    ///Client code should not use this class directly.
    ///</summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _ITotalRecorderApplicationEvents_SinkHelper : _ITotalRecorderApplicationEvents {
        
        /// <summary>
        /// Set only by the provider's OnMajorEvent add, so on a sink created for the minor event it
        /// stays null and the major callback does nothing there.
        /// </summary>
        public _ITotalRecorderApplicationEvents_OnMajorEventEventHandler m_OnMajorEventDelegate;
        
        /// <summary>
        /// Set only by the provider's OnMinorEvent add, so each sink carries exactly one of the two
        /// delegates.
        /// </summary>
        public _ITotalRecorderApplicationEvents_OnMinorEventEventHandler m_OnMinorEventDelegate;
        
        /// <summary>
        /// Cookie that Advise returned for this sink; remove and Disconnect pass it to Unadvise to
        /// detach exactly this sink.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// Called by the component through the events interface; when no delegate is set, as on a
        /// sink created for the other event, it returns without doing anything.
        /// </summary>
        public void OnMajorEvent() {
            if ((this.m_OnMajorEventDelegate != null)) {
                this.m_OnMajorEventDelegate();
            }
        }
        
        /// <summary>
        /// Dispatches only on sinks created by the minor event's add, because those are the only
        /// sinks holding this delegate.
        /// </summary>
        public void OnMinorEvent() {
            if ((this.m_OnMinorEventDelegate != null)) {
                this.m_OnMinorEventDelegate();
            }
        }
        
        /// <summary>
        /// Internal, so only code in this assembly creates sinks; the provider sets the cookie and
        /// one delegate after Advise succeeds.
        /// </summary>
        internal _ITotalRecorderApplicationEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_OnMajorEventDelegate = null;
            this.m_OnMinorEventDelegate = null;
        }
    }
    
    internal sealed partial class _ITotalRecorderApplicationEvents_EventProvider : _ITotalRecorderApplicationEvents_Event, System.IDisposable {
        
        /// <summary>
        /// Held for the provider's whole life so that Init can find the connection point again
        /// after the last handler has been removed.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// One sink per subscribed handler of either event, in subscription order; it is null
        /// before the first add and after a release, together with m_ConnectionPoint.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Null here is the not-connected state: add checks it to decide whether to run Init, and
        /// Disconnect checks it to decide whether there is anything to undo.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Runs whenever add finds no connection point, so on the first subscription and again
        /// after a full release, and it always starts a fresh, empty sink list.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint oConnectionPoint = null;
            System.Guid eventsInterfaceId = new System.Guid(new byte[] { 87, 43, 238, 57, 196, 62, 213, 17, 135, 32, 0, 160, 36, 138, 89, 85 });
            // If this call throws, neither field is assigned, so m_ConnectionPoint stays null and
            // the next add tries again.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref eventsInterfaceId, out oConnectionPoint);
            this.m_ConnectionPoint = oConnectionPoint;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        public event _ITotalRecorderApplicationEvents_OnMajorEventEventHandler OnMajorEvent {
            add {
                // The lock makes add, remove and Disconnect take turns on the shared list and
                // connection point. Adding a delegate that is already subscribed still advises a
                // separate new sink, so the component then reaches that delegate once per add.
                lock (this) {
                    if ((this.m_ConnectionPoint == null)) {
                        this.Init();
                    }
                    _ITotalRecorderApplicationEvents_SinkHelper oSink = new _ITotalRecorderApplicationEvents_SinkHelper();
                    int dwCookie = 0;
                    // Advise runs before the sink is listed, so if it throws, no sink is left in
                    // the list with an invalid cookie.
                    this.m_ConnectionPoint.Advise(oSink, out dwCookie);
                    oSink.m_dwCookie = dwCookie;
                    oSink.m_OnMajorEventDelegate = value;
                    this.m_aEventSinkHelpers.Add(oSink);
                }
            }
            remove {
                // Removes only the first sink whose major delegate equals value. Delegate equality
                // compares target and method, so a newly made delegate for the same method works.
                // A handler never added, or one added to the minor event, matches nothing and
                // nothing happens.
                lock (this) {
                    if ((this.m_aEventSinkHelpers != null)) {
                        int cnt = this.m_aEventSinkHelpers.Count;
                        int index = 0;
                        for (
; (index < cnt); 
                        index = (index + 1)) {
                            _ITotalRecorderApplicationEvents_SinkHelper currentSink = ((_ITotalRecorderApplicationEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((currentSink.m_OnMajorEventDelegate != null) 
                                        && currentSink.m_OnMajorEventDelegate.Equals(value))) {
                                // The break right after RemoveAt means the shifted indexes and the
                                // stale cnt are never used again.
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(currentSink.m_dwCookie);
                                // cnt is the count before removal, so 1 means the list is now
                                // empty. For example, one add followed by one remove gives cnt 1:
                                // the connection point is released, both fields go back to null,
                                // and the next add runs Init again.
                                if ((cnt == 1)) {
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
        
        public event _ITotalRecorderApplicationEvents_OnMinorEventEventHandler OnMinorEvent {
            add {
                // Same steps as the major event's add, but the new sink carries only the minor
                // delegate.
                lock (this) {
                    if ((this.m_ConnectionPoint == null)) {
                        this.Init();
                    }
                    _ITotalRecorderApplicationEvents_SinkHelper oSink = new _ITotalRecorderApplicationEvents_SinkHelper();
                    int dwCookie = 0;
                    this.m_ConnectionPoint.Advise(oSink, out dwCookie);
                    oSink.m_dwCookie = dwCookie;
                    oSink.m_OnMinorEventDelegate = value;
                    this.m_aEventSinkHelpers.Add(oSink);
                }
            }
            remove {
                // Same search as the major event's remove, matching on the minor delegate only, so
                // a delegate subscribed to the major event is never removed here.
                lock (this) {
                    if ((this.m_aEventSinkHelpers != null)) {
                        int cnt = this.m_aEventSinkHelpers.Count;
                        int index = 0;
                        for (
; (index < cnt); 
                        index = (index + 1)) {
                            _ITotalRecorderApplicationEvents_SinkHelper currentSink = ((_ITotalRecorderApplicationEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((currentSink.m_OnMinorEventDelegate != null) 
                                        && currentSink.m_OnMinorEventDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(currentSink.m_dwCookie);
                                if ((cnt == 1)) {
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
        /// The object must implement IConnectionPointContainer, or the cast throws. No connection
        /// is made here; the first add makes it.
        /// </summary>
        public _ITotalRecorderApplicationEvents_EventProvider(object container) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        
        /// <summary>
        /// Disconnects here directly, and SuppressFinalize then keeps the garbage collector from
        /// doing it a second time.
        /// </summary>
        public void Dispose() {
            this.Disconnect();
            System.GC.SuppressFinalize(this);
        }
        
        /// <summary>
        /// The garbage collector disconnects a provider that is never disposed.
        /// </summary>
        ~_ITotalRecorderApplicationEvents_EventProvider() {
            this.Disconnect();
        }
        
        /// <summary>
        /// Unadvises every sink still in the list and releases the connection point, under the
        /// same lock as add and remove. Nothing is held before the first add, so it then does
        /// nothing.
        /// </summary>
        private void Disconnect() {
            lock (this) {
                if ((this.m_ConnectionPoint != null)) {
                    // Init and every release set or clear this list together with
                    // m_ConnectionPoint, so it is never null inside this branch.
                    int cnt = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    for (
; (index < cnt); 
                    index = (index + 1)) {
                        _ITotalRecorderApplicationEvents_SinkHelper currentSink = ((_ITotalRecorderApplicationEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        this.m_ConnectionPoint.Unadvise(currentSink.m_dwCookie);
                    }
                    // Only the connection point is released, after every listed sink has been
                    // unadvised; the container reference stays in the field.
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
        }
    }
    
    
    /// <summary>
    /// Dual dispatch interface of the application object. Each DispId is the member ID, and a
    /// getter and setter that share an ID are the get and put halves of one property.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("39EE2B55-3EC4-11D5-8720-00A0248A5955")]
    public interface ITotalRecorderApplication {
        [DispId(9)]
        void Quit();
        
        [DispId(19)]
        double get_Level(int Channel);
        
        [DispId(27)]
        void ClearPreRecording();
        
        [DispId(33)]
        void FindNextSplitPoint();
        
        [DispId(34)]
        void SaveAsSplit();
        
        [DispId(39)]
        string get_AddonName(int AddonNumber);
        
        [DispId(40)]
        int get_AddonNumber(string AddonName);
        
        [DispId(41)]
        int get_AddonParamsCount(int AddonNumber);
        
        [DispId(42)]
        string get_AddonParamName(int AddonNumber, int ParameterNumber);
        
        [DispId(43)]
        int get_AddonParamNumber(int AddonNumber, string ParameterName);
        
        [DispId(44)]
        double get_AddonParamValue(int AddonNumber, int ParameterNumber);
        
        /// <summary>
        /// Shares DispId 44 with the getter above: together they form one indexed property keyed by
        /// addon number and parameter number, with pVal as the value to store.
        /// </summary>
        [DispId(44)]
        void set_AddonParamValue(int AddonNumber, int ParameterNumber, double pVal);
        
        [DispId(45)]
        void AddonExecuteChanges(int AddonNumber);
    }
    
    
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("BE6C355B-54D5-11D5-8745-00A0248A5955")]
    public interface ITotalRecorderConfiguration {
        
        [DispId(45)]
        string get_FileNameRuleName(int iRuleNumber);
        
        /// <summary>
        /// BStr marks the returned string as a COM BSTR, which the marshaler converts to a managed
        /// string.
        /// </summary>
        [DispId(46)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_FileNameRuleErrorMessage(string RuleDescription);
        
        [DispId(47)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_FileNameRuleDelErrorMessage(string RuleName);
        
        [DispId(48)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_FileNameRule(string RuleName);
        
        /// <summary>
        /// Put half of the property read by get_FileNameRule, indexed by RuleName, with pVal as the
        /// new value.
        /// </summary>
        [DispId(48)]
        void set_FileNameRule(string RuleName, string pVal);
        
        [DispId(50)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_FileNameRuleSample(string RuleDescription);
        
        [DispId(57)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_KnownPlayerName(int iPlayerNumber);
    }
    
    
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("AD6A0F74-4373-11D5-8728-00A0248A5955")]
    public interface ITotalRecorderDocument {
        
        [DispId(7)]
        void Activate();
        
        /// <summary>
        /// Object parameters marked Optional are marshalled as VARIANTs, and C# lets callers leave
        /// them out on a COM interface like this one.
        /// </summary>
        [DispId(8)]
        void Close([Optional()] [MarshalAs(UnmanagedType.Struct)] object SaveChanges, [Optional()] [MarshalAs(UnmanagedType.Struct)] object FileName);
        
        [DispId(9)]
        void Save();
        
        [DispId(10)]
        void SaveAs([Optional()] [MarshalAs(UnmanagedType.Struct)] object FileName, [Optional()] [MarshalAs(UnmanagedType.Struct)] object Format);
        
        [DispId(14)]
        void Open(string FileName);
        
        [DispId(15)]
        void SavePartAs(string FileName, double StartPosition, double EndPosition, [Optional()] [MarshalAs(UnmanagedType.Struct)] object Format);
        
        [DispId(22)]
        void Undo();
        
        [DispId(23)]
        void Redo();
        
        [DispId(24)]
        void CutSelection();
        
        [DispId(25)]
        void CopySelection();
        
        [DispId(26)]
        void DeleteSelection();
        
        [DispId(27)]
        void Paste();
        
        [DispId(28)]
        void InsertFile(string FileName);
        
        [DispId(29)]
        void SplitNow();
        
        [DispId(30)]
        void FadeInOut(bool ApplyToSelection, int FadeDuration, int FadeType);
        
        [DispId(32)]
        void RemoveDcOffset();
        
        [DispId(33)]
        double get_NormalizationChannel(int Channel);
        
        /// <summary>
        /// Put half of the per-channel property whose getter shares DispId 33.
        /// </summary>
        [DispId(33)]
        void set_NormalizationChannel(int Channel, double pVal);
        
        [DispId(34)]
        void PausesReduction(double PauseLevel, double PauseDuration);
        
        [DispId(35)]
        double get_NormalizationIgnorePeaks(int Channel, double IgnoredDuration);
        
        [DispId(36)]
        void Remix(double Volume1, double Volume2, double CrossfadeSeconds);
        
        [DispId(37)]
        void MixingClipboard(double Volume1, double Volume2, double CrossfadeSeconds, bool Trim);
        
        [DispId(38)]
        void MixingFile(double Volume1, double Volume2, double CrossfadeSeconds, bool Trim, string FileName);
        
        [DispId(39)]
        void SaveMixedSeparatelyAs(int PartNumber, string FileName, [Optional()] [MarshalAs(UnmanagedType.Struct)] object Format);
        
        [DispId(40)]
        void InsertSilence(double SilenceDuration);
        
        [DispId(52)]
        void SaveAudioAs(string FileName, [Optional()] [MarshalAs(UnmanagedType.Struct)] object Format);
        
        [DispId(53)]
        void SaveVideoAs(string FileName);
        
        [DispId(54)]
        void SaveVideoFrameAs(string FileName);
        
        [DispId(55)]
        void AddAudioStream(string FileName);
        
        [DispId(56)]
        void SaveAsMono(string FileName, double LeftChannel, double RightChannel, [Optional()] [MarshalAs(UnmanagedType.Struct)] object Format);
        
        [DispId(57)]
        void SaveAsSpeed(string FileName, double Speed, bool PreserveTone, [Optional()] [MarshalAs(UnmanagedType.Struct)] object Format);
    }
    
    
    /// <summary>
    /// Members take LineDestination and LineNumber, and volume also takes Channel. The get and set
    /// pairs at DispIds 10 and 11 are indexed properties, with pVal as the value to store.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("BE6C3555-54D5-11D5-8745-00A0248A5955")]
    public interface ITotalRecorderMixer {
        
        [DispId(4)]
        bool get_MultiSelect(int LineDestination);
        
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_LineName(int LineDestination, int LineNumber);
        
        [DispId(6)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_LineShortName(int LineDestination, int LineNumber);
        
        [DispId(7)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_LineDeviceName(int LineDestination, int LineNumber);
        
        [DispId(8)]
        int get_LineType(int LineDestination, int LineNumber);
        
        [DispId(9)]
        int get_LineChannels(int LineDestination, int LineNumber);
        
        [DispId(10)]
        int get_LineOnOff(int LineDestination, int LineNumber);
        
        [DispId(10)]
        void set_LineOnOff(int LineDestination, int LineNumber, int pVal);
        
        [DispId(11)]
        double get_LineVolume(int LineDestination, int LineNumber, int Channel);
        
        [DispId(11)]
        void set_LineVolume(int LineDestination, int LineNumber, int Channel, double pVal);
        
        [DispId(12)]
        void ExecuteChanges();
    }
    
    
    /// <summary>
    /// Exposes only Clear at DispId 13.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("BE6C3557-54D5-11D5-8745-00A0248A5955")]
    public interface ITotalRecorderRecordingParameters {
        
        [DispId(13)]
        void Clear();
    }
    
    
    /// <summary>
    /// The events of the application's source interface. The runtime hands add and remove to the
    /// event provider, which connects a sink to the component's connection point.
    /// </summary>
    [ComEventInterface(typeof(_ITotalRecorderApplicationEvents), typeof(_ITotalRecorderApplicationEvents_EventProvider))]
    [ComVisible(false)]
    public interface _ITotalRecorderApplicationEvents_Event {
        
        /// <summary>
        /// A handler added here goes through the provider's add accessor, and each one gets its own
        /// advised sink.
        /// </summary>
        event _ITotalRecorderApplicationEvents_OnMajorEventEventHandler OnMajorEvent;
        
        event _ITotalRecorderApplicationEvents_OnMinorEventEventHandler OnMinorEvent;
    }
    
    
    /// <summary>
    /// Shares its Guid with ITotalRecorderApplication. CoClass lets new TotalRecorderApplication()
    /// create TotalRecorderApplicationClass, and the inherited event interface puts OnMajorEvent
    /// and OnMinorEvent on the same object.
    /// </summary>
    [ComImport]
    [Guid("39EE2B55-3EC4-11D5-8720-00A0248A5955")]
    [CoClass(typeof(TotalRecorderApplicationClass))]
    public interface TotalRecorderApplication : ITotalRecorderApplication, _ITotalRecorderApplicationEvents_Event {
    }
    
    
    /// <summary>
    /// Adds no members and carries the Guid of the interface it extends; it only lets new
    /// TotalRecorderConfiguration() create its paired class.
    /// </summary>
    [ComImport]
    [Guid("BE6C355B-54D5-11D5-8745-00A0248A5955")]
    [CoClass(typeof(TotalRecorderConfigurationClass))]
    public interface TotalRecorderConfiguration : ITotalRecorderConfiguration {
    }
    
    
    /// <summary>
    /// Same pattern: new TotalRecorderDocument() creates TotalRecorderDocumentClass and exposes the
    /// document members.
    /// </summary>
    [ComImport]
    [Guid("AD6A0F74-4373-11D5-8728-00A0248A5955")]
    [CoClass(typeof(TotalRecorderDocumentClass))]
    public interface TotalRecorderDocument : ITotalRecorderDocument {
    }
    
    
    /// <summary>
    /// new TotalRecorderMixer() creates TotalRecorderMixerClass through the CoClass attribute.
    /// </summary>
    [ComImport]
    [Guid("BE6C3555-54D5-11D5-8745-00A0248A5955")]
    [CoClass(typeof(TotalRecorderMixerClass))]
    public interface TotalRecorderMixer : ITotalRecorderMixer {
    }
    
    
    /// <summary>
    /// new TotalRecorderRecordingParameters() creates its paired class, which exposes Clear.
    /// </summary>
    [ComImport]
    [Guid("BE6C3557-54D5-11D5-8745-00A0248A5955")]
    [CoClass(typeof(TotalRecorderRecordingParametersClass))]
    public interface TotalRecorderRecordingParameters : ITotalRecorderRecordingParameters {
    }
    
    
    /// <summary>
    /// new TotalRecorderSoundFormat() creates TotalRecorderSoundFormatClass.
    /// </summary>
    [ComImport]
    [Guid("BE6C3553-54D5-11D5-8745-00A0248A5955")]
    [CoClass(typeof(TotalRecorderSoundFormatClass))]
    public interface TotalRecorderSoundFormat : ITotalRecorderSoundFormat {
    }
    
    
    /// <summary>
    /// new TotalRecorderWaveDevices() creates TotalRecorderWaveDevicesClass.
    /// </summary>
    [ComImport]
    [Guid("BE6C3559-54D5-11D5-8745-00A0248A5955")]
    [CoClass(typeof(TotalRecorderWaveDevicesClass))]
    public interface TotalRecorderWaveDevices : ITotalRecorderWaveDevices {
    }
}
#pragma warning restore CS1591
