using System;
using System.Runtime.InteropServices;

namespace SydeVel.DataAccess
{
	/// <summary>
	/// Represents an  exception thrown when attempting to open a connection in the DTS pool.
	/// </summary>
	[ComVisible(false)]
	public class ConnectionPoolException : ApplicationException
	{
		/// <summary>
		/// Constructs a new instance of the ConnectionPoolException class.
		/// </summary>
		public ConnectionPoolException()
		{ }

		/// <summary>
		/// Constructs a new instance of the ConnectionPoolException class.
		/// </summary>
		/// <param name="message"></param>
		public ConnectionPoolException(string message)
			: base(message)
		{ }

		/// <summary>
		///  Constructs a new instance of the ConnectionPoolException class.
		/// </summary>
		/// <param name="message"></param>
		/// <param name="inner"></param>
		public ConnectionPoolException(string message, Exception inner)
			: base(message, inner)
		{ }
	}
}
