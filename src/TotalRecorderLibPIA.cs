/*
 * Declares .NET views of COM interfaces and classes so managed code can create these objects and
 * call them; no member here has a managed body. Each class is marked ComImport with a GUID, so
 * `new` on it asks COM for the object with that class ID. Each extern InternalCall member is
 * routed by the runtime to the matching COM method, by vtable slot or by DISPID. Strings cross as
 * BSTRs and optional object arguments as VARIANTs. Paired get_/set_ methods that share a DISPID
 * form one parameterized property, and the application class exposes two events that the runtime
 * wires to a COM source interface.
 */
namespace TotalRecorderLib {
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System.Reflection;
    
    
    /// <summary>
    /// The dual and dispatchable flags let calls go through the vtable or through IDispatch.
    /// DefaultMember "Name" names a default member that this interface does not declare.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("BE6C3553-54D5-11D5-8745-00A0248A5955")]
    [ComImport()]
    [DefaultMember("Name")]
    public interface ITotalRecorderSoundFormat {
        
        /// <summary>
        /// In a ComImport interface the declaration order fixes the vtable slot each method calls
        /// through, so inserting or reordering members here sends vtable calls to the wrong COM
        /// method; DispId 12 matters only when the call goes through IDispatch.
        /// </summary>
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Clear();
        
        /// <summary>
        /// TotalRecorderSoundFormatClass repeats Clear and Validate with the same DISPIDs 12 and
        /// 13, and its methods must keep these exact signatures to implement this interface.
        /// </summary>
        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Validate();
    }
    
    /// <summary>
    /// Every member of this interface takes a DeviceType int first; the int is passed through
    /// unchanged, so its meaning and valid range are set by the COM server, not here.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("BE6C3559-54D5-11D5-8745-00A0248A5955")]
    [ComImport()]
    public interface ITotalRecorderWaveDevices {
        
        /// <summary>
        /// A failing HRESULT from the server surfaces as a COMException rather than as a return
        /// value, because these declarations do not preserve the signature.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int get_DevicesCount([In()] int DeviceType);
        
        /// <summary>
        /// The marshaller copies the returned BSTR into a managed string and frees the native BSTR,
        /// so the caller has nothing to release.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_DeviceName([In()] int DeviceType, [In()] int DeviceNumber);

        /// <summary>
        /// This shares DISPID 6 with set_PreferredDevice: to IDispatch they are the get and put
        /// halves of one property indexed by DeviceType, told apart only by the invoke kind, so the
        /// two DispId values must stay equal.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_PreferredDevice([In()] int DeviceType);

        /// <summary>
        /// pVal comes last, after the index argument, which is where a COM property put takes its
        /// new value; set_PreferredDevice(t, name) and get_PreferredDevice(t) address the same
        /// property entry.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_PreferredDevice([In()] int DeviceType, [In()] [MarshalAs(UnmanagedType.BStr)] string pVal);
    }
    
    /// <summary>
    /// The ComSourceInterfaces string lists source interface names separated and ended by null
    /// characters, hence the trailing \0\0; the runtime uses it to connect OnMajorEvent and
    /// OnMinorEvent handlers to the COM object's events. ClassInterfaceType.None means no class
    /// interface is generated, so callers reach the object only through the interfaces it lists.
    /// </summary>
    [Guid("39EE2B56-3EC4-11D5-8720-00A0248A5955")]
    [TypeLibType(((short)(11)))]
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("TotalRecorderLib._ITotalRecorderApplicationEvents\0\0")]
    public class TotalRecorderApplicationClass : ITotalRecorderApplication, TotalRecorderApplication, _ITotalRecorderApplicationEvents_Event {
        
        /// <summary>
        /// Calling Quit does not release the runtime-callable wrapper's COM reference; that
        /// reference stays held until Marshal.ReleaseComObject or garbage collection frees it.
        /// </summary>
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Quit();
        
        /// <summary>
        /// No range check happens in managed code: Channel goes to the server as given, and if the
        /// server signals failure, the call throws instead of returning a double.
        /// </summary>
        [DispId(19)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern double get_Level([In()] int Channel);
        
        /// <summary>
        /// DISPIDs are scoped to one interface, so 27 here does not clash with Paste's 27 on
        /// TotalRecorderDocumentClass.
        /// </summary>
        [DispId(27)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ClearPreRecording();
        
        /// <summary>
        /// The wrapper keeps no state of its own, so whatever a call like this changes is held by
        /// the COM object behind it.
        /// </summary>
        [DispId(33)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void FindNextSplitPoint();
        
        [DispId(34)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SaveAsSplit();
        
        /// <summary>
        /// These add-on parameters carry no [In] attribute, unlike most in this file, but by-value
        /// ints and strings marshal inward only anyway, so behaviour is the same.
        /// </summary>
        [DispId(39)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_AddonName(int AddonNumber);
        
        /// <summary>
        /// This has the reverse signature of get_AddonName: a name in, an int out. The managed
        /// string is copied into a temporary BSTR that the marshaller frees after the call.
        /// </summary>
        [DispId(40)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int get_AddonNumber([MarshalAs(UnmanagedType.BStr)] string AddonName);
        
        [DispId(41)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int get_AddonParamsCount(int AddonNumber);
        
        /// <summary>
        /// Each add-on parameter call takes AddonNumber first, then either a parameter number or,
        /// in get_AddonParamNumber, a BSTR name for which it returns the number.
        /// </summary>
        [DispId(42)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_AddonParamName(int AddonNumber, int ParameterNumber);

        [DispId(43)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int get_AddonParamNumber(int AddonNumber, [MarshalAs(UnmanagedType.BStr)] string ParameterName);
        
        /// <summary>
        /// Together with set_AddonParamValue at the same DISPID 44, this is one double-valued
        /// property indexed by AddonNumber and ParameterNumber.
        /// </summary>
        [DispId(44)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern double get_AddonParamValue(int AddonNumber, int ParameterNumber);

        /// <summary>
        /// The new value comes last, so set_AddonParamValue(2, 0, 0.5) writes 0.5 at the index pair
        /// (2, 0) that get_AddonParamValue(2, 0) reads.
        /// </summary>
        [DispId(44)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void set_AddonParamValue(int AddonNumber, int ParameterNumber, [In()] double pVal);
        
        /// <summary>
        /// Nothing in this wrapper calls this after set_AddonParamValue; any ordering between the
        /// two is left to the caller and the server.
        /// </summary>
        [DispId(45)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void AddonExecuteChanges(int AddonNumber);
        
        /// <summary>
        /// Adding a handler makes the runtime connect a sink to the COM object's connection point
        /// for the source interface named in ComSourceInterfaces, and removing it disconnects that
        /// sink; the handler runs on the thread COM delivers the call to.
        /// </summary>
        [method: MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern event _ITotalRecorderApplicationEvents_OnMajorEventEventHandler OnMajorEvent;
        
        /// <summary>
        /// This is wired the same way as OnMajorEvent but with its own delegate type; a handler
        /// left attached keeps its sink connected until it is removed.
        /// </summary>
        [method: MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern event _ITotalRecorderApplicationEvents_OnMinorEventEventHandler OnMinorEvent;
    }
    
    /// <summary>
    /// The mixer, document, parameter and format classes carry the creatable flag only, with no
    /// app-object or licensed bit.
    /// </summary>
    [Guid("BE6C355C-54D5-11D5-8745-00A0248A5955")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    public class TotalRecorderConfigurationClass : ITotalRecorderConfiguration, TotalRecorderConfiguration {
        
        /// <summary>
        /// Rules are reached both by number, here, and by name as a BSTR in the calls that follow;
        /// only get_FileNameRule and set_FileNameRule form a read/write pair, sharing DISPID 48.
        /// </summary>
        [DispId(45)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_FileNameRuleName(int iRuleNumber);
        
        /// <summary>
        /// Like get_FileNameRuleSample, this takes a description string rather than a rule name.
        /// </summary>
        [DispId(46)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_FileNameRuleErrorMessage([MarshalAs(UnmanagedType.BStr)] string RuleDescription);
        
        /// <summary>
        /// This takes a rule name, not a description; both are plain BSTR strings, so passing the
        /// wrong one still compiles.
        /// </summary>
        [DispId(47)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_FileNameRuleDelErrorMessage([MarshalAs(UnmanagedType.BStr)] string RuleName);
        
        [DispId(48)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_FileNameRule([MarshalAs(UnmanagedType.BStr)] string RuleName);
        
        /// <summary>
        /// RuleName is the index and pVal the new value; swapping them also compiles because both
        /// are strings, so argument order is the caller's to keep.
        /// </summary>
        [DispId(48)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void set_FileNameRule([MarshalAs(UnmanagedType.BStr)] string RuleName, [In()] [MarshalAs(UnmanagedType.BStr)] string pVal);
        
        [DispId(50)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_FileNameRuleSample([MarshalAs(UnmanagedType.BStr)] string RuleDescription);

        /// <summary>
        /// If the server signals failure through its HRESULT, the call throws instead of returning
        /// a string.
        /// </summary>
        [DispId(57)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_KnownPlayerName(int iPlayerNumber);
    }
    
    /// <summary>
    /// Many save methods here end in an optional object Format marshalled as a VARIANT, so the
    /// managed side accepts any value and the server decides what it takes.
    /// </summary>
    [Guid("AD6A0F77-4373-11D5-8728-00A0248A5955")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    public class TotalRecorderDocumentClass : ITotalRecorderDocument, TotalRecorderDocument {
        
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Activate();
        
        /// <summary>
        /// Both arguments are optional VARIANTs. Type.Missing, which C# passes when they are
        /// omitted, marshals as a VARIANT marked not supplied; an explicit null marshals instead as
        /// an empty VARIANT, which is a different value to the server.
        /// </summary>
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Close([In(), Optional(), MarshalAs(UnmanagedType.Struct)] object SaveChanges, [In(), Optional(), MarshalAs(UnmanagedType.Struct)] object FileName);
        
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Save();
        
        /// <summary>
        /// FileName here is an optional VARIANT, unlike Open and InsertFile, which require a BSTR,
        /// so a string passed here travels as a VARIANT holding a BSTR.
        /// </summary>
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SaveAs([In(), Optional(), MarshalAs(UnmanagedType.Struct)] object FileName, [In(), Optional(), MarshalAs(UnmanagedType.Struct)] object Format);
        
        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Open([In(), MarshalAs(UnmanagedType.BStr)] string FileName);
        
        /// <summary>
        /// StartPosition and EndPosition are passed as given, with no check that start precedes
        /// end; (f, 2.5, 10.0) hands the server exactly those two values in that order.
        /// </summary>
        [DispId(15)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SavePartAs([In(), MarshalAs(UnmanagedType.BStr)] string FileName, [In()] double StartPosition, [In()] double EndPosition, 
        [In(), Optional(), MarshalAs(UnmanagedType.Struct)] object Format);
        
        [DispId(22)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Undo();
        
        [DispId(23)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Redo();
        
        /// <summary>
        /// The selection and clipboard calls take no arguments, so they act on whatever selection
        /// and clipboard state the COM object holds at the time of the call.
        /// </summary>
        [DispId(24)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void CutSelection();
        
        [DispId(25)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void CopySelection();
        
        [DispId(26)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void DeleteSelection();
        
        [DispId(27)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Paste();
        
        [DispId(28)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void InsertFile([In(), MarshalAs(UnmanagedType.BStr)] string FileName);
        
        [DispId(29)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SplitNow();
        
        /// <summary>
        /// ApplyToSelection is a bool, which COM interop marshals by default as a VARIANT_BOOL
        /// whose true is -1; FadeDuration and FadeType are plain ints passed unchanged.
        /// </summary>
        [DispId(30)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void FadeInOut([In()] bool ApplyToSelection, [In()] int FadeDuration, [In()] int FadeType);
        
        [DispId(32)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void RemoveDcOffset();
        
        /// <summary>
        /// This pairs with set_NormalizationChannel under DISPID 33 as one double property indexed
        /// by Channel: set_NormalizationChannel(1, 0.8) writes the slot that
        /// get_NormalizationChannel(1) reads.
        /// </summary>
        [DispId(33)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern double get_NormalizationChannel(int Channel);
        
        [DispId(33)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void set_NormalizationChannel(int Channel, [In()] double pVal);
        
        [DispId(34)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void PausesReduction([In()] double PauseLevel, [In()] double PauseDuration);
        
        /// <summary>
        /// Despite the get_ prefix, no set_ shares DISPID 35, and besides Channel it takes a double
        /// IgnoredDuration, so it is a read-only call with two arguments.
        /// </summary>
        [DispId(35)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern double get_NormalizationIgnorePeaks(int Channel, double IgnoredDuration);
        
        /// <summary>
        /// MixingClipboard and MixingFile take the same three doubles in the same order and add a
        /// Trim flag, with MixingFile adding a file name last, so the leading arguments carry over
        /// between these three calls.
        /// </summary>
        [DispId(36)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Remix([In()] double Volume1, [In()] double Volume2, [In()] double CrossfadeSeconds);
        
        [DispId(37)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void MixingClipboard([In()] double Volume1, [In()] double Volume2, [In()] double CrossfadeSeconds, [In()] bool Trim);
        
        [DispId(38)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void MixingFile([In()] double Volume1, [In()] double Volume2, [In()] double CrossfadeSeconds, [In()] bool Trim, 
        [In(), MarshalAs(UnmanagedType.BStr)] string FileName);
        
        [DispId(39)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SaveMixedSeparatelyAs([In()] int PartNumber, [In(), MarshalAs(UnmanagedType.BStr)] string FileName, 
        [In(), Optional(), MarshalAs(UnmanagedType.Struct)] object Format);
        
        [DispId(40)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void InsertSilence([In()] double SilenceDuration);
        
        /// <summary>
        /// Unlike SaveAs, FileName here is a required BSTR and only Format is optional; SaveVideoAs
        /// and SaveVideoFrameAs take just a file name.
        /// </summary>
        [DispId(52)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SaveAudioAs([In(), MarshalAs(UnmanagedType.BStr)] string FileName, [In(), Optional(), MarshalAs(UnmanagedType.Struct)] object Format);
        
        [DispId(53)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SaveVideoAs([In(), MarshalAs(UnmanagedType.BStr)] string FileName);
        
        [DispId(54)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SaveVideoFrameAs([In(), MarshalAs(UnmanagedType.BStr)] string FileName);
        
        [DispId(55)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void AddAudioStream([In(), MarshalAs(UnmanagedType.BStr)] string FileName);
        
        /// <summary>
        /// LeftChannel and RightChannel go straight through: (f, 0.5, 0.5, Type.Missing) sends 0.5
        /// for each and leaves Format unset.
        /// </summary>
        [DispId(56)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SaveAsMono([In(), MarshalAs(UnmanagedType.BStr)] string FileName, [In()] double LeftChannel, [In()] double RightChannel, 
        [In(), Optional(), MarshalAs(UnmanagedType.Struct)] object Format);
        
        /// <summary>
        /// PreserveTone crosses as a VARIANT_BOOL like the other bool arguments, and Speed is a
        /// double with no range check in managed code.
        /// </summary>
        [DispId(57)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SaveAsSpeed([In(), MarshalAs(UnmanagedType.BStr)] string FileName, [In()] double Speed, [In()] bool PreserveTone, 
        [In(), Optional(), MarshalAs(UnmanagedType.Struct)] object Format);
    }
    
    /// <summary>
    /// Every member except ExecuteChanges takes LineDestination first, and all but get_MultiSelect
    /// and ExecuteChanges also take LineNumber, so a line is addressed by that pair.
    /// </summary>
    [Guid("BE6C3556-54D5-11D5-8745-00A0248A5955")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    public class TotalRecorderMixerClass : ITotalRecorderMixer, TotalRecorderMixer {
        
        /// <summary>
        /// The bool result is converted from a VARIANT_BOOL, so zero reads as false and any nonzero
        /// value as true.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool get_MultiSelect([In()] int LineDestination);
        
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_LineName([In()] int LineDestination, [In()] int LineNumber);
        
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_LineShortName([In()] int LineDestination, [In()] int LineNumber);
        
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_LineDeviceName([In()] int LineDestination, [In()] int LineNumber);
        
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int get_LineType([In()] int LineDestination, [In()] int LineNumber);
        
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int get_LineChannels([In()] int LineDestination, [In()] int LineNumber);
        
        /// <summary>
        /// get_/set_LineOnOff share DISPID 10 as one int property keyed by destination and line;
        /// the value is an int, not a bool, so any number passes through unchecked.
        /// </summary>
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int get_LineOnOff([In()] int LineDestination, [In()] int LineNumber);
        
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void set_LineOnOff([In()] int LineDestination, [In()] int LineNumber, [In()] int pVal);
        
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern double get_LineVolume([In()] int LineDestination, [In()] int LineNumber, [In()] int Channel);
        
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void set_LineVolume([In()] int LineDestination, [In()] int LineNumber, [In()] int Channel, [In()] double pVal);
        
        /// <summary>
        /// Nothing in this wrapper calls this after set_LineOnOff or set_LineVolume; any ordering
        /// between them is left to the caller.
        /// </summary>
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ExecuteChanges();
    }
    
    /// <summary>
    /// Clear sits at DISPID 13 in this class, while TotalRecorderSoundFormatClass uses 13 for
    /// Validate; DISPIDs are per interface, so both stand.
    /// </summary>
    [Guid("BE6C3558-54D5-11D5-8745-00A0248A5955")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    public class TotalRecorderRecordingParametersClass : ITotalRecorderRecordingParameters, TotalRecorderRecordingParameters {
        
        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Clear();
    }
    
    /// <summary>
    /// This class implements ITotalRecorderSoundFormat with methods of the same names and
    /// signatures; changing a signature on one side leaves the interface member unimplemented, and
    /// the class stops compiling.
    /// </summary>
    [Guid("BE6C3554-54D5-11D5-8745-00A0248A5955")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    [DefaultMember("Name")]
    public class TotalRecorderSoundFormatClass : ITotalRecorderSoundFormat, TotalRecorderSoundFormat {
        
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Clear();
        
        /// <summary>
        /// The order of members in the class does not set vtable slots; calls go through the
        /// interface, whose declaration order is what counts.
        /// </summary>
        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Validate();
    }
}
