/*
 * Covers Module1's helpers for single values and raw memory: the temperature reading, conversion
 * of native text to managed strings, measuring ANSI text, a wide-character buffer, pointer
 * holders, allocation-size limits, durations, byte collation, and the module string. Most checks
 * pass null or hand-made pointers, and compare results with worked numbers.
 */
using System;
using System.Text;
using Xunit;

public unsafe class ValueTests
{
    [Fact]
    public void TemperatureReadsMinus273AsZero()
    {
        // -273 reads as 0, while 41 and -274 come back unchanged.
        Assert.Equal(0, Module1.eue(null, -273));
        Assert.Equal(41, Module1.eue(null, 41));
        Assert.Equal(-274, Module1.eue(null, -274));
    }

    [Fact]
    public void NativeTextBecomesManagedString()
    {
        Assert.Null(Module1.exi(null));
        Assert.Null(Module1.eze(default, null));
        fixed (char* text = "disk0")
        {
            Assert.Equal("disk0", Module1.exi((a.wt*)text));
            Assert.Equal("disk0", Module1.eze(default, text));
        }
    }

    [Fact]
    public void AnsiTextMeasuresUtf16UnitsPlusOne()
    {
        fixed (byte* text = Encoding.UTF8.GetBytes("héllo"))
        {
            // On .NET, Encoding.Default is UTF-8. So the 6 bytes of "héllo" decode to 5 UTF-16
            // units and give 6, and 0 bytes give 1.
            Assert.Equal(6UL, Module1.eto((sbyte*)text, 6));
            Assert.Equal(1UL, Module1.eto((sbyte*)text, 0));
        }

        // A count past int.MaxValue is rejected with ArgumentOutOfRangeException.
        Assert.Throws<ArgumentOutOfRangeException>(() => Module1.eto(null, (ulong)int.MaxValue + 1));
    }

    [Fact]
    public void WideBufferIsAllocatedHandedBackAndFreed()
    {
        msclr.interop.details.ha* buffer = stackalloc msclr.interop.details.ha[1];
        // The buffer is sized for 3 chars, enough for two letters and a terminator. evi releases
        // it after use.
        Module1.evj(buffer, 3);
        char* text = Module1.evh(buffer);
        text[0] = 'a';
        text[1] = 'b';
        text[2] = '\0';
        Assert.Equal("ab", new string(text));
        Module1.evi(buffer);

        // A size past long.MaxValue ends in OutOfMemoryException.
        Assert.Throws<OutOfMemoryException>(() => Module1.evj(buffer, (ulong)long.MaxValue + 1));
    }

    [Fact]
    public void HealthInfoHoldersTestFullAndHandBackThePointer()
    {
        long empty = 0;
        long full = (long)&empty;
        // Any slot equal to 0 tests false and any non-zero pointer tests true. Each getter returns
        // the stored pointer unchanged.
        Assert.False(Module1.exk((std.vq*)&empty, null));
        Assert.False(Module1.exn((std.vp*)&empty, null));
        Assert.False(Module1.exq((std.vo*)&empty, null));
        Assert.False(Module1.ext((std.vn*)&empty, null));
        Assert.True(Module1.exk((std.vq*)&full, null));
        Assert.True(Module1.exn((std.vp*)&full, null));
        Assert.True(Module1.exq((std.vo*)&full, null));
        Assert.True(Module1.ext((std.vn*)&full, null));
        Assert.Equal(full, (long)Module1.exl((std.vq*)&full));
        Assert.Equal(full, (long)Module1.exo((std.vp*)&full));
        Assert.Equal(full, (long)Module1.exr((std.vo*)&full));
        Assert.Equal(full, (long)Module1.exu((std.vn*)&full));
        Assert.Equal(full, (long)Module1.eyp((std.wk*)&full));
        Assert.Equal(full, (long)Module1.eyq((std.wl*)&full));
        Assert.Equal(full, (long)Module1.eyr((std.wm*)&full));
        Assert.Equal(full, (long)Module1.eys((std.wn*)&full));
    }

    [Fact]
    public void AllocationSizesStopOnePastTheLimit()
    {
        // 10 elements give 480 and 240 bytes, so eqq uses 48 bytes per element and eqr uses 24.
        Assert.Equal(480UL, Module1.eqq(10));
        Assert.Equal(240UL, Module1.eqr(10));
        Assert.Equal(Module1.eyz(null), Module1.eza(null));
        Assert.Equal(Module1.eyz(null) * 48, Module1.eqq(Module1.eyz(null)));
        Assert.Throws<OutOfMemoryException>(() => Module1.eqq(Module1.eyz(null) + 1));
        // 768614336404564651 is one more than ulong.MaxValue / 24 (768614336404564650). It is the
        // first count whose size in 24-byte elements overflows ulong.
        Assert.Throws<OutOfMemoryException>(() => Module1.eqr(768614336404564651UL));
        Assert.Equal(ulong.MaxValue / 4, Module1.fnm(null));
        Assert.Equal(ulong.MaxValue / 4, Module1.fno(null));
        Assert.Equal((ulong)long.MaxValue, Module1.fmy(null));
        // 33 gives 2 and 32 gives 1, which fits rounding up to whole units of 32.
        Assert.Equal(2UL, Module1.fnf(33));
        Assert.Equal(1UL, Module1.fnf(32));
    }

    [Fact]
    public void DurationsScaleSumAndCompare()
    {
        std.chrono.aab ms;
        std.chrono.aaj ns;
        std.chrono.aaj sum;
        std.chrono.aaa point;
        Module1.fgg(&ms, 5);
        // fgg sets 5 and fky turns it into 5,000,000, a factor of 1,000,000. fkg adds that to the
        // other 5,000,000, giving 10,000,000, and foe subtracts 5 of the first unit to get back to
        // 5,000,000.
        Assert.Equal(5_000_000L, Module1.fmf(Module1.fky(&ns, &ms)));
        Assert.Equal(5_000_000L, Module1.fmf(Module1.fog(&sum, &ms)));
        Module1.fkg(&sum, &ns);
        Assert.Equal(10_000_000L, Module1.fmf(&sum));
        Assert.Equal(5_000_000L, Module1.fmf(Module1.foe(&ns, &sum, &ms)));
        // foj is true for 5,000,000 against 5 in the larger unit. After fjg loads the raw
        // 10,000,000 count into ms, foj is false.
        Assert.True(Module1.foj(&ns, &ms));
        Module1.fjg(&ms, (long*)&sum);
        Assert.False(Module1.foj(&ns, &ms));
        // fja sets sum to 5,000,000, and fjb gives ms that same count. So a point at 1 plus sum
        // gives 5,000,001.
        Module1.fja(&sum, (long*)&ns);
        Module1.fjb(&ms, (ulong*)&ns);
        Assert.Equal(5_000_000L, Module1.fla(&ms));
        *(long*)&point = 1;
        Assert.Equal(5_000_001L, *(long*)Module1.fka(&point, &sum));
    }

    [Fact]
    public void CollationComparesBytesAndKeysKeepTheOrder()
    {
        fixed (byte* text = "abcab\u00e9"u8)
        {
            sbyte* s = (sbyte*)text;
            // "abc" sorts after its proper prefix "ab", and two copies of "ab" compare equal.
            Assert.True(Module1.fcv(s, s + 3, s + 3, s + 5, null) > 0);
            Assert.True(Module1.fcv(s + 3, s + 5, s, s + 3, null) < 0);
            Assert.Equal(0, Module1.fcv(s, s + 2, s + 3, s + 5, null));
            // The two UTF-8 bytes of é are above 0x7F. Compared unsigned they sort after "abc".
            Assert.True(Module1.fcv(s + 5, s + 7, s, s + 3, null) > 0);

            sbyte* key = stackalloc sbyte[3];
            // The 3-byte key fits, so it is copied and sorts after "ab" as the text did. A 5-byte
            // source only returns its length and leaves the key as it was.
            Assert.Equal(3UL, Module1.fcw(key, key + 3, s, s + 3, null));
            Assert.True(Module1.fcv(key, key + 3, s + 3, s + 5, null) > 0);
            Assert.Equal(5UL, Module1.fcw(key, key + 3, s + 2, s + 7, null));
            Assert.Equal((sbyte)'a', key[0]);
        }
    }

    [Fact]
    public void ModuleStringIsDeclaredAndHandedBack()
    {
        // fgq is expected to return the module's static string pointer itself.
        Assert.True(Module1.fgq() == Module1.ckm);
    }
}
