using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs a test's body the way a program runs: in a process of its own (mono Tests.exe Class Method),
/// from a fresh working folder, on an STA main thread, with the build output as its start folder.
/// </summary>
public static class Driver
{
    private static bool Inside = false;

    /// <summary>The repository's root folder.</summary>
    public static string Root([CallerFilePath] string file = "")
    {
        return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(file), ".."));
    }

    /// <summary>
    /// In the test runner: runs the calling test in its own process, fails with its output when it
    /// fails, and returns true. In that process: returns false, so the test's body runs.
    /// </summary>
    public static bool Elsewhere(object test, [CallerMemberName] string name = "")
    {
        if (Inside) return false;
        string work = Path.Combine(Path.GetTempPath(), "tests-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(work);
        ProcessStartInfo start = new ProcessStartInfo("mono", "--debug \"" + new Uri(typeof(Driver).Assembly.CodeBase).LocalPath + "\" " + test.GetType().FullName + " " + name);
        start.UseShellExecute = false;
        start.RedirectStandardOutput = true;
        start.RedirectStandardError = true;
        start.WorkingDirectory = work;
        using (Process run = Process.Start(start))
        {
            System.Threading.Tasks.Task<string> output = run.StandardOutput.ReadToEndAsync();
            System.Threading.Tasks.Task<string> errors = run.StandardError.ReadToEndAsync();
            if (!run.WaitForExit(120000)) run.Kill();
            run.WaitForExit();
            Assert.True(run.ExitCode == 0, output.Result + errors.Result);
        }
        return true;
    }

    [STAThread]
    public static int Main(string[] args)
    {
        Inside = true;
        Application.SetUnhandledExceptionMode(UnhandledExceptionMode.ThrowException);
        Type type = typeof(Driver).Assembly.GetType(args[0]);
        try
        {
            type.GetMethod(args[1]).Invoke(Activator.CreateInstance(type), null);
            return 0;
        }
        catch (TargetInvocationException e)
        {
            Console.WriteLine(e.InnerException);
            return 1;
        }
    }
}
