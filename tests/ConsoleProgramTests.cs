/*
 * Runs four built console programs under mono and compares each one's whole standard output with
 * exact text, including Japanese lines. Run starts the program with redirected streams, closes its
 * input at once, reads all output and then waits for exit.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using Xunit;

public class ConsoleProgramTests
{
    // Runs a built program under mono as the user does, with standard input closed.
    static string Run(string exe)
    {
        var info = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, exe) + "\"")
        {
            UseShellExecute = false,
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
            StandardOutputEncoding = Encoding.UTF8
        };
        // Setting LANG to C.UTF-8 makes the program's console encoding match the UTF-8 decoding
        // set above, which the Japanese expectations need.
        info.EnvironmentVariables["LANG"] = "C.UTF-8";
        using (var process = Process.Start(info))
        {
            process.StandardInput.Close();
            // Reading to the end before WaitForExit keeps a child that fills the output pipe from
            // blocking forever.
            string output = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            return output;
        }
    }

    [Fact]
    public void FruitFlagsDemoPrintsEachFruitValue()
    {
        // Expected lines end in a bare "\n", not "\r\n".
        Assert.Equal("0\n1\n2\n3\n", Run("FruitFlagsDemo.exe"));
    }

    [Fact]
    public void DimensionsDemoPrintsBothDimensions()
    {
        Assert.Equal("( 3 , 6 )\n( 6 , 9 )\n", Run("DimensionsDemo.exe"));
    }

    [Fact]
    public void BasicConsoleAppGreetsInJapanese()
    {
        Assert.Equal("こんにちは\n", Run("BasicConsoleApp.exe"));
    }

    [Fact]
    public void JumperProgramPrintsEachStateAndManufacturer()
    {
        Assert.Equal("ジャンバーを着ているが袖をまくっている\nジャンバーを脱いでいる\nジャンバーを着ている\n 製造元：Dorbevel Press\n",
            Run("Jumpers.exe"));
    }
}
