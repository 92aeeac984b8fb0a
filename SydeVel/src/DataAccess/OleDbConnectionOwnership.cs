/*
 * Tells whether a helper opened the connection and must close it.
 */
namespace SydeVel.DataAccess 
{
	using System.Runtime.InteropServices;

	[ComVisible(false)]
	public enum OleDbConnectionOwnership
	{
		Internal = 0,
		External = 1
	}
}
