// Stand-in for the part of IKVM's runtime (IKVM.Runtime, ikvm.runtime) that src/ calls, handing its work on to .NET.
using System;
using System.Threading;

namespace IKVM.Runtime
{
    public static class ByteCodeHelper
    {
        public enum MapFlags
        {
            NoRemapping,
            Unused
        }

        public static T MapException<T>(Exception x, MapFlags mode) where T : Exception => x as T;
    }
}

namespace ikvm.runtime
{
    public static class Startup
    {
        public static void enterMainThread() => Thread.CurrentThread.Name = "main";

        public static string[] glob(string[] args, int skip) => args[skip..];

        public static void exitMainThread()
        {
        }
    }

    public static class Util
    {
        public static java.lang.Throwable mapException(Exception x) => x as java.lang.Throwable ?? new java.lang.Throwable(x);
    }
}
