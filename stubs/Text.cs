// Stand-in for Win32's MultiByteToWideChar (measuring only) and the C runtime's "C" locale
// collation, _Strcoll and _Strxfrm.
using System.Text;

internal partial class Module1
{
    internal unsafe static int MultiByteToWideChar(uint _CodePage, uint _Flags, sbyte* _Str, int _Count, char* _Wide, int _WideCount)
    {
        // Counts the UTF-16 units the bytes decode to in the process's default encoding.
        return Encoding.Default.GetCharCount((byte*)_Str, _Count);
    }

    internal unsafe static int _Strcoll(sbyte* _First1, sbyte* _Last1, sbyte* _First2, sbyte* _Last2, _Collvec* _Vector)
    {
        // The "C" locale orders texts by their unsigned bytes; a proper prefix comes first.
        for (; _First1 != _Last1 && _First2 != _Last2; _First1++, _First2++)
        {
            if (*_First1 != *_First2)
            {
                return (byte)*_First1 - (byte)*_First2;
            }
        }

        return (_First1 != _Last1 ? 1 : 0) - (_First2 != _Last2 ? 1 : 0);
    }

    internal unsafe static ulong _Strxfrm(sbyte* _First1, sbyte* _Last1, sbyte* _First2, sbyte* _Last2, _Collvec* _Vector)
    {
        // The "C" key of a text is the text itself; it is copied only when it fits.
        ulong length = (ulong)(_Last2 - _First2);
        if (length <= (ulong)(_Last1 - _First1))
        {
            System.Buffer.MemoryCopy(_First2, _First1, length, length);
        }

        return length;
    }
}
