// Stand-in for the Windows Script Host object model (IWshRuntimeLibrary, WScript.Shell) that the
// scorer (003, shortcut targets) and the program (008, recent-file shortcuts) call. Only the
// declarations those callers use: there is no WScript.Shell here, so using the COM class
// (new WshShellClass(), or Activator.CreateInstance on its CLSID) fails with a catchable
// InvalidCastException (stubs/native/ole32.c), and the callers' error handling takes over.
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IWshRuntimeLibrary
{
    [ComImport, Guid("41904400-BE18-11D3-A28B-00104BD35090"), CoClass(typeof(WshShellClass))]
    public interface WshShell
    {
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object CreateShortcut(string PathLink);
    }

    [ComImport, Guid("72C24DD5-D70A-438B-8A42-98424B88AFB8"), ClassInterface(ClassInterfaceType.None)]
    public class WshShellClass : WshShell
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object CreateShortcut(string PathLink);
    }

    [ComImport, Guid("F935DC23-1CF0-11D0-ADB9-00C04FD58A0B")]
    public interface IWshShortcut
    {
        string TargetPath { get; set; }

        void Save();
    }
}
