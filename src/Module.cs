using System;

internal class Module
{
    [STAThread]
    public static int Main(string[] f)
    {
        var g = 0;
        try
        {
            ikvm.runtime.Startup.enterMainThread();
            Cdollar.main(ikvm.runtime.Startup.glob(f, 0));
            return g;
        }
        catch (Exception t)
        {
            var u = ikvm.runtime.Util.mapException(t);
            var v = java.lang.Thread.currentThread();
            v.getThreadGroup().uncaughtException(v, u);
            g = 1;
            return g;
        }
        finally
        {
            ikvm.runtime.Startup.exitMainThread();
        }
    }
}
