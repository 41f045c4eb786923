/*
 * Process entry point that registers the main thread with the IKVM runtime and passes the
 * arguments through Startup.glob into Cdollar.main. It returns 0 on success; otherwise it maps the
 * exception and hands it to the current thread group's uncaught handler, then returns 1.
 */
using System;

internal class Module
{
    [STAThread]
    public static int Main(string[] args)
    {
        try
        {
            ikvm.runtime.Startup.enterMainThread();
            Cdollar.main(ikvm.runtime.Startup.glob(args, 0));
            return 0;
        }
        catch (Exception ex)
        {
            var throwable = ikvm.runtime.Util.mapException(ex);
            var thread = java.lang.Thread.currentThread();
            thread.getThreadGroup().uncaughtException(thread, throwable);
            return 1;
        }
        finally
        {
            // Runs on both the success and failure paths.
            ikvm.runtime.Startup.exitMainThread();
        }
    }
}
