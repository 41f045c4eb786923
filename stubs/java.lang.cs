// Stand-in for the part of IKVM's Java class library (java.lang) that src/ calls, handing its work on to .NET.
using System;
using System.ComponentModel;
using System.Diagnostics;
using NetException = System.Exception;
using NetProcess = System.Diagnostics.Process;
using NetThread = System.Threading.Thread;

namespace java.lang;

/// <summary>
/// Maps the java.lang classes the program uses onto .NET: throwables derive from System.Exception,
/// Runtime.exec starts a .NET process with both output streams redirected, and Thread wraps a .NET
/// thread.
/// </summary>
public class Object
{
}

public class Throwable : NetException
{
    public Throwable(string message = null) : base(message)
    {
    }

    internal Throwable(NetException cause) : base(cause.Message, cause)
    {
    }

    public void printStackTrace() => Console.Error.WriteLine(this);
}

public class Exception : Throwable
{
    public Exception(string message = null) : base(message)
    {
    }
}

public class InterruptedException : Exception
{
}

public static class System
{
    public static readonly java.io.PrintStream @out = new();
}

public class StringBuilder
{
    private readonly global::System.Text.StringBuilder builder = new();

    public StringBuilder append(object obj)
    {
        builder.Append(obj ?? "null");
        return this;
    }

    public string toString() => builder.ToString();
}

public class StringBuffer : StringBuilder
{
}

public class Runtime
{
    /// <summary>
    /// Each call gives a new Runtime, unlike Java, which returns one shared instance.
    /// </summary>
    public static Runtime getRuntime() => new();

    public Process exec(string[] cmdarray)
    {
        try
        {
            return new Process(NetProcess.Start(new ProcessStartInfo(cmdarray[0], cmdarray[1..])
            {
                RedirectStandardOutput = true,
                RedirectStandardError = true
            }));
        }
        catch (Win32Exception ex)
        {
            throw new java.io.IOException(ex.Message);
        }
    }
}

public class Process
{
    private readonly NetProcess process;

    internal Process(NetProcess process)
    {
        this.process = process;
    }

    public java.io.InputStream getInputStream() => new(process.StandardOutput.BaseStream);

    public java.io.InputStream getErrorStream() => new(process.StandardError.BaseStream);

    public int waitFor()
    {
        process.WaitForExit();
        return process.ExitCode;
    }
}

public class Thread
{
    private readonly NetThread thread;

    public Thread()
    {
        thread = new NetThread(run);
    }

    private Thread(NetThread thread)
    {
        this.thread = thread;
    }

    public static Thread currentThread() => new(NetThread.CurrentThread);

    public virtual void run()
    {
    }

    public void start() => thread.Start();

    public void join() => thread.Join();

    public ThreadGroup getThreadGroup() => new();

    internal string getName() => thread.Name;
}

public class ThreadGroup
{
    public void uncaughtException(Thread t, Throwable e)
    {
        Console.Error.Write("Exception in thread \"" + t.getName() + "\" ");
        e.printStackTrace();
    }
}
