/*
 * Calls Module1's container helpers directly on raw memory laid out by hand: a map, vector
 * storage, vector and text iterators, and pointer exchanges. Each test builds the bytes a helper
 * reads, with the map's head pointer at 0 and count at 8, or a vector's first, last and end at 0,
 * 8 and 16. It then checks the result by reading those offsets back.
 */
using System;
using System.Runtime.InteropServices;
using Xunit;

public unsafe class ContainerTests
{
    [Fact]
    public void MapFindsKeysAndFreesItsNodes()
    {
        std.hb map = default;
        // ewy has to run first. Every link made below and the last lookup miss refer to the head
        // pointer it leaves at offset 0.
        Module1.ewy(&map);
        long head = *(long*)&map;
        std.nh value = default;
        *(uint*)&value = 7;
        // The same value struct is reused for keys 7 and 9, so this test relies on each node
        // keeping the key it held when it was made.
        long root = (long)Module1.eqg(&map, &value);
        *(uint*)&value = 9;
        long right = (long)Module1.eqx(&map, &value);
        // The tree the map would build: 7 black at the root, 9 red on its right.
        *(long*)(head + 8) = root;
        *(long*)head = root;
        *(long*)(head + 16) = right;
        *(byte*)(root + 24) = 1;
        *(long*)(root + 16) = right;
        *(long*)(right + 8) = root;
        *(long*)((long)&map + 8) = 2;

        // Key 9 is a hit. evd and ewn both reach its key, and eve is asserted true when comparing
        // the hit with the end from evm.
        uint key = 9;
        std.vj found;
        std.vj end;
        Module1.evm(&map, &end);
        Module1.evl(&map, &found, &key);
        Assert.Equal(9u, *(uint*)Module1.evd(&found));
        Assert.Equal(9u, *(uint*)Module1.ewn(&found));
        Assert.True(Module1.eve((std.vk*)&found, (std.vk*)&end));
        key = 7;
        Module1.evl(&map, &found, &key);
        Assert.Equal(7u, *(uint*)Module1.eww((std.vk*)&found));
        // Key 8 falls between the two stored keys, and ewo is asserted true when comparing that
        // miss with end. So eve and ewo hold in opposite cases.
        key = 8;
        Module1.evl(&map, &found, &key);
        Assert.True(Module1.ewo((std.vk*)&found, (std.vk*)&end));
        // Key 10 is above both keys, so the miss is checked as the raw head pointer itself.
        key = 10;
        Module1.evl(&map, &found, &key);
        Assert.Equal(head, *(long*)&found);
        // eyn gets the map only after every lookup, because nothing reads the head or the nodes
        // after this call.
        Module1.eyn((std.wy*)&map);
    }

    [Fact]
    public void VectorStorageIsFreedAndCleared()
    {
        long* v = stackalloc long[4];
        // Six release calls, one for each vector struct type, all given the same three-slot layout
        // through a cast.
        Action<IntPtr>[] frees = { p => Module1.fhb((std.aaf*)p), p => Module1.fkc((std.abg*)p), p => Module1.fkh((std.abh*)p), p => Module1.fkj((std.abi*)p), p => Module1.flr((std.abr*)p), p => Module1.fmg((std.abs*)p) };
        foreach (Action<IntPtr> free in frees)
        {
            // Each round allocates a new 48-byte block. The previous round's block was handed to
            // the release call, and the slots were zeroed. Last is set to 24 and end to 48.
            v[0] = (long)NativeMemory.Alloc(48);
            v[1] = v[0] + 24;
            v[2] = v[0] + 48;
            free((IntPtr)v);
            Assert.True(v[0] == 0 && v[1] == 0 && v[2] == 0);
        }
    }

    [Fact]
    public void VectorElementsAreAddressedAndWalked()
    {
        uint* data = stackalloc uint[4];
        long vector = (long)data;
        // Index 2 lands 48 bytes in, so fih steps 24 bytes per element. fmz with index 3 lands 12
        // bytes in, which is 4 bytes per element.
        Assert.Equal(vector + 48, (long)Module1.fih((std.aaf*)&vector, 2));
        Assert.Equal(vector + 12, (long)Module1.fmz((std.abi*)&vector, 3));
        std.abw it;
        Module1.fnc((std.abi*)&vector, &it);
        // The iterator from fnc starts at first. fnh with 2 gives a position 8 bytes on, read back
        // through its pointer at offset 0.
        Assert.Equal(vector + 8, *(long*)Module1.fnh(&it, 2));
        Module1.fng(&it, data + 1, null);
        Assert.Equal(vector + 4, *(long*)&it);
        std.zn at;
        Module1.fni(&at, data, null);
        Assert.Equal(vector + 12, *(long*)Module1.fnn(&at, 3));
    }

    [Fact]
    public void PointersAreExchangedAndTextIsWalked()
    {
        long slot = 1;
        long next = 2;
        // Each call is checked to return the slot's old value and leave next in it. So the results
        // run 1 to 5, and after the fifth call the slot holds 6.
        Assert.Equal(1L, (long)Module1.epw((std.jj**)&slot, (std.jj**)&next));
        next = 3;
        Assert.Equal(2UL, Module1.epy((ulong*)&slot, (ulong*)&next));
        next = 4;
        Assert.Equal(3L, (long)Module1.eqp((std.jj**)&slot, (void**)&next));
        next = 5;
        Assert.Equal(4L, (long)Module1.erj((std.kp**)&slot, (void**)&next));
        next = 6;
        Assert.Equal(5L, (long)Module1.fom((std.abq**)&slot, (void**)&next));
        Assert.Equal(6L, slot);

        // Two bytes with no terminator. The end iterator is placed two past the start.
        sbyte* text = stackalloc sbyte[] { 111, 107 };
        std.us it;
        std.us end;
        std.ue start;
        Module1.fhg(&it);
        Assert.Equal(0L, *(long*)&it);
        Module1.fhg(&it, text, null);
        Module1.fhg(&end, text + 2, null);
        Module1.fis(&start, text, null);
        Assert.Equal((long)text, *(long*)&start);
        Assert.Equal(111, *Module1.fil(&it));
        // fij is true with the iterator on the first byte, and fiv is true once it has advanced
        // twice to end, so the two compare in opposite senses.
        Assert.True(Module1.fij(&it, &end));
        Assert.Equal(107, *Module1.fjp(Module1.fik(&it)));
        Module1.fik(&it);
        Assert.True(Module1.fiv(&it, &end));
        Assert.Equal((long)(text + 2), (long)Module1.fkb(&it));
        // fcr is checked against sbyte.MaxValue (127) and fcs against byte.MaxValue (255).
        Assert.Equal(sbyte.MaxValue, Module1.fcr());
        Assert.Equal(byte.MaxValue, Module1.fcs());
    }
}
