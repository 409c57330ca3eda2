using System.Runtime.InteropServices;

// The wrapper's own native class; eue takes its this pointer and reads nothing through it.
internal struct CStorageDiag
{
}

internal partial class Module1
{
    // The module's static string. Its text is not part of this source and stays hidden.
    internal unsafe static sbyte* ckm;

    [DllImport("libc")]
    internal unsafe static extern int fgetc(_iobuf* _File);

    [DllImport("libc")]
    internal unsafe static extern int fputc(int _Ch, _iobuf* _File);

    [DllImport("libc")]
    internal unsafe static extern int ungetc(int _Ch, _iobuf* _File);

    internal static void eth()
    {
        eti();
    }

    internal static void fej()
    {
        fek();
    }

    internal unsafe static std.ij* ekb(std.ij* _Ostr, sbyte* _Val)
    {
        // Writes the text up to its terminating NUL to the stream's file.
        for (; *_Val != 0; _Val++)
        {
            etm(*_Val, *(_iobuf**)_Ostr);
        }

        return _Ostr;
    }
}
