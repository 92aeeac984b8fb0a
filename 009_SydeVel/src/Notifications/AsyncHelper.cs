using System;
using System.Threading;

namespace SydeVel.Notifications
{
	/// <summary>
	/// Provides a helper method for executing a delegate in a ThreadPool thread instead of using 
	/// Delegate.BeginInvoke/Delegate.EndInvoke calls.
	/// </summary>
	public class AsyncHelper
	{

	   #region Private Static methods

		/// <summary>
		/// Created once and shared by every FireAndForget call.
		/// </summary>
		private static WaitCallback dynamicInvokeShim = new WaitCallback(DynamicInvokeShim);

		private static void DynamicInvokeShim(object o)
		{
			TargetInfo ti = (TargetInfo)o;
			// Nothing catches exceptions here, and an exception thrown on a ThreadPool thread ends
			// the process.
			ti.Target.DynamicInvoke(ti.Args);
		}

		#endregion

		#region Private User Defined Classes

		private class TargetInfo
		{
			/// <summary>
			/// The target delegate to call.
			/// </summary>
			internal readonly Delegate Target;
			
			/// <summary>
			/// The argument list for invoking the delegate.
			/// </summary>
			internal readonly object[] Args;

			internal TargetInfo(Delegate d, object[] args)
			{
				this.Target = d;
				this.Args = args;
			}
		}

		#endregion


		/// <summary>
		/// Calls the delegate on a ThreadPool thread without waiting for it to finish.
		/// </summary>
		/// <param name="d">The delegate to call.</param>
		/// <param name="args">An array of objects that specifies the arguments to pass to the target method.</param>
		public static void FireAndForget(Delegate d, params object[] args)
		{
			// The args array is stored, not copied, so changes the caller makes before the pool
			// thread runs are seen by the call.
			ThreadPool.QueueUserWorkItem(dynamicInvokeShim, new TargetInfo(d, args));
		}
	}
    
}
