using System;
using System.IO;
using System.Reflection;
using Xunit;

public class JobTests
{
    private static string RunProgram(bool doneFile)
    {
        string folder = Directory.CreateTempSubdirectory().FullName;
        File.WriteAllText(Path.Combine(folder, @"C:\CalreRa\RunLocalClient.ps1"), "'hello'\n1+2");
        if (doneFile)
            File.WriteAllText(Path.Combine(folder, @"C:\CalreRa\done.txt"), "");
        Directory.SetCurrentDirectory(folder);
        Assembly.Load("Program").EntryPoint.Invoke(null, new object[] { new string[0] });
        return Path.Combine(folder, @"C:\CalreRa\StartPowerShell.log");
    }

    [Fact]
    public void RunsTheScriptAndLogsItsOutput()
    {
        Assert.Equal("hello\n3\n\n", File.ReadAllText(RunProgram(false)));
    }

    [Fact]
    public void WritesNoLogWhenTheDoneFileIsThere()
    {
        Assert.False(File.Exists(RunProgram(true)));
    }
}
