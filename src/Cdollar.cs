/*
 * Runs a Java class named on the command line as a separate `java` process, prints what that
 * process wrote to standard output, then starts `ikvmc` on the matching class file. The class name
 * is the first argument with ".java" removed, so "Hello.java" becomes "Hello". `call` hands the
 * child's error and output streams to two StreamWrapper threads, each of which collects its stream
 * into a message string. It joins both threads and waits for the process before reading those
 * strings. The static constructor prints a banner once, before the class is first used.
 */
using System;
using IKVM.Runtime;

public class Cdollar : java.lang.Object
{
    public static void main(string[] args)
    {
        // Assumes at least one argument; an empty array throws here.
        var fileName = args[0];
        // Replace strips every ".java" occurrence, not only a trailing one.
        var className = fileName.Replace(".java", "");
        java.lang.System.@out.println("\n");
        java.lang.System.@out.println(new java.lang.StringBuilder().append("Running   this   CDollar  Program ....")
            .append(className).append("\n\n").toString());
        java.lang.System.@out.println(new java.lang.StringBuilder().append("").append(call(className)).toString());
        try
        {
            var runtime = java.lang.Runtime.getRuntime();
            // The ikvmc process is started but not waited on, and its streams are never read.
            runtime.exec(new[] { "ikvmc", new java.lang.StringBuilder().append(className).append(".class").toString() });
        }
        catch (Exception ex)
        {
            // The original exception is rethrown only when it does not map to a
            // java.lang.Exception; mapped Java exceptions are dropped after this check.
            if (ByteCodeHelper.MapException<java.lang.Exception>(ex, ByteCodeHelper.MapFlags.Unused) == null)
            {
                throw;
            }
        }
    }

    public Cdollar()
    {
    }

    public virtual StreamWrapper getStreamWrapper(java.io.InputStream @is, string type)
    {
        return new StreamWrapper(this, @is, type);
    }

    internal static void logOutput(string text)
    {
        java.lang.System.@out.println("\n");
        java.lang.System.@out.println(new java.lang.StringBuilder().append(new java.util.Date())
            .append(" CDollar: ").append(text).toString());
    }

    public static string call(string className)
    {
        // Stays empty if starting or waiting on the process fails, so the caller then prints an
        // empty line.
        var output = "";
        var runtime = java.lang.Runtime.getRuntime();
        var cdollar = new Cdollar();
        try
        {
            var process = runtime.exec(new[] { "java", className });
            var errorWrapper = cdollar.getStreamWrapper(process.getErrorStream(), "ERROR");
            var outputWrapper = cdollar.getStreamWrapper(process.getInputStream(), "OUTPUT");
            // Both streams are drained on their own threads before waitFor, so a full pipe cannot
            // stall the child while it is waited on.
            errorWrapper.start();
            outputWrapper.start();
            // Joining makes sure each message field has been written before it is read below.
            errorWrapper.join();
            outputWrapper.join();
            process.waitFor();
            output = new java.lang.StringBuilder().append(output).append(outputWrapper.message).toString();
            logOutput(new java.lang.StringBuilder().append("Output: ").append(outputWrapper.message)
                .append("\nError: ").append(errorWrapper.message).toString());
        }
        catch (java.io.IOException ex)
        {
            ByteCodeHelper.MapException<java.io.IOException>(ex, ByteCodeHelper.MapFlags.NoRemapping).printStackTrace();
        }
        catch (java.lang.InterruptedException ex)
        {
            ByteCodeHelper.MapException<java.lang.InterruptedException>(ex, ByteCodeHelper.MapFlags.NoRemapping).printStackTrace();
        }

        return output;
    }

    static Cdollar()
    {
        java.lang.System.@out.println("\n");
        java.lang.System.@out.println("CDollar 2015 @  copyright -  All  rights  reserved.by Valraren Information Technology");
        java.lang.System.@out.println("\n");
    }

    public sealed class StreamWrapper : java.lang.Thread
    {
        internal Cdollar outer;

        internal StreamWrapper(Cdollar outer, java.io.InputStream inputStream, string typeStr)
        {
            this.outer = outer;
            @is = inputStream;
            type = typeStr;
        }

        public string getMessage()
        {
            return message;
        }

        /// <summary>
        /// Reads lines until end of stream and appends "\n" to each one, so "a" then "b" becomes
        /// "a\nb\n". On an IOException the trace is printed and message keeps its previous value.
        /// </summary>
        public override void run()
        {
            try
            {
                var bufferedReader = new java.io.BufferedReader(new java.io.InputStreamReader(@is));
                var stringBuffer = new java.lang.StringBuffer();
                string text;
                while ((text = bufferedReader.readLine()) != null)
                {
                    stringBuffer.append(text).append("\n");
                }

                bufferedReader.close();

                // The field is set only once the whole stream has been read.
                message = stringBuffer.toString();
            }
            catch (java.io.IOException ex)
            {
                ByteCodeHelper.MapException<java.io.IOException>(ex, ByteCodeHelper.MapFlags.NoRemapping).printStackTrace();
            }
        }

        internal java.io.InputStream @is;

        internal string type;

        internal string message;
    }
}
