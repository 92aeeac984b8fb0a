/*
 * Declares the handler shape for critical errors: sender, exception and a source string.
 */
namespace SydeVel.Logging 
{
	#region Using Directives

	using System;
	using System.Windows.Forms;
	using SydeVel.DataAccess;
	using System.Runtime.InteropServices;

	#endregion

	#region Event Handler Declarations

	[ComVisible(false)]
	public delegate void CriticalErrorLogHandlerDelegate(object Sender, Exception e, string Source);

	#endregion
}
