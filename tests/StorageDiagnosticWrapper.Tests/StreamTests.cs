/*
 * Runs Module1's stream helpers on real C files opened through Libc. It covers single bytes
 * written, read and pushed back; strings appended, assigned and read line by line; and exit
 * handlers that flush pending output. Each file is rewound between writing and reading.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;

public unsafe class StreamTests
{
    /// <summary>
    /// A capacity above 15 means the text lives on the heap with its pointer at offset 0. Otherwise
    /// the text sits in place inside the struct.
    /// </summary>
    private static string Text(std.fn* s)
    {
        return new string(*(ulong*)((long)s + 24) > 15 ? *(sbyte**)s : (sbyte*)s);
    }

    [Fact]
    public void CStreamBytesWriteReadAndPushBack()
    {
        _iobuf* file = Libc.tmpfile();
        // -56 is written as a signed byte and read back as -56. The pushback from etn makes the
        // next etl read it again.
        Assert.True(Module1.etm(-56, file));
        Libc.rewind(file);
        sbyte b = 0;
        Assert.True(Module1.etl(&b, file));
        Assert.Equal(-56, b);
        Assert.True(Module1.etn(&b, file));
        b = 0;
        Assert.True(Module1.etl(&b, file));
        Assert.Equal(-56, b);
        // At end of file, etl returns false and leaves b at its last value.
        Assert.False(Module1.etl(&b, file));
        Assert.Equal(-56, b);
        Libc.fclose(file);
    }

    [Fact]
    public void StringsAppendAssignAndPassThroughStreams()
    {
        std.fn s = default;
        std.fn t = default;
        Module1.egc(&s);
        Module1.egc(&t);
        // Twenty appends pass the in-place limit of 15, so the text has to move to the heap.
        for (int i = 0; i < 20; i++)
        {
            Module1.exc(&s, (sbyte)('a' + i));
        }

        Assert.Equal("abcdefghijklmnopqrst", Text(&s));
        Module1.fir(&t, &s);
        // Assigning s to itself must keep its text unchanged.
        Module1.fir(&s, &s);
        Assert.Equal(Text(&s), Text(&t));

        _iobuf* file = Libc.tmpfile();
        fixed (byte* text = "disk0\nok\0"u8)
        {
            Module1.ekb((std.ij*)&file, text);
        }

        Libc.rewind(file);
        // The file holds two lines, and the second has no trailing newline. So the second read
        // stops at end of file.
        Module1.exe((std.ih*)&file, &s, (sbyte)'\n');
        Assert.Equal("disk0", Text(&s));
        Module1.exe((std.ih*)&file, &s, (sbyte)'\n');
        Assert.Equal("ok", Text(&s));
        Libc.fclose(file);
        Module1.egc(&s);
        Module1.egc(&t);

        std.ios_base flags = default;
        Assert.Equal(4, *(int*)Module1.erv(&flags));
        Module1.ezu(null);
    }

    [Fact]
    public void ExitRoutinesAreRegisteredAndFlush()
    {
        FieldInfo field = typeof(AppDomain).GetField("ProcessExit", BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance);
        string path = Path.GetTempFileName();
        _iobuf* file = Libc.fopen(path, "w");
        Module1.etg();
        Module1.fei();
        Delegate[] handlers = ((EventHandler)field.GetValue(AppDomain.CurrentDomain)).GetInvocationList();
        // Two rounds, i = 2 and then i = 1. Each round writes one byte that stays in the C buffer
        // (file length 0, then 1). The handler at Length - i (second-last, then last) then flushes
        // it (length 1, then 2).
        for (int i = 2; i > 0; i--)
        {
            Module1.etm((sbyte)'x', file);
            Assert.Equal(2 - i, File.ReadAllText(path).Length);
            // The handlers etg and fei added run eth and fej, as at process exit.
            handlers[handlers.Length - i].DynamicInvoke(null, EventArgs.Empty);
            Assert.Equal(3 - i, File.ReadAllText(path).Length);
        }

        Libc.fclose(file);
        File.Delete(path);
    }
}
