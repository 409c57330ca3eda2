// Stand-in for the C runtime's exit registration (_atexit_m) and its exit cleanup (ebq), which
// flushes every C stream.
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    [DllImport("libc")]
    private unsafe static extern int fflush(_iobuf* _File);

    internal unsafe static void _atexit_m(delegate*<void> _Func)
    {
        IntPtr routine = (IntPtr)_Func;
        AppDomain.CurrentDomain.ProcessExit += (_, _) => ((delegate*<void>)routine)();
    }

    internal unsafe static void ebq()
    {
        fflush(null);
    }
}
