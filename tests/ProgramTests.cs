/*
 * Tests Cdollar against real javac and java: the static constructor compiles two classes in a new
 * temporary folder, then the tests capture console output or change PATH, sharing that
 * process-wide state.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

public class ProgramTests
{
    /// <summary>
    /// Saved when the class loads, so tests that blank or extend PATH can put it back.
    /// </summary>
    private static readonly string path = Environment.GetEnvironmentVariable("PATH");

    static ProgramTests()
    {
        Environment.CurrentDirectory = Directory.CreateTempSubdirectory().FullName;
        File.WriteAllText("Hello.java", "class Hello { public static void main(String[] a) "
            + "{ System.out.println(\"one\"); System.out.println(\"two\"); System.err.println(\"oops\"); } }");
        // Late leaves a four-second sleep child that inherits its output, yet call must still
        // return just "one\n".
        File.WriteAllText("Late.java", "class Late { public static void main(String[] a) throws Exception { new ProcessBuilder(\"sleep\", \"4\")"
            + ".redirectOutput(ProcessBuilder.Redirect.INHERIT).start(); System.out.println(\"one\"); } }");
        Process.Start("javac", "Hello.java Late.java").WaitForExit();
    }

    [Fact]
    public void CollectsOutputAndErrorsOfTheClass()
    {
        var output = new StringWriter();
        Console.SetOut(output);
        Assert.Equal("one\ntwo\n", Cdollar.call("Hello"));
        Assert.Contains("CDollar: Output: one\ntwo\n\nError: oops\n\n", output.ToString());
        Assert.Equal("one\n", Cdollar.call("Late"));
    }

    [Fact]
    public void HandsTheClassToIkvmc()
    {
        Environment.SetEnvironmentVariable("PATH", Path.GetFullPath("../../../../stubs", AppContext.BaseDirectory) + ":" + path);
        Cdollar.main(new[] { "Hello.java" });
        Environment.SetEnvironmentVariable("PATH", path);
        Assert.True(SpinWait.SpinUntil(() => File.Exists("ikvmc.log") && File.ReadAllText("ikvmc.log").Contains("ikvmc Hello.class"), 5000));
    }

    [Fact]
    public void ReportsWhenJavaCannotStart()
    {
        var error = new StringWriter();
        Console.SetError(error);
        // With an empty PATH the command that call starts is not found, so exec's Win32Exception
        // becomes the IOException printed to standard error.
        Environment.SetEnvironmentVariable("PATH", "");
        Assert.Equal("", Cdollar.call("Hello"));
        Environment.SetEnvironmentVariable("PATH", path);
        Assert.StartsWith("java.io.IOException", error.ToString());
    }

    [Fact]
    public void ReportsAMissingArgumentAsUncaught()
    {
        var error = new StringWriter();
        Console.SetError(error);
        // Invoking the entry point with no arguments expects exit code 1 and the
        // uncaught-exception message naming the main thread.
        Assert.Equal(1, typeof(Cdollar).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] }));
        Assert.StartsWith("Exception in thread \"main\"", error.ToString());
    }
}
