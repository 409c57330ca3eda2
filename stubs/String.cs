// Stand-in for the STL string (fn: text in place while capacity is 15 or less, else a pointer to
// it at 0; size at 16; capacity at 24) and the streams over C files that read and format it.
internal partial class Module1
{
    internal unsafe static void egc(std.fn* h)
    {
        if (*(ulong*)((long)h + 24) > 15)
        {
            glh(*(long*)h);
        }

        *(sbyte*)h = 0;
        *(ulong*)((long)h + 16) = 0;
        *(ulong*)((long)h + 24) = 15;
    }

    internal unsafe static void egh(std.fn* h, std.fn* _Right)
    {
        ulong size = *(ulong*)((long)_Right + 16);
        sbyte* source = (*(ulong*)((long)_Right + 24) > 15) ? *(sbyte**)_Right : (sbyte*)_Right;
        sbyte* text = (sbyte*)h;
        if (size > 15)
        {
            text = (sbyte*)gkr(size + 1);
            *(long*)h = (long)text;
            *(ulong*)((long)h + 24) = size;
        }

        System.Buffer.MemoryCopy(source, text, size + 1, size + 1);
        *(ulong*)((long)h + 16) = size;
    }

    internal unsafe static void ews(std.fn* h, sbyte _Ch)
    {
        ulong size = *(ulong*)((long)h + 16);
        ulong capacity = *(ulong*)((long)h + 24);
        sbyte* text = (capacity > 15) ? *(sbyte**)h : (sbyte*)h;
        if (size == capacity)
        {
            // Full: the text moves to a buffer twice as large.
            sbyte* buffer = (sbyte*)gkr(capacity * 2 + 1);
            System.Buffer.MemoryCopy(text, buffer, size, size);
            if (capacity > 15)
            {
                glh((long)text);
            }

            text = buffer;
            *(long*)h = (long)buffer;
            *(ulong*)((long)h + 24) = capacity * 2;
        }

        text[size] = _Ch;
        text[size + 1] = 0;
        *(ulong*)((long)h + 16) = size + 1;
    }

    internal unsafe static std.ih* hox(std.ih* _Istr, std.fn* _Str, sbyte _Delim)
    {
        // Reads up to the delimiter, which is taken but not stored, or to the end of the file.
        sbyte ch = 0;
        egc(_Str);
        while (etl(&ch, *(_iobuf**)_Istr) && ch != _Delim)
        {
            ews(_Str, ch);
        }

        return _Istr;
    }

    internal unsafe static void gil(std.ios_base* h, int _Flags)
    {
        *(int*)h |= _Flags;
    }

    internal unsafe static void fav(std.ih._Sentry_base* h)
    {
        // These streams take no lock, so nothing is released.
    }
}
