using System;
using IKVM.Runtime;

public class Cdollar : java.lang.Object
{
    public static void main(string[] strarr)
    {
        var f = strarr[0];
        var str = f.Replace(".java", "");
        java.lang.System.@out.println("\n");
        java.lang.System.@out.println(new java.lang.StringBuilder().append("Running   this   CDollar  Program ....")
            .append(str).append("\n\n").toString());
        java.lang.System.@out.println(new java.lang.StringBuilder().append("").append(call(str)).toString());
        try
        {
            var rt = java.lang.Runtime.getRuntime();
            rt.exec(new[] { "ikvmc", new java.lang.StringBuilder().append(str).append(".class").toString() });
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

    public virtual StreamWrapper getStreamWrapper(java.io.InputStream @is, string str)
    {
        return new StreamWrapper(this, @is, str);
    }

    internal static void logOutput(string f)
    {
        java.lang.System.@out.println("\n");
        java.lang.System.@out.println(new java.lang.StringBuilder().append((object)new java.util.Date())
            .append(" CDollar: ").append(f).toString());
    }

    public static string call(string str)
    {
        var empty = "";
        var runtime = java.lang.Runtime.getRuntime();
        var obj = new Cdollar();
        try
        {
            var process = runtime.exec(new[] { "java", str });
            var streamWrapper = obj.getStreamWrapper(process.getErrorStream(), "ERROR");
            var streamWrapper2 = obj.getStreamWrapper(process.getInputStream(), "OUTPUT");
            streamWrapper.start();
            streamWrapper2.start();
            streamWrapper.join();
            streamWrapper2.join();
            process.waitFor();
            empty = new java.lang.StringBuilder().append(empty).append(streamWrapper2.message).toString();
            logOutput(new java.lang.StringBuilder().append("Output: ").append(streamWrapper2.message)
                .append("\nError: ").append(streamWrapper.message).toString());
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

        return empty;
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
