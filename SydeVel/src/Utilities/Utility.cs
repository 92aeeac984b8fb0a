namespace SydeVel.Utilities {
	using System;
	using System.Collections;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq;	
	using System.Reflection;
	using SydeVel.DataAccess;
	using SydeVel.Logging;
    using System.Runtime.InteropServices;
    using System.Diagnostics;
    using System.Security.Principal;

	/// <summary>
	///  Utility.cs - General Utilities.
	/// 
	/// Contains various utilities that provide data and system services. Members are static such that
	/// instantiation is not required to use the utilities.
	/// </summary>
    [ComVisible(false)]
	public class Utility {
		#region Constructor

        /// <summary>
        /// Field order and sizes must match the native struct exactly, because GetSystemInfo fills
        /// it by position.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct SYSTEM_INFO
        {
            int dwOemID;
            int dwPageSize;
            IntPtr lpMinimumApplicationAddress;
            IntPtr lpMaximumApplicationAddress;
            IntPtr dwActiveProcessorMask;
            public int dwNumberOrfProcessors;
            int dwProcessorType;
            int dwAllocationGranularity;
            int dwReserved;
        }

        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern void GetSystemInfo(ref SYSTEM_INFO lpSystemInfo);

		#endregion // Constructor

		#region Private Members
		private static Logger ErrorLogger = new Logger(typeof(Utility).ToString());	
		#endregion // Private Members

		#region Utility Functions

        /// <summary>
        /// Builds array of strings from data in between two expressions
        /// </summary>
        /// <param name="strBegin"></param>
        /// <param name="strEnd"></param>
        /// <param name="strSource"></param>
        /// <param name="includeBegin"></param>
        /// <param name="includeEnd"></param>
        /// <returns></returns>
        public static string[] ParsingGetStringInBetween(string strBegin, string strEnd, string strSource, bool includeBegin, bool includeEnd)
        {
            // Element 0 holds the text between the markers and element 1 the rest after the end
            // marker. Both stay empty when the end marker is missing.
            string[] result = { "", "" };
            int iIndexOfBegin = strSource.IndexOf(strBegin);

            if (iIndexOfBegin != -1)
            {
                // include the Begin string if desired
                if (includeBegin)
                    iIndexOfBegin -= strBegin.Length;

                strSource = strSource.Substring(iIndexOfBegin

                    + strBegin.Length);
                // The end marker is searched only after the begin marker, so an earlier copy of it
                // is ignored.
                int iEnd = strSource.IndexOf(strEnd);

                if (iEnd != -1)
                {
                    int iNext = iEnd + strEnd.Length;

                    // include the End string if desired
                    if (includeEnd)
                        iEnd = iNext;

                    result[0] = strSource.Substring(0, iEnd);

                    // advance beyond this segment
                    if (iNext < strSource.Length)
                        result[1] = strSource.Substring(iNext);
                }
            }
            else // stay where we are
                result[1] = strSource;
            return result;
        }

        public static bool WindowsRemoteSessionCreate(string ServerName, string UserName, string Password)
        {
            // Each value is wrapped in double quotes in the net.exe arguments, so a quote inside
            // one would end that argument early. Such input is rejected before any process starts.
            if (ContainsQuote(ServerName, UserName, Password))
            {
                return false;
            }

            ProcessStartInfo ConnString = new ProcessStartInfo();
            string cmd = "use " + '"' + ServerName + @"\" + "IPC$" + '"' + " " + '"' + Password + '"' + " /user:" + '"' + UserName + '"';
            ConnString.FileName = @"C:\WINDOWS\system32\net.exe";
            ConnString.Arguments = cmd;
            ConnString.UseShellExecute = false;
            ConnString.RedirectStandardOutput = true;
            ConnString.CreateNoWindow = true;
            Process p = Process.Start(ConnString);
            // ReadToEnd blocks until net.exe closes its output, so the check below sees the
            // complete message.
            string strOutput = p.StandardOutput.ReadToEnd();

            // Success is decided only by this English text appearing in the output. Any other
            // wording or language counts as failure.
            if (strOutput.Contains("The command completed successfully"))
            {
                return true;
            } 
            else
            {
                return false;
            }
            
        }

        public static bool WindowsRemoteSessionDestroy(string ServerName)
        {
            if (ContainsQuote(ServerName))
            {
                return false;
            }

            Process info = Process.Start(new ProcessStartInfo
            {
                FileName = @"C:\WINDOWS\system32\net.exe",
                Arguments = "use " + '"' + ServerName + @"\" + "IPC$" + '"' + " /DELETE",
                UseShellExecute = false,
                RedirectStandardOutput = true,
                CreateNoWindow = true
            });
            // The result is true whenever net.exe starts; its output and exit code are not
            // examined.
            return true;
        }

        private static bool ContainsQuote(params string[] values)
        {
            foreach (string value in values)
            {
                // Null values are skipped here, not rejected.
                if (value != null && value.IndexOf('"') != -1)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the name of the current Windows user
        /// </summary>
        /// <returns>Windows user name</returns>
        public static string GetUserName()
        {
            return WindowsIdentity.GetCurrent().Name;
        }

        /// <summary>
		/// Utilizes reflection to build a dictionary from an instance of a custom class
		/// </summary>
		/// <param name="atype">object instance of a custom class which will be searched with reflection</param>
		/// <param name="BindingFlags">reflection binding flags to discriminate against non-public properties or fields</param>
		/// <returns>flattened object for XML serialization for uses across channels remoting/web services (webmethod params)</returns>
		public static Dictionary<string,object> DictionaryFromType(object atype, BindingFlags BindingFlags)
		{
			bool isCollectionType = false;

			if (atype == null)
			{
				return new Dictionary<string,object>();
			}

			Type tType = atype.GetType();
			PropertyInfo[] props = tType.GetProperties(BindingFlags);
			// remove all generic reflection noise, hide core properties
			props = tType.GetProperties();
			Dictionary<string,object> dict = new Dictionary<string,object>();

			#region Introspect Type Parameters
			foreach(PropertyInfo p in props)
			{
				isCollectionType = false;
				// remove any and all interface types like IEnumerator or IEnumerable,collections includes arrays
				isCollectionType = typeof(IEnumerable).IsAssignableFrom(p.PropertyType) && p.PropertyType != typeof(string);
				if(!isCollectionType)
				{
					Object value = p.GetValue(atype, null);
					// The ContainsKey check keeps the first of any same-named properties.
					// Properties whose value is null are left out entirely.
					if (!dict.ContainsKey(p.Name) && value != null)
					{
						dict.Add(p.Name, value);
					}
				}
			}
			#endregion

			return dict;
			
		} // DictionaryFromType()

		/// <summary>
		/// Removes duplicate entries in a list and inserts a Trim() when adding each item 
		/// Also Sorts the list.
		/// </summary>
		/// <param name="items">ArrayList of sets</param>
		/// <returns>ArrayList of sets</returns>
		public static ArrayList ArrayListRemoveDupes(ArrayList items)
		{
			try
			{
				ArrayList list = new ArrayList();
				// A null or non-string item throws here. The catch then returns the original list,
				// untrimmed and unsorted.
				foreach (string item in items)
				{
					// The Contains check scans the list each time, so n items take on the order of
					// n² comparisons.
					if(!list.Contains(item.Trim()))
					{
						list.Add(item.Trim());
					}
				}
				list.Sort();
				return list;
			}
			catch (System.Exception e)
			{
				// server log error entry
				ErrorLogger.WriteError(e);
				// return original collection nevertheless
				return items;
			}
		} // ArrayListRemoveDupes()

        /// <summary>
        /// Uses the Windows API to get system info independent of .NET framework version
        /// </summary>
        /// <returns>System processor count</returns>
        public static int GetProcessorCountWinAPI()
        {
            SYSTEM_INFO info = new SYSTEM_INFO();
            Utility.GetSystemInfo(ref info);

            return info.dwNumberOrfProcessors;
        }

        public static string[] GetArray(DataSet ds, string fieldname)
        {
            ArrayList arr = new ArrayList();

            // Only the first table is read. A data set with no tables, or a missing column,
            // throws.
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                arr.Add(SqlOLEDBHelper.DBToString(row[fieldname]));
            }
            return (string[])arr.ToArray(typeof(string));
        }

        public static int Count(ICollection o)
        {
            return (o.Count);
        }
		#endregion // Utility Functions
    }
} 
