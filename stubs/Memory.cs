// Stand-in for the C++ runtime's operator new and delete, over NativeMemory.
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    internal unsafe static long gkr(ulong _Size)
    {
        // An impossible size makes NativeMemory throw OutOfMemoryException.
        return (long)NativeMemory.Alloc((nuint)_Size);
    }

    internal unsafe static void glh(long _Ptr)
    {
        NativeMemory.Free((void*)_Ptr);
    }

    internal unsafe static void delete(void* _Ptr, ulong _Size)
    {
        NativeMemory.Free(_Ptr);
    }

    internal static void dwv()
    {
        throw new OutOfMemoryException();
    }
}
