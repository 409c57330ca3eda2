// Stand-in for the STL regex builder's node chain: 32-byte nodes with the kind at 8, flags at
// 12, next at 16 and prev at 24; the builder holds the root at 0 and the current node at 8.
using System;

internal partial class Module1
{
    internal unsafe static void frq(std.acc* h, std._Node_type _Type)
    {
        long current = *(long*)((long)h + 8);
        long node = gkr(32);
        *(long*)node = 0L;
        *(int*)(node + 8) = (int)_Type;
        *(int*)(node + 12) = 0;
        *(long*)(node + 16) = 0L;
        *(long*)(node + 24) = current;
        *(long*)(current + 16) = node;
        *(long*)((long)h + 8) = node;
    }

    internal unsafe static void ffc(std.aag* _Beg, std._Root_node* _End)
    {
        while ((long)_Beg != (long)_End)
        {
            std.aag* next = *(std.aag**)((long)_Beg + 16);
            delete(_Beg, 32UL);
            _Beg = next;
        }
    }

    internal static void gmw(std.regex_constants.error_type _Code)
    {
        throw new ArgumentException("regex error " + (int)_Code);
    }
}
