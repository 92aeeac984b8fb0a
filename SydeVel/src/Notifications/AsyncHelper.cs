/*
 * Runs a delegate on a thread-pool thread: FireAndForget packs the delegate and its arguments into
 * a TargetInfo and queues it, and the shim unpacks and invokes it.
 */
using System;
using System.Threading;

namespace SydeVel.Notifications 
{
    //Helper class for Asynchronous calls
    public class AsyncHelper
    {
        private class TargetInfo
        {
            internal readonly Delegate Target;
            internal readonly object[] Args;

            internal TargetInfo(Delegate d, object[] args)
            {
                Target = d;
                Args = args;
            }
        }

        private static WaitCallback dynamicInvokeShim = DynamicInvokeShim;

        public static void FireAndForget(Delegate d, params object[] args)
        {
            ThreadPool.QueueUserWorkItem(dynamicInvokeShim, new TargetInfo(d, args));
        }

        private static void DynamicInvokeShim(object o)
        {
            TargetInfo ti = (TargetInfo)o;
            // DynamicInvoke wraps any exception from the target in TargetInvocationException, and
            // nothing catches it here.
            ti.Target.DynamicInvoke(ti.Args);
        }
    }
}
