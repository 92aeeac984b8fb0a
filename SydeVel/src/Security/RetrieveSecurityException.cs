using System;

namespace SydeVel.Security
{
	/// <summary>
	/// RetrieveSecurityException
	/// </summary>
	
	[Serializable]
	public class RetrieveSecurityException : System.ApplicationException
	{

		/// <summary>
		/// Constructor to instantiate exception
		/// </summary>
		/// <param name="ExceptionMessage">exception current source</param>
		public RetrieveSecurityException(string ExceptionMessage) : base(ExceptionMessage)
		{
		}
		}
}
