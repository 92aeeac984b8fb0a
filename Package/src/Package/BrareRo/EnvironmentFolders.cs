using System;

namespace Package.BrareRo
{
	/// <summary>
	/// Expands environment variables (%NAME%) in folder names the way the server's machine sees
	/// them. The server named here is a folder on this machine (the OLE DB stand-in), so its
	/// environment is this process's.
	/// </summary>
	internal class EnvironmentFolders
	{
		public EnvironmentFolders(string serverName, bool integratedSecurity, string userName, string password)
		{
		}

		public string ExpandFolder(string folder)
		{
			return Environment.ExpandEnvironmentVariables(folder ?? string.Empty);
		}
	}
}
