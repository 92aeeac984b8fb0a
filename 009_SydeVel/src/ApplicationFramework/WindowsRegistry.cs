/*
 * Reads and writes application settings in the Windows registry. Reads come from either the
 * current user's per-program settings path, keyed by app and an optional section, or one fixed
 * machine-wide repository key. Each write overload goes to its own location, so a value is read
 * back only by the getter that targets the same path.
 */
using System;
using System.Data.SqlClient;
using Microsoft.Win32;
using System.Windows.Forms;
namespace SydeVel.ApplicationFramework { /// <summary>
	/// Reads and writes application settings in the Windows registry.
	/// </summary>
	public class WindowsRegistry
	{

		public static string GetSetting(string app, string section, string key)
		{
			RegistryKey subkey;
			Object K;


			// A missing subkey and a missing value both return an empty string, so callers cannot
			// tell an absent setting from an empty one.
			subkey = Registry.CurrentUser.OpenSubKey("Software\\VB and VBA Program Settings\\" + app +"\\"+ section + "\\");
			
			if(subkey!=null)
			{
				K= subkey.GetValue(key);
				if (K == null) 
					return "";
				else
					return K.ToString().Trim();
			
			}
			else
				return "";
		}

		public static string GetSetting(string app, string key)
		{
			RegistryKey subkey;
			Object K;


			subkey = Registry.CurrentUser.OpenSubKey("Software\\VB and VBA Program Settings\\" + app);
			
			if(subkey!=null)
			{
				K= subkey.GetValue(key);
				if (K == null) 
					return "";
				else
					return K.ToString().Trim();
			
			}
			else
				return "";
		}

		public static string GetSetting(string key)
		{
			RegistryKey subkey;
			Object K;


			// This is the same fixed key that SaveSetting(key, keyValue) writes to.
			subkey = Registry.LocalMachine.OpenSubKey("Software\\SydeVel\\Repository");
			
			if(subkey!=null)
			{
				K= subkey.GetValue(key);
				if (K == null) 
					return "";
				else
					return K.ToString().Trim();
			
			}
			else
				return "";
		}


		public static void SaveSetting(string key, object keyValue)
		{
			try
			{
				// CreateSubKey opens the key if it exists and creates it otherwise.
				RegistryKey sk1 = Registry.LocalMachine.CreateSubKey("Software\\SydeVel\\Repository");
				sk1.SetValue(key, keyValue);
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		

		public static void SaveSetting(string app, string key, object keyValue)
		{
			RegistryKey sk1 = Registry.CurrentUser.CreateSubKey("Software\\VB and VBA Program Settings\\" + app);
			sk1.SetValue(key, keyValue);
		}

	
	    public static void SaveSetting(string app, string section, string key, string keyvalue)
		{
		RegistryKey rk1; 
		
		// This writes under LocalMachine at SOFTWARE\app\section, not the per-user path that
		// GetSetting(app, section, key) reads.
		rk1 = Registry.LocalMachine.CreateSubKey("SOFTWARE\\" + app +"\\" + section);
		rk1.SetValue(key, keyvalue); 
		}

	}
}
