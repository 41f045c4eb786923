using System;

internal class Module
{
    [STAThread]
    public static int Main(string[] args)
    {
        var g = 0;
        try
        {
            ikvm.runtime.Startup.enterMainThread();
            Cdollar.main(ikvm.runtime.Startup.glob(args, 0));
            return g;
        }
        catch (Exception ex)
        {
            var throwable = ikvm.runtime.Util.mapException(ex);
            var thread = java.lang.Thread.currentThread();
            thread.getThreadGroup().uncaughtException(thread, throwable);
            g = 1;
            return g;
        }
        finally
        {
            ikvm.runtime.Startup.exitMainThread();
        }
    }
}
