using System.Runtime.InteropServices;

// The tests' own C files, for the stream jobs.
internal unsafe static class Libc
{
    [DllImport("libc")]
    internal static extern _iobuf* tmpfile();

    [DllImport("libc")]
    internal static extern _iobuf* fopen(string _Path, string _Mode);

    [DllImport("libc")]
    internal static extern void rewind(_iobuf* _File);

    [DllImport("libc")]
    internal static extern int fclose(_iobuf* _File);
}
