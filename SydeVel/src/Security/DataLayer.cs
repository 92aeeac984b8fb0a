/*
 * Runs the security queries against the repository database: checking a user name and password,
 * checking that a user exists, and reading a user's security groups, security rights and profile
 * fields. Every public method follows the same path. GetConnectionOject builds a connection from
 * the configured connection string, and CreateCommandObject and AddParameter build a text command
 * with positional ? markers. The command then runs either inline or through
 * ReadValuesIntoHashtable. Each query opens the connection, runs, and closes it in a finally
 * block, so one connection object can serve a second command. Failures are logged and rethrown as
 * DataLayerException, with message text looked up through GetString in the Dictionary table.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Data;
using SydeVel.ApplicationFramework;
using SydeVel.Logging;

namespace SydeVel.Security
{
    /// <summary>
    /// Data layer for the security library. No instance of this class can be created
    /// using the "new" object constructor. All members need to be called using static syntax.
    /// </summary>
    /// <example><code>
    /// DataLayer.MethodName;
    /// </code></example>
    public sealed class DataLayer
    {
        #region DataLayer variables
        /// <summary>
        /// The SQL command string that checks the Username and Password.
        /// </summary>
        private static string SqlCheckUserNameAndPassword = "Select UserId from Users Where (Upper(UserName)=?) and (Password=?)";

        /// <summary>
        /// The SQL command string that checks whether the Username exists.
        /// </summary>
        private static string SqlCheckUserExists = "Select UserId from Users Where (UPPER(UserName)=?)";

        /// <summary>
        /// The name missing connection string exception (defined in resources)
        /// </summary>
        private static string MissingConnectionString = "MissingConnectionString";

        /// <summary>
        /// The name missing SQL string exception (defined in resources)
        /// </summary>
        private static string MissingSqlString = "MissingSqlString";

        /// <summary>
        /// The name of the missing parameter string exception (defined in resources)
        /// </summary>
        private static string MissingParamString = "MissingParamString";

        /// <summary>
        /// The name of the Data Access exception (defined in resources)
        /// </summary>
        private static string DataAccessException = "DataAccessException";

        /// <summary>
        /// The name of the UserName parameter.
        /// </summary>
        private static string UserNameParamName = "UserName";

        /// <summary>
        /// The name of the Password parameter.
        /// </summary>
        private static string PasswordParamName = "Password";

        /// <summary>
        /// The SQL command string that lists the Security Groups of a user.
        /// </summary>
        private static string ListOfSecurityGroups = "Select SecurityGroups.SecurityGroupID, SecurityGroups.Name from Users \r\n" +
                "            inner join SecurityGroupAssigns \r\n" +
                "            on Users.UserId = SecurityGroupAssigns.UserId \r\n" +
                "            inner join SecurityGroups\r\n" +
                "            on SecurityGroups.SecurityGroupId = SecurityGroupAssigns.SecurityGroupId \r\n" +
                "            where SecurityGroups.RoleType=0 \r\n" +
                "            group by SecurityGroups.SecurityGroupID, \r\n" +
                "            SecurityGroups.Name, Users.UserId having Users.UserId=?";

        /// <summary>
        /// The SQL command string that lists the Security Rights of a user.
        /// </summary>
        private static string ListOfSecurityRights = "Select SecurityRight.SecurityRightID,\r\n" +
                    "            SecurityRight.SecurityRight \r\n" +
                    "            from Users inner join SecurityGroupAssigns \r\n" +
                    "            on Users.UserId = SecurityGroupAssigns.UserId \r\n" +
                    "            inner join SecurityRightAssign \r\n" +
                    "            on SecurityGroupAssigns.SecurityGroupID = SecurityRightAssign.SecurityGroupID \r\n" +
                    "            inner join SecurityRight \r\n" +
                    "            on SecurityRightAssign.SecurityRightID = SecurityRight.SecurityRightID \r\n" +
                    "            Where SecurityRight.SecurityRightType=0 \r\n" +
                    "            group by SecurityRight.SecurityRightID, SecurityRight.SecurityRight, Users.UserId having Users.UserId = ?";


        /// <summary>
        /// The name of the UserId parameter.
        /// </summary>
        private static string UserIdParamName = "UserId";

        /// <summary>
        /// The name of the Error reading secuirty groups exception in resource.
        /// </summary>
        private static string ErrorReadingSecurityGroups = "ErrorReadingSecurityGroups";

        /// <summary>
        /// The name of the error reading security rights string resource.
        /// </summary>
        private static string ErrorReadingSecurityRights = "ErrorReadingSecurityRights";

        /// <summary>
        /// The SQL command string that reads the user information.
        /// </summary>
        private static string UserInformation = "Select UserId,UserName,FirstName,LastName from Users where UserId=?";

        /// <summary>
        /// The name of the Error reading user info string resource
        /// </summary>
        private static string ErrorReadingUserInfo = "ErrorReadingUserInfo";

        /// <summary>
        /// Dictionary to hold the text strings used in messages for exceptions, reporting, logging etc. 
        /// </summary>
        private static Dictionary<string, string> dictionary = new Dictionary<string, string>();
        #endregion

        #region data layer Data Types

        /// <summary>
        /// A delegate used to specify a callback to add record information
        /// to a hashtable
        /// </summary>
        private delegate void AddRecordInfo(Hashtable NameValues, IDataReader DataReader);

        #region DBConnectionType
        /// <summary>
        /// DatabaseType enum defines the value that indicates the connection type.
        /// </summary>
        private enum DatabaseType
        {
            /// <summary>
            /// GetConnectionOject compares the parsed databaseType byte against these values; any
            /// byte outside 1 to 4 falls through to the default SqlConnection branch.
            /// </summary>
            Sql = 1,
            Oracle = 2,
            OleDb = 3,
            Odbc = 4,
        }

        #endregion
        #endregion

        /// <summary>
        /// Private so the class cannot be instantiated; every member is static, and the only shared
        /// state is the static dictionary field.
        /// </summary>
        private DataLayer()
        {
        }

        #region data layer Public static methods
        /// <summary>
        /// Gets the resource string associated with an exception
        /// </summary>
        /// <param name="ResourceName">The name of the resource that stores the string</param>
        /// <returns>The actual text string defined for an exception, in the specified language</returns>
        public static string GetString(string ResourceName)
        {
            // TryGetValue overwrites this initial empty string. A missing key leaves Retval as
            // null, so callers get null rather than empty text for an unknown resource name.
            string Retval = string.Empty;

            // Reading the Dictionary property clears and refills the table first, so every lookup
            // sees the full fixed message set; for example, GetString("DataAccessException")
            // returns the text used for failed credential checks.
            Dictionary.TryGetValue(ResourceName, out Retval);

            return Retval;
        }



        /// <summary>
        /// Checks the username and password in the database.
        /// </summary>
        /// <param name="UserName">The given user name.</param>
        /// <param name="Password">The given password.</param>
        /// <param name="UserId">A reference to the given login id.</param>
        /// <returns>True - if found, otherwise false</returns>
        public static bool CheckUserNameAndPassword(string UserName, string Password, out int UserId)
        {
            // Assigned only inside the try; the catch always throws, so scalar is definitely set
            // when the result is evaluated below.
            object scalar;

            //Create DbConnection and DbCommand
            IDbConnection connObject = GetConnectionOject();

            IDbCommand command = CreateCommandObject(connObject, SqlCheckUserNameAndPassword);

            //Add parameters
            AddParameter(command, UserNameParamName, UserName);
            // The query uses unnamed ? markers, which the OleDb provider binds by position, so
            // UserName must be added before Password to match the order in the SQL text.
            AddParameter(command, PasswordParamName, Password);
            // Only opening and executing are guarded here; errors from building the connection or
            // the command propagate exactly as those helpers throw them.
            try
            {
                connObject.Open();
                // ExecuteScalar returns the first column of the first matching row, or null when
                // no row matches, and that null is what marks a failed check below.
                scalar = command.ExecuteScalar();

            }
            catch (Exception ex)
            {
                //Log the error
                Logger elog = new Logger(typeof(DataLayer).ToString());
                // The underlying exception is only logged; the caller receives a
                // DataLayerException carrying the generic DataAccessException message.
                elog.WriteError(ex);
                throw new DataLayerException(GetString(DataAccessException));
            }
            finally
            {
                //Close connection
                connObject.Close();
            }

            //Evaluate results
            if (scalar == null)
            {
                // UserId is an out parameter and must be assigned on every path; 0 marks that no
                // matching row was found.
                UserId = 0;
                return false;
            }
            else
            {
                // retrieve the UserID from the results 
                UserId = Convert.ToInt32(scalar, CultureInfo.InvariantCulture);
                // Reached only when a row matched; a scalar of 42, for instance, has just become
                // UserId 42 through the invariant-culture conversion.
                return true;
            }
        }




        /// <summary>
        /// Checks whether the username is found in the database
        /// </summary>
        /// <param name="UserName">The given username</param>
        /// <returns>True if username is found, otherwise false</returns>
        public static bool UserExists(string UserName)
        {
            // Same flow as CheckUserNameAndPassword but with a single parameter; only whether a
            // row came back matters, and the returned UserId is discarded.
            object scalar;
            //Create DbConnection and DbCommand
            IDbConnection connObject = GetConnectionOject();

            IDbCommand command = CreateCommandObject(connObject, SqlCheckUserExists);

            //Add parameters
            AddParameter(command, UserNameParamName, UserName);

            // Open and ExecuteScalar failures are logged and replaced by a DataLayerException,
            // while the finally block closes the connection on both the success and the failure
            // path.
            try
            {
                connObject.Open();
                scalar = command.ExecuteScalar();
            }
            catch (Exception ex)
            {
                //Log the error
                Logger elog = new Logger(typeof(DataLayer).ToString());
                elog.WriteError(ex);
                throw new DataLayerException(GetString(DataAccessException));
            }
            finally
            {
                //Close connection
                connObject.Close();
            }

            //Evaluate results
            return scalar != null;
        }


        /// <summary>
        /// Query the actual database table for the Security Group information and Security 
        /// Rights for a given user.
        /// </summary>
        /// <remarks>
        /// This method takes a list of user IDs which means that a single user is a member
        /// of more than 1 Active Directory security group. By passing in the corresponding list of 
        /// UserIds, this method produces an aggregate list of Security Rights and Security Groups
        /// </remarks>
        /// <param name="UserIds">A list of ints whose elements contain ADS userIDs of the Active Directory group that this user belongs to.</param>
        /// <param name="SecurityGroups">A <c>Hashtable</c> that is populated with the list of Security Group names that this
        /// user belongs to.</param>
        /// <param name="SecurityRights">A <c>Hashtable</c> that is populated with the list of Security Right names that this
        /// user is permitted to access.
        /// </param>
        public static void RetrieveSecurityADGroupInformation(List<long> UserIds,
            out Hashtable SecurityGroups, out Hashtable SecurityRights)
        {
            // Merges the per-user results of RetrieveSecurityInformation into two tables whose
            // values are distinct names; the database IDs that keyed the per-user tables are not
            // carried over.
            Hashtable groups, rights;
            Hashtable aggTi = new Hashtable();
            Hashtable aggRight = new Hashtable();
            // One counter serves both tables, so keys are unique across groups and rights together
            // but not contiguous within either. Example: user 1 returns groups Admin and Sales and
            // right Edit, giving groups {0:Admin, 1:Sales} and rights {2:Edit}. User 2 then
            // returns Sales and Audit, so Sales is skipped and Audit gets key 3.
            long i = 0;

            // An empty list yields two empty tables; each user ID costs two database round trips,
            // one per query.
            foreach (long item in UserIds)
            {
                groups = new Hashtable();
                rights = new Hashtable();
                RetrieveSecurityInformation(item, out groups, out rights);
                foreach (DictionaryEntry singleEntry in groups)
                {
                    // ContainsValue scans the whole table, so deduplication compares names by
                    // value and costs time linear in the entries gathered so far.
                    if (!aggTi.ContainsValue(singleEntry.Value))
                    {
                        aggTi.Add(i, singleEntry.Value);
                        i++;
                    }
                }

                foreach (DictionaryEntry singleEntry in rights)
                {
                    if (!aggRight.ContainsValue(singleEntry.Value))
                    {
                        aggRight.Add(i, singleEntry.Value);
                        i++;
                    }
                }
            }

            SecurityGroups = aggTi;
            SecurityRights = aggRight;
        }

        /// <summary>
        /// Query the actual database table for the Security Group information and Security 
        /// Rights for a given user.
        /// </summary>
        /// <param name="UserId">The numeric ID of the user as stored in the database.</param>
        /// <param name="SecurityGroups">A <c>Hashtable</c> that is populated with the list of Security Group ID's and names that this
        /// user belongs to.</param>
        /// <param name="SecurityRights">A <c>Hashtable</c> that is populated with the list of Security Right ID's and names that this
        /// user is permitted to access.
        /// </param>
        public static void RetrieveSecurityInformation(long UserId,
            out Hashtable SecurityGroups, out Hashtable SecurityRights)
        {
            //Create DbConnection and DbCommand
            IDbConnection connObject = GetConnectionOject();

            // Both queries share one connection object. ReadValuesIntoHashtable opens and closes
            // it around each read, so the second command can open it again. UserId is passed as
            // its invariant-culture string. Both reads pass a null delegate, so each entry maps
            // the integer ID in column 0 to the name in column 1.
            IDbCommand command = CreateCommandObject(connObject, ListOfSecurityGroups);

            //Add parameters
            AddParameter(command, UserIdParamName, Convert.ToString(UserId, CultureInfo.InvariantCulture));

            //Read the results
            SecurityGroups = ReadValuesIntoHashtable(connObject, command,
                ErrorReadingSecurityGroups, null);

            //Create the SecurityRights query
            command = CreateCommandObject(connObject, ListOfSecurityRights);

            //Add parameters
            AddParameter(command, UserIdParamName, Convert.ToString(UserId, CultureInfo.InvariantCulture));

            //Read the results
            SecurityRights = ReadValuesIntoHashtable(connObject, command,
                ErrorReadingSecurityRights, null);
        }

        /// <summary>
        /// Queries the actual database table for the "user info"
        /// </summary>
        /// <param name="UserId">The numeric id assigned to the given username</param>
        /// <param name="Login">The login name added to the user information</param>
        /// <param name="UserInfo">A reference to the user information found</param>
        public static void RetrieveUserInformation(int UserId, string Login,
            out Hashtable UserInfo)
        {
            // Unlike the security queries, this read passes AddUserInfoToHashtable, so the keys
            // are the column names UserId, UserName, FirstName and LastName rather than IDs.
            IDbCommand command;
            
            //Create DbConnection and DbCommand
            IDbConnection connObject = GetConnectionOject();

            // If no user row matches, the reader loop adds nothing and the returned table holds
            // only the Login entry added at the end.
            command = CreateCommandObject(connObject, UserInformation);

            //Add parameters
            AddParameter(command, UserIdParamName, Convert.ToString(UserId, CultureInfo.InvariantCulture));

            //Read the results
            UserInfo = ReadValuesIntoHashtable(connObject, command,
                ErrorReadingUserInfo, new AddRecordInfo(AddUserInfoToHashtable));

            //Adding the login name since the sql returns username
            UserInfo.Add("Login", Login);
        }



        #endregion

        #region data layer Private static methods


        /// <summary>
        /// Creates the connection object for the repository database
        /// </summary>
        /// <returns>An initialized IDbConnection object</returns>
        private static IDbConnection GetConnectionOject()
        {
            
            // The connection string comes from ConfigurationRunningValues; a null or empty value
            // stops the call here with the MissingConnectionString message.
            string connectionString = ConfigurationRunningValues.RepositoryConnectionString;
            // databaseType is fixed at "3", which Convert.ToByte parses to DatabaseType.OleDb, so
            // the OleDb branch is the one taken as the code stands.
            string databaseType = "3";
            IDbConnection connObject;

            //Evaluate connection info
            if ((connectionString == null) || (connectionString.Length <= 0))
            {
                throw new DataLayerException(GetString(DataLayer.MissingConnectionString));
            }

            if ((databaseType == null) || (databaseType.Length <= 0))
            {
                databaseType = DatabaseType.Sql.ToString();
            }

            // Convert.ToByte throws for text that is not a whole number from 0 to 255; numeric
            // values other than 1 to 4 reach the default branch.
            switch(Convert.ToByte(databaseType, CultureInfo.InvariantCulture))
            {
                
                case (byte) DatabaseType.Sql:
                    connObject = new System.Data.SqlClient.SqlConnection(connectionString);

                    break;

                // The Oracle value is also served by an OleDbConnection, so its connection string
                // has to name an OLE DB provider.
                case (byte) DatabaseType.Oracle:
                    connObject = new System.Data.OleDb.OleDbConnection(connectionString);

                    break;

                case (byte) DatabaseType.OleDb:
                    connObject = new System.Data.OleDb.OleDbConnection(connectionString);

                    break;

                case (byte) DatabaseType.Odbc:
                    connObject = new System.Data.Odbc.OdbcConnection(connectionString);

                    break;
                      
                default:
                    connObject = new System.Data.SqlClient.SqlConnection(connectionString);

                    break;
            }
            
            // The returned connection is not yet open; callers open and close it around each
            // command they run.
            return connObject;
        }

    
        /// <summary>
        /// Creates a text command for the given SQL command string
        /// </summary>
        /// <param name="DbConnection">An initialized <c>IDbConnection</c> object</param>
        /// <param name="ConfigSettingName">The SQL command string</param>
        /// <returns>The initialized IDbCommand object</returns>
        private static IDbCommand CreateCommandObject(IDbConnection DbConnection, string ConfigSettingName)
        {
            // The command is bound to the connection it was created from, and the second argument
            // is used verbatim as the SQL text.
            IDbCommand command = DbConnection.CreateCommand();
            command.CommandText = ConfigSettingName;
            command.CommandType = CommandType.Text;

            //Evaluate command info
            if ((command.CommandText == null) || (command.CommandText.Length <= 0))
            {
                // The emptiness check runs after assignment, so a null or empty SQL string
                // surfaces as a DataLayerException with the MissingSqlString message.
                throw new DataLayerException(GetString(DataLayer.MissingSqlString));
            }

            return command;
        }

        /// <summary>
        /// Adds a parameter (name-value) pair to the specified command to object
        /// </summary>
        /// <param name="DbCommand">An initialized <c>IDbCommand</c> object</param>
        /// <param name="ConfigSettingName">The name of the parameter to add</param>
        /// <param name="Value">The value of the named parameter</param>
        /// <returns>The added parameter</returns>
        private static IDataParameter AddParameter(IDbCommand DbCommand, string ConfigSettingName, string Value)
        {
            // Every value is set as a string; callers convert numeric IDs with the invariant
            // culture before passing them in.
            IDbDataParameter parameter = DbCommand.CreateParameter();
            parameter.ParameterName = ConfigSettingName;
            parameter.Value = Value;

            //Adding the parameter
            DbCommand.Parameters.Add(parameter);

            //Evaluate parameter info
            if ((parameter.ParameterName == null) || (parameter.ParameterName.Length <= 0))
            {
                // The name is checked only after the parameter has been added to the command's
                // collection, so the command already holds it when this throws.
                throw new DataLayerException(GetString(DataLayer.MissingParamString));
            }

            // The parameter is returned so a caller could adjust it further; the methods in this
            // class ignore the return value.
            return parameter;
        }

        /// <summary>
        /// Helper utility for authorization manager read operations 
        /// </summary>
        /// <param name="DbConnection">An initialized <c>IDbConnection</c> object</param>
        /// <param name="DbCommand">An initialized <c>IDbCommand</c> object</param>
        /// <param name="ExceptionStringResourceName">The exception that will be thrown for this operation</param>
        /// <param name="AddRecordInfoDelegate">The callback function to use to add each record to the result</param>
        /// <returns>A populated <c>Hashtable</c>.</returns>
        private static Hashtable ReadValuesIntoHashtable(IDbConnection DbConnection,
            IDbCommand DbCommand, string ExceptionStringResourceName,
            AddRecordInfo AddRecordInfoDelegate)
        {
            // Stays empty when the query returns no rows, so callers receive an empty table rather
            // than null.
            Hashtable returnValues = new Hashtable();

            try
            {
                // Opening inside the try means a connection failure is reported with the caller's
                // chosen resource message, not with DataAccessException.
                DbConnection.Open();

                IDataReader dataReader = DbCommand.ExecuteReader();
                while (dataReader.Read())
                {
                    // if the AddRecordInfoDelegate property for this method is not specified, 
                    // use the simple default behavior of adding a Hashtable entry for the
                    // first two fields
                    if (AddRecordInfoDelegate != null)
                    {
                        // The delegate receives the shared result table and the reader positioned
                        // on the current row, and decides which entries to add.
                        AddRecordInfoDelegate(returnValues, dataReader);
                    }
                    else
                    {
                        // Default shape: the key is column 0 converted to int and the value is
                        // column 1 read as a string. A row (7, "Admin") becomes 7 -> "Admin". A
                        // null or non-string second column, or a repeated ID, throws and is turned
                        // into the DataLayerException below.
                        returnValues.Add(Convert.ToInt32(dataReader.GetValue(0)),
                            dataReader.GetString(1));
                    }
                }
            }
            catch (Exception ex)
            {
                //Log the error
                Logger elog = new Logger(typeof(DataLayer).ToString());
                elog.WriteError(ex);
                // ExceptionStringResourceName selects the message text, for example
                // ErrorReadingSecurityGroups for the group query.
                throw new DataLayerException(GetString(ExceptionStringResourceName));
            }
            finally
            {
                //Close connection
                DbConnection.Close();
            }

            // Reached only when every row was read without error; the connection has already been
            // closed by the finally block.
            return returnValues;
        }

        /// <summary>
        /// Callback function to create a Hashtable entry
        /// with the record information retrieved for a user information query
        /// </summary>
        /// <remarks>This Method iterates through all the table columns</remarks>
        /// <param name="NameValues">A reference to the Hashtable for the result set.</param>
        /// <param name="DataReader">The data reader object that contains the results of the query.</param>
        private static void AddUserInfoToHashtable(Hashtable NameValues,
            IDataReader DataReader)
        {
            // add name/value pairs as columnname/value
            for (int i = 0; i < DataReader.FieldCount; i++)
            {
                // Column names become keys and raw values are stored unconverted, so a null column
                // is kept as DBNull.Value. Two columns with the same name would make Add throw,
                // which ReadValuesIntoHashtable reports as its read error.
                NameValues.Add(DataReader.GetName(i), DataReader.GetValue(i));
            }
        }
        #endregion

        /// <summary>
        /// Exposes the shared static message table. Each get clears it and adds the fixed key/text
        /// pairs again, so a change a caller makes to the returned instance lasts only until the
        /// next access, including the one GetString makes.
        /// </summary>
        public static Dictionary<string, string> Dictionary
        {
            get
            {
                // Clearing first keeps the Add calls below from throwing on keys already present
                // from the previous access.
                dictionary.Clear();
                dictionary.Add("Administrator", "&Administrator");
                dictionary.Add("CancelButton", "&Cancel");
                dictionary.Add("CanNotCreateClass", "Can not create an instance of this class. Please use the static members of the class.");
                dictionary.Add("CustomUserInfo", "The current IPrincipal.IIdentiy object is of the type UserIdentity and contains the following properties:{0}");
                // Keys such as DataAccessException and MissingConnectionString match the
                // resource-name fields above; texts containing {0} are composite format strings
                // that expect one argument.
                dictionary.Add("DataAccessException", "Error while checking username and  password. Please try again!");
                dictionary.Add("DoNotHaveRole", "You do not belong to the neccessary security role therefore you can not complete this operation.");
                dictionary.Add("ErrorReadingSecurityGroups", "Was not able to retrieve the list of security groups the user belongs to.");
                dictionary.Add("ErrorReadingSecurityRights", "Was not able to retrieve the list of security rights the user has.");
                dictionary.Add("ErrorReadingUserInfo", "Was not able to retrieve the user information for the user.");
                dictionary.Add("HasNotPermission", "The Administrator has NOT granted your login the permission to perform this operation.");
                dictionary.Add("HasPermission", "The current user does have the permission to perform this operation.");
                dictionary.Add("LogOff", "Log &Off");
                dictionary.Add("MissingConnectionString", "There is no connection string defined. Please check the .config file!");
                dictionary.Add("MissingInformation", "Logon manager");
                dictionary.Add("SecurityChecksTitle", "Security Roles and Permissions");
                dictionary.Add("MissingParamString", "There is no parameter name string defined. Please check the .config file!");
                dictionary.Add("MissingSqlString", "There is no SQL command string defined. Please check the .config file!");
                dictionary.Add("NoValidUserNameOrPassword\t", "Please enter a username and password!");
                dictionary.Add("PowerUser", "&Power user");
                dictionary.Add("RoleOperationCompleted", "You passed the security role check and the operation has been completed.");
                dictionary.Add("StandardPropertyName", "Name");
                dictionary.Add("StandardUserInfo", "The current IPrincipal.IIdentiy is of the standard IIdentity type contains the following properties:{0}");
                dictionary.Add("SuperAdministrator", "&Super admin");
                dictionary.Add("User", "&User");
                dictionary.Add("UserDetails", "&User info");
                dictionary.Add("WrongUserNameAndPassword", "The username and password you entered is not correct!");
                dictionary.Add("WrongNTLoginCredentials", "Your Domain Login does not belong to an AD group membership, or you have passed in an invalid password. To connect with your domain user select Integrated mode.");
                return dictionary;
            }
        }
    }
}
