/*
 * Reads strings from the resource set named by BaseResourceName in this assembly. GetString builds
 * a new ResourceManager on every call and returns null for a name it lacks.
 */
using System;
using System.Resources;
using System.Reflection;

namespace SydeVel.Security
{
 	
	/// <summary>
	/// Summary description for Resources.
	/// </summary>
	internal class Resources
	{
		private static string BaseResourceName = "RetrieveSecurity.Resources";

		private Resources()
		{}
		
		/// <summary>
		/// String Resources
		/// </summary>
		/// <param name="ResourceStringName"></param>
		/// <returns>string</returns>
		public static string GetString(string ResourceStringName)
		{
			ResourceManager rm = new ResourceManager(BaseResourceName, Assembly.GetExecutingAssembly());
			return rm.GetString(ResourceStringName);
		}

	}
}
