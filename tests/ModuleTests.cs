using System;
using System.Runtime.InteropServices;
using eNet.MultiLang;
using Xunit;

/// <summary>
/// Tests in one xUnit collection never run in parallel, so the native module's state is not shared
/// between tests running at once.
/// </summary>
[Collection("native")]
public unsafe class ModuleTests
{
    [Fact]
    public void GetTextReadsTheTableAndGivesEmptyForAnUnknownTag()
    {
        CMultiLang lang = new CMultiLang();
        Assert.Equal("eNet Management", lang.getText("TAG_MAIN_BUTTON"));
        Assert.Equal("", lang.getText("NO_SUCH_TAG"));
        lang.Dispose();
    }

    private static sbyte* Ansi(string s)
    {
        return (sbyte*)Marshal.StringToHGlobalAnsi(s).ToPointer();
    }

    private static string Text(std.basic_string* s)
    {
        return new string(Module.basic_string_c_str(s), 0, (int)Module.basic_string_size(s));
    }

    [Fact]
    public void StlStringAssignHoldsShortAndLongText()
    {
        // Each string object takes 28 bytes, the same stride the vector test uses between
        // elements.
        std.basic_string* s = (std.basic_string*)Module.@new(28u);
        Module.basic_string_ctor(s);
        Module.StlStringAssign(s, Ansi("Home"), 4u);
        Assert.Equal("Home", Text(s));
        // Short text is kept inside the object itself, four bytes in.
        Assert.True(Module.basic_string_c_str(s) == (sbyte*)((byte*)s + 4));

        string longName = "Office network profile 2";
        // The 24 characters no longer fit inside the object, so the text moves to separate memory.
        Module.StlStringAssign(s, Ansi(longName), (uint)longName.Length);
        Assert.Equal(longName, Text(s));
        ulong heap = (ulong)Module.basic_string_c_str(s);
        Assert.NotEqual((ulong)((byte*)s + 4), heap);
        // Pointers here pass through 32-bit ints, so the text must lie below 2 GB.
        Assert.True(heap < 0x80000000UL, "the text must sit where a 32-bit field can hold it");
        Module.basic_string_dtor(s);
        Assert.Equal("", Text(s));
    }

    [Fact]
    public void VectorOfNamesHoldsSeveralElements()
    {
        string[] names = { "Home", "Office network profile 2", "Cafe" };
        // Three string objects back to back: 3 × 28 = 84 bytes.
        std.basic_string* src = (std.basic_string*)Module.@new(3u * 28u);
        for (int i = 0; i < 3; i++)
            Module.basic_string_ctor((std.basic_string*)((byte*)src + i * 28), Ansi(names[i]));

        std.vector* v = (std.vector*)Module.@new(16u);
        Module.vector_ctor(v);
        Assert.True(Module.vector__Buy(v, 3u));
        // After _Buy the first-element pointer is at offset 4. _Ucopy returns the end, which is
        // written to offset 8 so that size reads 3.
        std.basic_string* first = (std.basic_string*)(*(int*)((byte*)v + 4));
        *(int*)((byte*)v + 8) = (int)Module.vector__Ucopy(v, src, (std.basic_string*)((byte*)src + 3 * 28), first);

        Assert.Equal(3u, Module.vector_size(v));
        for (int i = 0; i < 3; i++)
            Assert.Equal(names[i], Text((std.basic_string*)((byte*)first + i * 28)));
        Module.vector_dtor(v);
        // The destructor leaves the vector empty.
        Assert.Equal(0u, Module.vector_size(v));
    }
}
