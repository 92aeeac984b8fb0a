/*
 * Reads and writes settings in the Windows registry, both under per-user keys in the tree that
 * Visual Basic's GetSetting and SaveSetting functions use and under machine-wide keys below
 * Software\SydeVel. Each reader opens its key read-only and returns the value's text with
 * surrounding whitespace trimmed. If the key or the value is absent, it returns an empty string,
 * so a missing setting looks the same as a blank one.
 */
using System;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.Win32;
namespace SydeVel.ApplicationFramework
{
	public class WindowsRegistry
	{
		/// <summary>
		/// Opens app\section under HKEY_CURRENT_USER; for app "X" and section "Y" the path ends in
		/// ...\X\Y.
		/// </summary>
		public static string GetInternalSetting(string app, string section, string key)
		{
			RegistryKey mainKey;

			mainKey = Registry.CurrentUser.OpenSubKey("Software\\VB and VBA Program Settings\\" + app + "\\" + section);
			if (mainKey != null)
			{
				// GetValue gives null when no value of that name exists under the key.
				Object setting = mainKey.GetValue(key);
				if (setting == null)
					return "";
				else
					return setting.ToString().Trim();
			}
			return "";
		}
		
		/// <summary>
		/// Same lookup with no section level, reading a value stored directly under the app key.
		/// </summary>
		public static string GetInternalSetting(string app, string key)
		{
			RegistryKey mainKey;

			mainKey = Registry.CurrentUser.OpenSubKey("Software\\VB and VBA Program Settings\\" + app );
			if (mainKey != null)
			{
				Object setting = mainKey.GetValue(key);
				if (setting == null)
					return "";
				else
					return setting.ToString().Trim();
			}
			return "";
		}

		/// <summary>
		/// Reads the Config key under HKEY_LOCAL_MACHINE, which is separate from the Repository key
		/// that GetSetting and SaveSetting use.
		/// </summary>
		public static string GetAppSettingClassicConfiguration(string key)
		{
			RegistryKey mainKey;
			mainKey = Registry.LocalMachine.OpenSubKey("Software\\SydeVel\\Config");
			if (mainKey != null)
			{
				Object setting = mainKey.GetValue(key);
				if (setting == null)
					return "";
				else
					return setting.ToString().Trim();
			}
			return "";
		}

	 public static string GetSetting(string key)
		{
			RegistryKey mainKey;
			mainKey = Registry.LocalMachine.OpenSubKey("Software\\SydeVel\\Repository");
			if (mainKey != null)
			{
				Object setting = mainKey.GetValue(key);
				if (setting == null)
					return "";
				else
					return setting.ToString().Trim();
			}
			return "";
		}
		public static void SaveSetting(string key, Object keyValue)
		{
			try
			{
				RegistryKey mainKey;
				// Writes under the same key that GetSetting reads.
				mainKey = Registry.LocalMachine.CreateSubKey("Software\\SydeVel\\Repository");
				mainKey.SetValue(key, keyValue);
			}
			catch (Exception e) 
			{
				throw e;
			}
		}
		public static void SaveInternalSetting(string app, string Section, string key, Object keyValue)
		{
			RegistryKey mainKey;
			// Opened writable by passing true; if the key is absent it is created next, so
			// SetValue always has a key to write to.
			mainKey = Registry.CurrentUser.OpenSubKey("Software\\VB and VBA Program Settings\\" + app + "\\" + Section, true);
			if (mainKey == null)
				mainKey = Registry.CurrentUser.CreateSubKey("Software\\VB and VBA Program Settings\\" +  app + "\\" + Section, RegistryKeyPermissionCheck.ReadWriteSubTree);
			mainKey.SetValue(key, keyValue);
		}

	    public static void SaveSetting(string app, string section, string key, string keyvalue)
		{
			RegistryKey mainKey;
			// The path here is SOFTWARE\app\section under HKEY_LOCAL_MACHINE, not the VB tree or
			// the SydeVel keys. CreateSubKey also opens the key when it already exists.
			mainKey = Registry.LocalMachine.CreateSubKey("SOFTWARE\\" + app + "\\" + section , RegistryKeyPermissionCheck.ReadWriteSubTree);
			mainKey.SetValue(key, keyvalue);
		}
	}
}
