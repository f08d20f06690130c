// Stand-in support for stubs/native (compiled into the program by native.targets): loads the ole32
// stand-in (libole32.so, soname "ole32.dll") when the program's module initializes. Mono's own
// COM creation (System.__ComObject in mscorlib) looks for "ole32.dll" without the program's
// <dllmap>, and finds it only because it is already loaded: see ole32.c. Mono runs this at the
// start of the program, or, where the program is loaded as a library (tests), when the first of
// its types with static state is initialized (e.g. LoggerClient, which QuestOfOffice reaches
// before it creates a COM object).
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace System.Runtime.CompilerServices
{
    // .NET Framework 4.8 lacks this attribute; the compiler takes one declared in the assembly.
    [AttributeUsage(AttributeTargets.Method, Inherited = false)]
    internal sealed class ModuleInitializerAttribute : Attribute
    {
    }
}

namespace NativeStandIns
{
    internal static class Ole32Preload
    {
        [DllImport("ole32.dll")]
        private static extern int CoCreateInstance(ref Guid clsid, IntPtr outer, uint context, ref Guid iid, out IntPtr obj);

        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void Load()
        {
            // Loads the library and binds the entry point without calling it.
            Marshal.Prelink(typeof(Ole32Preload).GetMethod(nameof(CoCreateInstance), BindingFlags.NonPublic | BindingFlags.Static));
        }
    }
}
