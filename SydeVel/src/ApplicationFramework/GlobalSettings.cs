/*
 * Holds process-wide flags and a connection string in static fields that any code can read or
 * overwrite; each starts false or null until some caller assigns it.
 */
using SydeVel.ApplicationFramework;
using System.Data.SqlClient;

namespace SydeVel.ApplicationFramework 
{
    public static class GlobalSettings
    {
        /// <summary>
        /// Backs IsWebVersion despite its name, so setting IsWebVersion changes this field.
        /// </summary>
        private static bool _globalValue = false;
        private static bool _IsStudio = false;
        /// <summary>
        /// Stays null until assigned; the getter returns it as is.
        /// </summary>
        private static string _CloudConnectionString;

        public static bool IsWebVersion
        {
            get { return _globalValue; }
            set { _globalValue = value; }
        }

        public static bool IsStudio
        {
            get { return _IsStudio; }
            set { _IsStudio = value; }
        }

        public static string CloudConnectionString
        {
            get { return _CloudConnectionString; }
            set { _CloudConnectionString = value; }
        }
    }

}
