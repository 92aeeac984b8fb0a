using System.Collections;
using System.Linq;
using System.Security.Principal;

namespace SydeVel.Security
{
	/// <summary>
	/// The signed-in repository user: the security groups are its roles, the security rights its
	/// permissions (as DataLayer.RetrieveSecurityInformation reads them).
	/// </summary>
	public class SecurityPrincipal : IPrincipal
	{
		private readonly Hashtable securityGroups;
		private readonly Hashtable securityRights;

		public SecurityPrincipal(IIdentity identity, Hashtable securityGroups, Hashtable securityRights)
		{
			Identity = identity;
			this.securityGroups = securityGroups ?? new Hashtable();
			this.securityRights = securityRights ?? new Hashtable();
		}

		public IIdentity Identity { get; private set; }

		public bool IsInRole(string role)
		{
			return securityGroups.Values.Cast<object>().Any(g => string.Equals(g.ToString(), role, System.StringComparison.OrdinalIgnoreCase));
		}

		public bool HasPermission(string permission)
		{
			return securityRights.Values.Cast<object>().Any(r => string.Equals(r.ToString(), permission, System.StringComparison.OrdinalIgnoreCase));
		}
	}

	/// <summary>
	/// A repository login with the user information DataLayer.RetrieveUserInformation reads.
	/// </summary>
	public class UserIdentity : IIdentity
	{
		private readonly Hashtable userInfo;

		public UserIdentity(string name, Hashtable userInfo)
		{
			Name = name;
			this.userInfo = userInfo ?? new Hashtable();
		}

		public string Name { get; private set; }

		public string AuthenticationType { get { return "SydeVel"; } }

		public bool IsAuthenticated { get { return !string.IsNullOrEmpty(Name); } }

		public string[] GetPropertyNames()
		{
			return userInfo.Keys.Cast<object>().Select(k => k.ToString()).OrderBy(k => k).ToArray();
		}

		public object GetProperty(string propertyName)
		{
			return userInfo[propertyName];
		}
	}
}
