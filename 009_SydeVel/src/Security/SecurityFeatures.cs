/*
 * Decides whether a machine may use a product feature by reading per-machine flags from the
 * RemoteFeature table in the repository database and, for a catalog, per-catalog flags from
 * CatalogMachineRoles. The catalog overload first asks the machine-only overload about
 * CreateCatalogs and reads the catalog row only when that returns false. GetMachineGUID supplies
 * the Serogate key that joins the two tables. SelfRegister inserts this computer into
 * RemoteFeature with every flag '0' when it finds no key.
 */
using System;
using System.Data;
using SydeVel.MetaModel;
using SydeVel.ApplicationFramework;
using SydeVel.API;
using SydeVel.DataAccess;

namespace SydeVel.Security
{
	public static class SecurityFeatures
	{

		#region Public Members

		public enum Feature_Settings {AutoScan, ObjectModeler, DataDictionary, CreateSubjectArea, CreateCatalogs, ModifyAll, DenyAll }

		public static bool IsFeatureEnabled(Feature_Settings Setting, Catalog oCatalog, string MachineName)
		{
			bool bIsPermited = false;

			long lMachineGUID = GetMachineGUID(MachineName);

			// This default holds for DenyAll (false) and every other setting (true) when the
			// machine may create catalogs, when no CatalogMachineRoles row matches, or for
			// DataDictionary.
			if (Setting == Feature_Settings.DenyAll)
				bIsPermited = false;
			else
				bIsPermited = true;

			// For example, RemoteFeature.CreateCatalogs = 0 makes this call return true, so the
			// catalog row is skipped and AutoScan returns true.
			if (!IsFeatureEnabled(Feature_Settings.CreateCatalogs, MachineName))
			{

				string sql = "Select * from CatalogMachineRoles where MachineGuid=" + lMachineGUID +
					"  and CatalogGuid=" + oCatalog.ID;
			

				DataSet ds = SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString, 
					CommandType.Text, sql);
				if (ds.Tables[0].Rows.Count > 0)
				{
					// Only the first matching row is read. Here a column value of 1 grants the
					// setting, the opposite sense of RemoteFeature.
					DataRow dr = ds.Tables[0].Rows[0];
					switch (Setting)
					{
						case Feature_Settings.AutoScan:

							bIsPermited =  SqlOLEDBHelper.DBToInt32(
								dr["Rescan"]) == 1 ? true : false;
							break;

						case Feature_Settings.ObjectModeler:
							bIsPermited = SqlOLEDBHelper.DBToInt32(
								dr["Modeling"]) == 1 ? true : false;
							break;
						case Feature_Settings.DenyAll:
							bIsPermited =  SqlOLEDBHelper.DBToInt32(
								dr["DenyAll"]) == 1 ? true : false;
							break;
						case Feature_Settings.CreateSubjectArea:
							// CreateSubjectArea, CreateCatalogs and ModifyAll read the ModifyAll
							// column. DataDictionary has no case here, so it keeps the default.
							bIsPermited = SqlOLEDBHelper.DBToInt32(
								dr["ModifyAll"]) == 1 ? true : false;
							break;
						case Feature_Settings.ModifyAll:
						case Feature_Settings.CreateCatalogs:
							bIsPermited = SqlOLEDBHelper.DBToInt32(
								dr["ModifyAll"]) == 1 ? true : false;
							break;
					}
				}

			}

			

					return bIsPermited;

				}

				/// <summary>
				/// Looks up the given machine name, or this computer's for null. Convert.ToInt32
				/// turns a missing row (null) into 0.
				/// </summary>
				public static long GetMachineGUID(string MachineName)
				{
					string s;
					s = "select Serogate from RemoteFeature WHERE MachineName ='"
						+ (MachineName ?? System.Environment.MachineName).Replace("'", "''") + "'";

					return Convert.ToInt32(SqlOLEDBHelper.ExecuteScalar(ConfigurationRunningValues.RepositoryConnectionString, 
						CommandType.Text, s));

				}

				/// <summary>
				/// Here a RemoteFeature column value of 1 disables the feature: AutoScanner = 1
				/// gives false and 0 gives true. ModifyAll and DenyAll have no case, so they return
				/// false, as does a machine with no row.
				/// </summary>
				public static bool IsFeatureEnabled(Feature_Settings Setting, string MachineName)
				{
					bool bIsPermited = false;

					// A null name matches the empty string, not this computer's name as it does in
					// GetMachineGUID.
					string sql = "select * from RemoteFeature WHERE MachineName ='" + (MachineName ?? "").Replace("'", "''") + "'";
			

					DataSet ds = SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString, 
						CommandType.Text, sql);
					if (ds.Tables[0].Rows.Count > 0)
					{
						DataRow dr = ds.Tables[0].Rows[0];
						switch (Setting)
						{
							case Feature_Settings.AutoScan:

								bIsPermited = !(SqlOLEDBHelper.DBToInt32(dr["AutoScanner"]) == 1);
								

								break;

							case Feature_Settings.ObjectModeler:
								bIsPermited= !(SqlOLEDBHelper.DBToInt32(dr["ObjectModeler"]) == 1);
							  break;
						
						    case Feature_Settings.DataDictionary:
								bIsPermited= !(SqlOLEDBHelper.DBToInt32(dr["DataDictionary"]) == 1);
								
							  break;

						        case Feature_Settings.CreateSubjectArea:
								bIsPermited= !(SqlOLEDBHelper.DBToInt32(dr["CreateSubjectArea"]) == 1);
								
							  break;
						        case Feature_Settings.CreateCatalogs:
								bIsPermited= !(SqlOLEDBHelper.DBToInt32(dr["CreateCatalogs"]) == 1);
								
							  break;
						
						}
					}
					
				
					return bIsPermited;
				}

		public static void SelfRegister()
		{


			string s;
				s = "select Serogate from RemoteFeature WHERE MachineName ='" + Environment.MachineName + "'";
				
				// A result of 0, from a missing row or a Serogate of 0, counts as unregistered.
				// The new row takes its key from Repository.GetNextKey, and its '0' flags read as
				// enabled in the machine-only check.
				if (Convert.ToInt32(SqlOLEDBHelper.ExecuteScalar(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, s)) == 0)
				{
					Repository R = new SydeVel.API.Repository();
					long lSeroGate = R.GetNextKey;

					s = "INSERT INTO  RemoteFeature (Serogate,MachineName, AutoScanner, DataDictionary, LaunchScan, ManualScan,ObjectModeler,CreateSubjectArea,CreateCatalogs) VALUES(" + lSeroGate +
					",'" + Environment.MachineName.ToString() + "','0','0','0','0','0','0','0')";

				}

				SqlOLEDBHelper.ExecuteNonQ(s, ConfigurationRunningValues.RepositoryConnectionString);


		}
						


		#endregion

		#region Public Enums
		public enum Current_Mode
		{
			ProductNotRegistered,
			ProductRegistered,
			ProductEvaluation,
			ProductExpired
		}
		#endregion
	}
}
