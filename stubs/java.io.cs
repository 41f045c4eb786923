// Stand-in for the part of IKVM's Java class library (java.io) that src/ calls, handing its work on to .NET.
using System;
using System.IO;

namespace java.io;

public class IOException : java.lang.Exception
{
    public IOException(string message) : base(message)
    {
    }
}

public class InputStream
{
    internal readonly Stream stream;

    internal InputStream(Stream stream)
    {
        this.stream = stream;
    }
}

public class InputStreamReader
{
    internal readonly TextReader reader;

    public InputStreamReader(InputStream @in)
    {
        reader = new StreamReader(@in.stream);
    }
}

public class BufferedReader
{
    private readonly TextReader reader;

    public BufferedReader(InputStreamReader @in)
    {
        reader = @in.reader;
    }

    public string readLine() => reader.ReadLine();

    public void close() => reader.Dispose();
}

// System.out: writes to standard output.
public class PrintStream
{
    public void println(string x) => Console.WriteLine(x);
}
