/*
 * Decides feature permissions from repository tables. A machine is looked up by name in
 * RemoteFeature, where a flag of 1 disables a feature. Per-catalog rows in CatalogMachineRoles,
 * where a flag of 1 grants a feature, are read only when the machine-level CreateCatalogs check
 * returns false. SelfRegister adds the current machine with every flag '0', so each feature listed
 * in the machine-level check is enabled for it.
 */
using System;
using SydeVel.ApplicationFramework;


using SydeVel.DataAccess;
using SydeVel.API;


using System.Web.UI;

namespace SydeVel.Security
{
    public static class SecurityFeatures
    {

        #region CONSTANTS - ENUMS


        public enum Feature_Settings
        {
            AutoScan,
            ObjectModeler,
            DataDictionary,
            CreateSubjectArea,
            CreateCatalogs,
            ModifyAll,
            DenyAll
        }




        public enum Current_Mode
        {
            ProductNotRegistered,
            ProductRegistered,
            ProductEvaluation,
            ProductExpired
        }
        #endregion

        static public bool IsFeatureEnabled(SecurityFeatures.Feature_Settings Setting, SydeVel.MetaModel.Catalog oCatalog, string MachineName)
        {
            // The result starts as true for every setting except DenyAll. When the machine lacks
            // CreateCatalogs, a matching CatalogMachineRoles row decides; otherwise, or with no
            // such row, the default stands. DataDictionary has no case below, so it keeps true.
            // Example: ObjectModeler with a row whose Modeling value is 0 returns false.
            long MachineGuid = GetMachineGUID(MachineName);

            bool RetValue;
            if (Setting == SecurityFeatures.Feature_Settings.DenyAll) RetValue = false;
            else RetValue = true;

            if (IsFeatureEnabled(Feature_Settings.CreateCatalogs, MachineName) == false)
            {
                // Reached only when the machine lacks CreateCatalogs; oCatalog is dereferenced
                // here, so a null catalog throws only on this path.
                string sqlQuery = "Select * from CatalogMachineRoles where MachineGuid=" + MachineGuid + "  and CatalogGuid=" + oCatalog.ID;

                System.Data.DataSet RetVal = SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString, System.Data.CommandType.Text, sqlQuery);

                if (RetVal.Tables[0].Rows.Count > 0)
                {
                    System.Data.DataRow oRow = RetVal.Tables[0].Rows[0];

                    switch (Setting)
                    {
                        case SecurityFeatures.Feature_Settings.AutoScan:
                            if (SqlOLEDBHelper.DBToInt32(oRow["Rescan"]) == 1) RetValue = true; else RetValue = false;
                            break;

                        case SecurityFeatures.Feature_Settings.ObjectModeler:
                            if (SqlOLEDBHelper.DBToInt32(oRow["Modeling"]) == 1) RetValue = true; else RetValue = false;
                            break;


                        // For DenyAll the result mirrors the column, so true means the deny flag
                        // is set.
                        case SecurityFeatures.Feature_Settings.DenyAll:
                            if (SqlOLEDBHelper.DBToInt32(oRow["DenyAll"]) == 1) RetValue = true; else RetValue = false;
                            break;


                        // CreateSubjectArea reads the ModifyAll column, the same column used for
                        // ModifyAll and CreateCatalogs.
                        case SecurityFeatures.Feature_Settings.CreateSubjectArea:
                            if (SqlOLEDBHelper.DBToInt32(oRow["ModifyAll"]) == 1) RetValue = true; else RetValue = false;
                            break;


                        case SecurityFeatures.Feature_Settings.ModifyAll:
                        case SecurityFeatures.Feature_Settings.CreateCatalogs:
                            if (SqlOLEDBHelper.DBToInt32(oRow["ModifyAll"]) == 1) RetValue = true; else RetValue = false;
                            break;

                    }

                }
            }

            return RetValue;
        }

        static public long GetMachineGUID(string MachineName)
        {
            // A null name falls back to the current machine name, and quotes are doubled. If the
            // scalar comes back null, Convert.ToInt32 makes it 0; the value is read as Int32
            // before it is widened to long.
            string s = "select Serogate from RemoteFeature WHERE MachineName ='" + (MachineName ?? System.Environment.MachineName).Replace("'", "''") + "'";
            long lRetKey = Convert.ToInt32(SqlOLEDBHelper.ExecuteScalar(ConfigurationRunningValues.RepositoryConnectionString, System.Data.CommandType.Text, s));
            return lRetKey;
        }
        static public bool IsFeatureEnabled(SecurityFeatures.Feature_Settings Setting, string MachineName)
        {
            // A flag of 1 disables the feature and any other value enables it. No row means false,
            // and ModifyAll and DenyAll have no case, so they also give false. A null name becomes
            // empty rather than the current machine. Example: AutoScanner 0 gives true for
            // AutoScan.
            bool RetValue = false;

            string sqlQuery = "select * from RemoteFeature WHERE MachineName ='" + (MachineName ?? "").Replace("'", "''") + "'";

            System.Data.DataSet RetVal = SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString, System.Data.CommandType.Text, sqlQuery);
            if (RetVal.Tables[0].Rows.Count > 0)
            {
                System.Data.DataRow oRow = RetVal.Tables[0].Rows[0];

                switch (Setting)
                {
                    case SecurityFeatures.Feature_Settings.AutoScan:
                        if (SqlOLEDBHelper.DBToInt32(oRow["AutoScanner"]) == 1) RetValue = false; else RetValue = true;
                        break;

                    case SecurityFeatures.Feature_Settings.ObjectModeler:
                        if (SqlOLEDBHelper.DBToInt32(oRow["ObjectModeler"]) == 1) RetValue = false; else RetValue = true;
                        break;

                    case SecurityFeatures.Feature_Settings.DataDictionary:
                        if (SqlOLEDBHelper.DBToInt32(oRow["DataDictionary"]) == 1) RetValue = false; else RetValue = true;
                        break;

                    case SecurityFeatures.Feature_Settings.CreateSubjectArea:
                        if (SqlOLEDBHelper.DBToInt32(oRow["CreateSubjectArea"]) == 1) RetValue = false; else RetValue = true;
                        break;


                    case SecurityFeatures.Feature_Settings.CreateCatalogs:
                        if (SqlOLEDBHelper.DBToInt32(oRow["CreateCatalogs"]) == 1) RetValue = false; else RetValue = true;
                        break;

                }

            }
            return RetValue;
        }



        static public void SelfRegister()
        {
            string s = "select Serogate from RemoteFeature WHERE MachineName ='" + System.Environment.MachineName.Replace("'", "''") + "'";

            long l =Convert.ToInt32(SqlOLEDBHelper.ExecuteScalar(ConfigurationRunningValues.RepositoryConnectionString, System.Data.CommandType.Text,s));

            // An INSERT with every flag '0' is built only when no positive key exists. For a
            // registered machine, s still holds the SELECT, and ExecuteNonQ runs that query
            // instead.
            if (l <= 0)
            {

                long lKey = new SydeVel.API.Repository().GetNextKey;

                s = "INSERT INTO  RemoteFeature (Serogate,MachineName, AutoScanner, DataDictionary, LaunchScan, ManualScan,ObjectModeler,CreateSubjectArea,CreateCatalogs) VALUES("
                       + lKey + ",'" + System.Environment.MachineName.ToString().Replace("'", "''")
                       + "','0','0','0','0','0','0','0')";
            }


            SqlOLEDBHelper.ExecuteNonQ(s, ConfigurationRunningValues.RepositoryConnectionString);
        }

    }
}
