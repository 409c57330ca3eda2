// Stand-in for the STL map's tree (head node, node making, lookup, erasure) over 48-byte nodes:
// left 0, parent 8, right 16, colour 24 (0 red, 1 black), head flag 25, value at 32.
internal partial class Module1
{
    internal unsafe static long eol(std.jw* h)
    {
        // The head of an empty tree is its own left, parent (root) and right.
        long head = gkr(eqq(1));
        *(long*)head = head;
        *(long*)(head + 8) = head;
        *(long*)(head + 16) = head;
        *(byte*)(head + 24) = 1;
        *(byte*)(head + 25) = 1;

        return head;
    }

    internal unsafe static std.kp* erb(std.jw* h, long _Head, std.nh* _Val)
    {
        long node = gkr(eqq(1));
        *(long*)node = _Head;
        *(long*)(node + 8) = _Head;
        *(long*)(node + 16) = _Head;
        *(byte*)(node + 24) = 0;
        *(byte*)(node + 25) = 0;
        *(std.nh*)(node + 32) = *_Val;

        return (std.kp*)node;
    }

    internal unsafe static long eyc(std.hb* h, uint* _Keyval)
    {
        // Lower bound from the root, then the head unless its key equals the one sought.
        long head = *(long*)h;
        long result = head;
        long node = *(long*)(head + 8);
        while (*(byte*)(node + 25) == 0)
        {
            if (fax(null, (uint*)(node + 32), _Keyval))
            {
                node = *(long*)(node + 16);
            }
            else
            {
                result = node;
                node = *(long*)node;
            }
        }

        if (result == head || fax(null, _Keyval, (uint*)(result + 32)))
        {
            return head;
        }

        return result;
    }

    internal unsafe static void erc(std.ni* h)
    {
        // Rotates each left child up until the node has none, then frees it and goes right.
        long head = *(long*)h;
        long node = *(long*)(head + 8);
        while (*(byte*)(node + 25) == 0)
        {
            long left = *(long*)node;
            if (*(byte*)(left + 25) == 0)
            {
                *(long*)node = *(long*)(left + 16);
                *(long*)(left + 16) = node;
                node = left;
            }
            else
            {
                long right = *(long*)(node + 16);
                glh(node);
                node = right;
            }
        }

        glh(head);
    }
}
