using System;

namespace SydeVel.ScanEngine
{
	/// <summary>
	/// Summary description for InfiniteMarshalByRefObjectBase.
	/// </summary>
	public class InfiniteMarshalByRefObjectBase: MarshalByRefObject
	{
		/// <summary>
		/// Returning null gives the object an infinite remoting lease, so it stays reachable across
		/// domains until its domain unloads.
		/// </summary>
		public override Object InitializeLifetimeService()	
		{
			return null;
		}
	}
}
