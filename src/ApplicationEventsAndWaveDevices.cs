/*
 * Declares managed views of COM types: a dispatch-only event interface with two notifications, a
 * matching parameterless delegate for each, and a creatable class for querying wave devices. None
 * of the members has a managed body, so the runtime hands each call to the underlying COM object,
 * which is matched to these types by their GUIDs. The named test assembly can reach internal
 * members.
 */
[assembly: System.Reflection.AssemblyVersion("1.0.0.0")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Interop.TotalRecorderLib.Tests")]

namespace TotalRecorderLib
{
    /// <summary>
    /// The COM side reaches each method through IDispatch by its DispId, so the DispId values must
    /// match the type library, not the method names or their order.
    /// </summary>
    [System.Runtime.InteropServices.Guid("39EE2B57-3EC4-11D5-8720-00A0248A5955")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.ComImport()]
    public interface _ITotalRecorderApplicationEvents
    {
        [System.Runtime.InteropServices.DispId(0x00000001)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnMajorEvent();
        [System.Runtime.InteropServices.DispId(0x00000002)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnMinorEvent();
    }

    /// <summary>
    /// This is the handler signature for OnMajorEvent, and it is kept out of COM so it is not
    /// exported into a type library.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _ITotalRecorderApplicationEvents_OnMajorEventEventHandler();

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _ITotalRecorderApplicationEvents_OnMinorEventEventHandler();

    /// <summary>
    /// With FCanCreate and ComImport, the class can be created with new while COM handles
    /// activation through this GUID, and ClassInterfaceType.None means only the implemented
    /// interfaces are exposed.
    /// </summary>
    [System.Runtime.InteropServices.Guid("BE6C355A-54D5-11D5-8745-00A0248A5955")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class TotalRecorderWaveDevicesClass : ITotalRecorderWaveDevices, TotalRecorderWaveDevices
    {
        [System.Runtime.InteropServices.DispId(0x00000004)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int get_DevicesCount([System.Runtime.InteropServices.In] int DeviceType);
        [System.Runtime.InteropServices.DispId(0x00000005)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_DeviceName([System.Runtime.InteropServices.In] int DeviceType, [System.Runtime.InteropServices.In] int DeviceNumber);
        /// <summary>
        /// This getter and the setter below share DispId 6, so COM treats them as the get and put
        /// halves of one PreferredDevice property, and the value is marshalled as a BSTR both ways.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x00000006)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_PreferredDevice([System.Runtime.InteropServices.In] int DeviceType);
        [System.Runtime.InteropServices.DispId(0x00000006)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void set_PreferredDevice([System.Runtime.InteropServices.In] int DeviceType, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pVal);
    }
}
