/*
 * Checks Module1's regex helpers: digit values in bases 8, 10 and 16, bitwise operators on three
 * flag enums, and a builder's node chain. For the chain, each helper gets a hand-built 32-byte
 * root with the builder's root at 0 and current node at 8. The test then reads the next, prev and
 * kind slots back.
 */
using System;
using System.Runtime.InteropServices;
using Xunit;

public unsafe class RegexTests
{
    [Fact]
    public void DigitsAreReadInTheirBase()
    {
        // In base 8, '8' is out of range and gives -1. Letters count only in base 16, in either
        // case, so 'c' gives 12, 'F' gives 15, and 'g' gives -1.
        Assert.Equal(7, Module1.fer(null, (sbyte)'7', 8));
        Assert.Equal(-1, Module1.fer(null, (sbyte)'8', 8));
        Assert.Equal(9, Module1.fer(null, (sbyte)'9', 10));
        Assert.Equal(-1, Module1.fer(null, (sbyte)'a', 10));
        Assert.Equal(12, Module1.fer(null, (sbyte)'c', 16));
        Assert.Equal(15, Module1.fer(null, (sbyte)'F', 16));
        Assert.Equal(-1, Module1.fer(null, (sbyte)'g', 16));
    }

    [Fact]
    public void FlagsCombine()
    {
        var s = (std.regex_constants.syntax_option_type)6;
        var m = (std.regex_constants.match_flag_type)6;
        var n = (std._Node_flags)6;
        // With 6 (binary 110) and 3 (011): fem gives AND 2 for both enum types, fen gives OR 7 and
        // feq gives the complement ~6.
        Assert.Equal(2, (int)Module1.fem(s, (std.regex_constants.syntax_option_type)3));
        Assert.Equal(2, (int)Module1.fem(m, (std.regex_constants.match_flag_type)3));
        Assert.Equal(7, (int)Module1.fen(m, (std.regex_constants.match_flag_type)3));
        Assert.Equal(~6, (int)Module1.feq(m));
        // feo and fep change m in place: 6 AND 3 leaves 2, then 2 OR 1 gives 3.
        Assert.Equal(2, (int)*Module1.feo(&m, (std.regex_constants.match_flag_type)3));
        Assert.Equal(3, (int)*Module1.fep(&m, (std.regex_constants.match_flag_type)1));
        // The node-flag operators give AND 2, OR 7 and XOR 5 on 6 and 3. The in-place forms then
        // turn n from 6 to 7 (OR 1) and from 7 to 4 (XOR 3).
        Assert.Equal(2, (int)Module1.fet(n, (std._Node_flags)3));
        Assert.Equal(7, (int)Module1.feu(n, (std._Node_flags)3));
        Assert.Equal(5, (int)Module1.fev(n, (std._Node_flags)3));
        Assert.Equal(7, (int)*Module1.few(&n, (std._Node_flags)1));
        Assert.Equal(4, (int)*Module1.fex(&n, (std._Node_flags)3));
    }

    [Fact]
    public void NodeChainIsEndedAndReleased()
    {
        long root = (long)NativeMemory.AllocZeroed(32);
        long* builder = stackalloc long[] { root, root };
        // fny returns the root and links one new node after it: root's next (offset 16) and the
        // builder's current both point to the new node. The new node's prev is the root and its
        // kind is _N_end.
        Assert.Equal(root, (long)Module1.fny((std.acc*)builder));
        long end = *(long*)(root + 16);
        Assert.Equal(end, builder[1]);
        Assert.Equal(root, *(long*)(end + 24));
        Assert.Equal((int)std._Node_type._N_end, *(int*)(end + 8));

        long owner = (long)builder;
        // owner holds the builder's address. After fln the root slot is 0, and the second call
        // checks that a builder with no root is accepted.
        Module1.fln((std.abo*)&owner);
        Assert.Equal(0L, builder[0]);
        Module1.fln((std.abo*)&owner);

        builder[0] = builder[1] = (long)NativeMemory.AllocZeroed(32);
        Module1.fny((std.acc*)builder);
        Module1.fnv((std.acc*)builder);
        Assert.Equal(0L, builder[0]);

        long node = (long)NativeMemory.Alloc(32);
        Assert.Equal(node, (long)Module1.flp((std.abp*)&node));
        // flo hands the node out and clears the slot. The next flq therefore meets a null slot,
        // and the node is released through fmk instead. The last flq gets a slot that still holds
        // a node.
        std.abq* held = Module1.flo((std.abp*)&node);
        Assert.Equal(0L, node);
        Module1.flq((std.abp*)&node);
        Module1.fmk(null, held);
        node = (long)NativeMemory.Alloc(32);
        Module1.flq((std.abp*)&node);

        // fnq with code 7 is expected to throw ArgumentException whose message contains the code.
        Assert.Contains("7", Assert.Throws<ArgumentException>(() => Module1.fnq(null, (std.regex_constants.error_type)7)).Message);
    }
}
