// Stand-in for the STL vectors' storage release: first at 0, last at 8, end at 16.
internal partial class Module1
{
    internal unsafe static void fkl(std.abi* h)
    {
        glh(*(long*)h);
        *(long*)h = 0L;
        *(long*)((long)h + 8) = 0L;
        *(long*)((long)h + 16) = 0L;
    }

    internal unsafe static void fhx(std.aaf* h)
    {
        fkl((std.abi*)h);
    }

    internal unsafe static void fml(std.abr* h)
    {
        fkl((std.abi*)h);
    }

    internal unsafe static void fmn(std.abs* h)
    {
        fkl((std.abi*)h);
    }
}
