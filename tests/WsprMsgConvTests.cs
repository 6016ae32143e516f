/*
 * Runs the converter's non-public Main through reflection, capturing what it writes to the
 * console. Each test feeds it a temporary listing of channel symbols built by Listing.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;

public class WsprMsgConvTests
{
    static string Run(params string[] args)
    {
        MethodInfo main = Assembly.Load("wsprMsgConv").GetType("wsprMsgConv.Program")
            .GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
        TextWriter old = Console.Out;
        StringWriter sw = new StringWriter();
        Console.SetOut(sw);
        // Console.Out is restored in finally even when Main throws through Invoke.
        try { main.Invoke(null, new object[] { args }); }
        finally { Console.SetOut(old); }
        return sw.ToString();
    }

    static string Listing(int count)
    {
        // The first group is "0320" and the last two symbols "31"; the digits after the blank
        // line are outside the block.
        string symbols = "0320" + new string('0', count - 6) + "31";
        // The symbols are split after 80 characters, so a count must be at least 80.
        string file = Path.GetTempFileName();
        File.WriteAllText(file, "Message: K1ABC FN42 37\nChannel symbols:\n"
            + symbols.Substring(0, 80) + "\n" + symbols.Substring(80) + "\n\n3 3 3 3\n");
        return file;
    }

    [Fact]
    public void Converts_162_symbols_to_41_bytes()
    {
        // Each symbol takes two bits. "0320" gives 00 11 10 00, which is 0x38. The final "31"
        // gives 1101, padded with four zero bits to 0xd0, and 162 symbols fill 41 bytes.
        string expected = "0x38, ";
        for (int i = 0; i < 39; i++) expected += "0x0, ";
        expected += "0xd0, ";
        Assert.Equal(expected, Run(Listing(162)));
    }

    [Fact]
    public void Prints_nothing_for_another_count_and_the_usage_without_one_argument()
    {
        Assert.Equal("", Run(Listing(160)));
        Assert.Equal("Enter filename of file (output of WSPRcode.exe)" + Environment.NewLine, Run());
        Assert.Equal("Enter filename of file (output of WSPRcode.exe)" + Environment.NewLine, Run("a", "b"));
    }
}
