using System;
using IKVM.Runtime;

public class Cdollar : java.lang.Object
{
    public static void main(string[] args)
    {
        var fileName = args[0];
        var className = fileName.Replace(".java", "");
        java.lang.System.@out.println("\n");
        java.lang.System.@out.println(new java.lang.StringBuilder().append("Running   this   CDollar  Program ....")
            .append(className).append("\n\n").toString());
        java.lang.System.@out.println(new java.lang.StringBuilder().append("").append(call(className)).toString());
        try
        {
            var runtime = java.lang.Runtime.getRuntime();
            runtime.exec(new[] { "ikvmc", new java.lang.StringBuilder().append(className).append(".class").toString() });
        }
        catch (Exception ex)
        {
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
        java.lang.System.@out.println(new java.lang.StringBuilder().append((object)new java.util.Date())
            .append(" CDollar: ").append(text).toString());
    }

    public static string call(string className)
    {
        var output = "";
        var runtime = java.lang.Runtime.getRuntime();
        var cdollar = new Cdollar();
        try
        {
            var process = runtime.exec(new[] { "java", className });
            var errorWrapper = cdollar.getStreamWrapper(process.getErrorStream(), "ERROR");
            var outputWrapper = cdollar.getStreamWrapper(process.getInputStream(), "OUTPUT");
            errorWrapper.start();
            outputWrapper.start();
            errorWrapper.join();
            outputWrapper.join();
            process.waitFor();
            output = new java.lang.StringBuilder().append(output).append(outputWrapper.message).toString();
            logOutput(new java.lang.StringBuilder().append("Output: ").append(outputWrapper.message)
                .append("\nError: ").append(errorWrapper.message).toString());
        }
        catch (java.io.IOException ex)
        {
            var ex2 = ByteCodeHelper.MapException<java.io.IOException>(ex, ByteCodeHelper.MapFlags.NoRemapping);
            ex2.printStackTrace();
        }
        catch (java.lang.InterruptedException ex3)
        {
            var ex4 = ByteCodeHelper.MapException<java.lang.InterruptedException>(ex3, ByteCodeHelper.MapFlags.NoRemapping);
            ex4.printStackTrace();
        }

        return output;
    }

    static Cdollar()
    {
        var out_ = java.lang.System.@out;
        out_.println("\n");
        var out2 = java.lang.System.@out;
        out2.println("CDollar 2015 @  copyright -  All  rights  reserved.by Valraren Information Technology");
        var out3 = java.lang.System.@out;
        out3.println("\n");
    }

    public sealed class StreamWrapper : java.lang.Thread
    {
        internal Cdollar outer;

        internal StreamWrapper(Cdollar outer, java.io.InputStream inputStream, string typeStr)
        {
            this.outer = outer;
            @is = null;
            type = null;
            message = null;
            @is = inputStream;
            type = typeStr;
        }

        public string getMessage()
        {
            return message;
        }

        public override void run()
        {
            java.io.BufferedReader bufferedReader;
            java.lang.StringBuffer stringBuffer;
            string text;
            try
            {
                bufferedReader = new java.io.BufferedReader(new java.io.InputStreamReader(@is));
                stringBuffer = new java.lang.StringBuffer();
                while ((text = bufferedReader.readLine()) != null)
                {
                    stringBuffer.append(text).append("\n");
                }

                bufferedReader.close();

                message = stringBuffer.toString();
            }
            catch (java.io.IOException ex2)
            {
                var ex3 = ByteCodeHelper.MapException<java.io.IOException>(ex2, ByteCodeHelper.MapFlags.NoRemapping);
                ex3.printStackTrace();
            }
        }

        internal java.io.InputStream @is;

        internal string type;

        internal string message;
    }
}
