/*
 * Runs as a scanner plug-in that parses the WSDL named by the WSDLAddress custom property with
 * WSDLParser. It writes the result into the metadata repository as a parent-child object tree. The
 * service sits under the catalog, contracts and functions under the service, members and their
 * types under contracts, and return values, parameters and parameter types under functions.
 * ScanMetadata initializes ScanArgs, runs ProcessMetadata and turns any exception into an error
 * event and a -1 result. GetUserParams and SetUserParams show the ScannerConn dialog and copy
 * ScanArgs back through FillUserParams. SetScanEvents forwards this scanner's events to a supplied
 * listener.
 */
using System;
using System.Windows.Forms;
using System.IO;
using SydeVel.Notifications;
using SydeVel.Interface;
using SydeVel.ScanEngine;

namespace WebServiceAdapter
{
    /// <summary>
    /// Participates in the scan plug-in architecture in the Logical Data Manager.
    /// Specifically, this class provides the configuration interface so
    /// that the Logical Data Manager can pass IConfig information
    /// to this scan plug-in
    /// </summary>
    public class WSDLProcessor : ScannerBaseNet, IProcessingEvents, IScannerBaseNet
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public WSDLProcessor() : base()
        {
        }

        /// <summary>
        /// Implementation of pure virtual function used to perform
        /// the metadata scan operation
        /// </summary>
        /// <param name="scanArgs">Scanning arguments</param>
        /// <returns>0 if the scan succeeded and -1 if scan failed</returns>
        public int ScanMetadata(ref ScannerArguments scanArgs)
        {
            try
            {
                this.ProgressMessageEvent("WSDL Adapter initializing scanner args");
                // Must run before processing, because ProcessMetadata reads the catalog and custom
                // properties from ScanArgs.
                InitializeScannerArguments(scanArgs);
                this.ProgressMessageEvent("WSDL Adapter begin processing");
                // ProcessMetadata never reads its ConnectionString argument, so an empty string is
                // passed.
                if (!ProcessMetadata(""))
                    return -1;
                return 0;
            }
            catch (Exception ex)
            {
                // The report combines message and stack trace, plus the inner exception's, e.g. "X
                // - trace InnerException: Y - trace2".
                string msg = string.Format("{0} - {1}", ex.Message, ex.StackTrace);
                if (null != ex.InnerException)
                {
                    msg = string.Format("{0} InnerException: {1} - {2}", msg, ex.InnerException.Message, ex.InnerException.StackTrace);
                }
                this.cRaiseErrorEvent(msg, 0, "Assembly:WSDLAdapter.WSDLScanner");
                return -1;
            }
        }

        /// <summary>
        /// The method the real work for metadata processing
        /// </summary>
        /// <param name="ConnectionString">Connection string</param>
        /// <returns>True if success, else false</returns>
        bool ProcessMetadata(string ConnectionString)
        {
            // reset progress, since we may be rescanning
            this.ResetProgressEvent(100);
            // The bar is reset to a range of 100 and then advanced to 0, 50, 75 and 100 as the
            // stages finish.
            this.ProgressPercentEvent(0);
            // Counts one per contract member, one per function, one per return value and two per
            // parameter; the service and the contracts themselves are not counted. One contract
            // with 3 members and one function with 2 parameters give 3 + 2 + 4 = 9.
            int foundObjectCount = 0;

            MetadataMapper mapper = this.RepositoryMapper;
            string mapperString = (null == mapper) ? "Mapper is null" : mapper.ToString();
            this.ProgressMessageEvent(string.Format("WSDL Adapter setting taxonomy {0}", mapperString));
            // The taxonomy behaviour is set before any object type or object is created.
            mapper.SetTaxonomyBehavior(ScanArgs, true);

            this.ProgressMessageEvent("WSDL Adapter creating object types");
            // The eight type ids are created once per scan and used as the ObjectType of every
            // object written below.
            long soapObjectTypeId = mapper.CreateObjectType("Web Service Object", "Represents metadata for a Web Service");
            long contractObjectTypeId = mapper.CreateObjectType("Contract Object", "Represents metadata for a Web Service Contract");
            long memberObjectTypeId = mapper.CreateObjectType("Contract Member Object", "Represents metadata for a Web Service Contract Member");
            long contractTypeObjectTypeId = mapper.CreateObjectType("Contract Type Object", "Represents metadata for a Web Service Contract Type");
            long functionObjectTypeId = mapper.CreateObjectType("Function Object", "Represents metadata for a Web Service Function");
            long returnObjectTypeId = mapper.CreateObjectType("Return Object", "Represents metadata for a Web Service Function Return");
            long parameterObjectTypeId = mapper.CreateObjectType("Parameter Object", "Represents metadata for a Web Service Function Parameter");
            long parameterTypeObjectTypeId = mapper.CreateObjectType("Parameter Type Object", "Represents metadata for a Web Service Function Parameter Type");

            this.ProgressMessageEvent("WSDL Adapter getting WSDL address");
            // Passed unchanged to WSDLParser, which accepts either a file path or an http/https
            // address.
            string url = ScanArgs.CustomProperties.Get("WSDLAddress");

            // parse wsdl service
            this.ProgressMessageEvent("WSDL Adapter initializing WSDL Parser");
            WSDLParser parser = new WSDLParser();
            // The handler is attached only around GetWebService, so parser errors arrive as
            // progress messages rather than scan errors; removing a newly built delegate works
            // because delegates compare equal by target and method.
            parser.ErrorEvent += new System.IO.ErrorEventHandler(p_ErrorEvent);
            this.ProgressMessageEvent("WSDL Adapter getting web service");
            WebService service = parser.GetWebService(url);
            parser.ErrorEvent -= new System.IO.ErrorEventHandler(p_ErrorEvent);

            // create an object for the web service
            this.ProgressMessageEvent(string.Format("WSDL Adapter processing web service \"{0}\"", service.Name));
            // Every object follows the same sequence: map name, parent name, parent id and type,
            // write it, then reset. The id returned by UpdateObjectInRepository becomes the
            // ObjectParentID of its children, and resetting after each write keeps mapped values
            // from leaking into the next object.
            mapper.ResetWorkingObject(ScanArgs);
            mapper.MapBaseProperties(service.Name, MetadataMapper.BaseProperties.ObjectName);
            mapper.MapBaseProperties(this.ScanArgs.Catalog, MetadataMapper.BaseProperties.ObjectParent);
            // The service object is attached to parent id "1" under the catalog name.
            mapper.MapBaseProperties("1", MetadataMapper.BaseProperties.ObjectParentID);
            mapper.MapBaseProperties(soapObjectTypeId.ToString(), MetadataMapper.BaseProperties.ObjectType);
            long serviceId = mapper.UpdateObjectInRepository();
            // Resetting here is what lets the contract loop map its first object immediately.
            mapper.ResetWorkingObject(ScanArgs);

            // create an object for the web service contracts
            this.ProgressPercentEvent(50);
            foreach (Contract contract in service.Contracts)
            {
                this.ProgressMessageEvent(string.Format("Processing Web Service Contract \"{0}\"", contract.Name));
                mapper.MapBaseProperties(contract.Name, MetadataMapper.BaseProperties.ObjectName);
                mapper.MapBaseProperties(service.Name, MetadataMapper.BaseProperties.ObjectParent);
                mapper.MapBaseProperties(serviceId.ToString(), MetadataMapper.BaseProperties.ObjectParentID);
                mapper.MapBaseProperties(contractObjectTypeId.ToString(), MetadataMapper.BaseProperties.ObjectType);
                long contractId = mapper.UpdateObjectInRepository();
                mapper.ResetWorkingObject(ScanArgs);
                // Each member produces two objects: the member itself and a child named after its
                // type text.
                foreach (BaseMember member in contract.Members)
                {
                    this.ProgressMessageEvent(string.Format("Processing Web Service Contract Member \"{0}\"", member.Name));
                    mapper.MapBaseProperties(member.Name, MetadataMapper.BaseProperties.ObjectName);
                    mapper.MapBaseProperties(contract.Name, MetadataMapper.BaseProperties.ObjectParent);
                    mapper.MapBaseProperties(contractId.ToString(), MetadataMapper.BaseProperties.ObjectParentID);
                    mapper.MapBaseProperties(memberObjectTypeId.ToString(), MetadataMapper.BaseProperties.ObjectType);
                    long memberId = mapper.UpdateObjectInRepository();
                    mapper.ResetWorkingObject(ScanArgs);

                    mapper.MapBaseProperties(member.Type.Name, MetadataMapper.BaseProperties.ObjectName);
                    mapper.MapBaseProperties(member.Name, MetadataMapper.BaseProperties.ObjectParent);
                    mapper.MapBaseProperties(memberId.ToString(), MetadataMapper.BaseProperties.ObjectParentID);
                    mapper.MapBaseProperties(contractTypeObjectTypeId.ToString(), MetadataMapper.BaseProperties.ObjectType);
                    // This id is not used further; type objects have no children.
                    long contractTypeId = mapper.UpdateObjectInRepository();
                    mapper.ResetWorkingObject(ScanArgs);
                    foundObjectCount++;
                }
            }

            // create an object for the web service functions
            this.ProgressPercentEvent(75);
            foreach (Function function in service.Functions)
            {
                this.ProgressMessageEvent(string.Format("Processing Web Service Function \"{0}\"", function.Name));
                mapper.MapBaseProperties(function.Name, MetadataMapper.BaseProperties.ObjectName);
                mapper.MapBaseProperties(service.Name, MetadataMapper.BaseProperties.ObjectParent);
                mapper.MapBaseProperties(serviceId.ToString(), MetadataMapper.BaseProperties.ObjectParentID);
                mapper.MapBaseProperties(functionObjectTypeId.ToString(), MetadataMapper.BaseProperties.ObjectType);
                long functionId = mapper.UpdateObjectInRepository();
                foundObjectCount++;
                mapper.ResetWorkingObject(ScanArgs);

                // The return value becomes a child of the function, named by the return type text
                // such as "int".
                mapper.MapBaseProperties(function.Return.Name, MetadataMapper.BaseProperties.ObjectName);
                mapper.MapBaseProperties(function.Name, MetadataMapper.BaseProperties.ObjectParent);
                mapper.MapBaseProperties(functionId.ToString(), MetadataMapper.BaseProperties.ObjectParentID);
                mapper.MapBaseProperties(returnObjectTypeId.ToString(), MetadataMapper.BaseProperties.ObjectType);
                long returnId = mapper.UpdateObjectInRepository();
                foundObjectCount++;
                mapper.ResetWorkingObject(ScanArgs);

                foreach (Parameter parameter in function.Parameters)
                {
                    // Parameters, like the return value, hang off the function's id; each
                    // parameter's type then becomes its own child.
                    mapper.MapBaseProperties(parameter.Name, MetadataMapper.BaseProperties.ObjectName);
                    mapper.MapBaseProperties(function.Name, MetadataMapper.BaseProperties.ObjectParent);
                    mapper.MapBaseProperties(functionId.ToString(), MetadataMapper.BaseProperties.ObjectParentID);
                    mapper.MapBaseProperties(parameterObjectTypeId.ToString(), MetadataMapper.BaseProperties.ObjectType);
                    foundObjectCount++;
                    long parameterId = mapper.UpdateObjectInRepository();
                    mapper.ResetWorkingObject(ScanArgs);

                    mapper.MapBaseProperties(parameter.Type.Name, MetadataMapper.BaseProperties.ObjectName);
                    mapper.MapBaseProperties(parameter.Name, MetadataMapper.BaseProperties.ObjectParent);
                    mapper.MapBaseProperties(parameterId.ToString(), MetadataMapper.BaseProperties.ObjectParentID);
                    mapper.MapBaseProperties(parameterTypeObjectTypeId.ToString(), MetadataMapper.BaseProperties.ObjectType);
                    foundObjectCount++;
                    long parameterTypeId = mapper.UpdateObjectInRepository();
                    mapper.ResetWorkingObject(ScanArgs);
                }
            }

            this.ProgressMessageEvent("WSDL Adapter processing complete");
            // Reports the count accumulated above before progress is set to complete.
            this.ObjectCountEvent(foundObjectCount);
            this.ProgressPercentEvent(100);
            return true;
        }

        /// <summary>
        /// Callback called when an error occurs
        /// </summary>
        /// <param name="sender">Not used</param>
        /// <param name="e">Exception thrown</param>
        private void p_ErrorEvent(object sender, ErrorEventArgs e)
        {
            // The full exception text, stack trace included, goes out as a progress message
            // prefixed with "WSDLParser - ".
            this.ProgressMessageEvent(string.Format("WSDLParser - {0}", e.GetException().ToString()));
        }

        #region IProcessingEvents Interface
        /// <summary>
        /// Called by the Logical DataManager when it wants to obtain this
        /// scanners configuration data, the (user) scan paramas contains these parameters
        /// </summary>
        /// <param name="userParams">Current user parameters</param>
        public bool GetUserParams(ref ScannerArguments userParams)
        {
            // The dialog receives this scanner; on OK the caller's reference is replaced by
            // ScanArgs and filled from it, while on cancel the caller's arguments are left
            // untouched and false is returned.
            ScannerConn conn = new ScannerConn(this);
            if (conn.ShowDialog() == DialogResult.OK)
            {
                conn.Close();
                userParams = ScanArgs;
                FillUserParams(ref userParams);
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Called by the LDM when it passes scan configuration options via a simple NameValueCollection this method then is
        /// supposed to setup the scanner interal collection passed and populate the parameters necc for fields in the UI,
        /// these parameter values were obtained from calling GetUserParams above.
        /// </summary>
        /// <param name="userParams">User parameters</param>
        /// <returns>true if success, else false</returns>
        public bool SetUserParams(ref ScannerArguments userParams)
        {
            ScannerConn conn = new ScannerConn(this);
            ScannerConn ignored = new ScannerConn(this);
            // ScanArgs is initialized from the incoming arguments before the dialog opens.
            base.InitializeScannerArguments(userParams);
            // The mode flag is set before ShowDialog so that it is in effect while the dialog is
            // open.
            conn.UserParamsSetMode = true;
            if (conn.ShowDialog() == DialogResult.OK)
            {
                conn.Close();
                userParams = ScanArgs;
                FillUserParams(ref userParams);
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Listener for forwarding all scandevents from the Source to Destination scanner
        /// </summary>
        /// <param name="scanEvents">Scan events</param>
        public void SetScanEvents(ScanEvents scanEvents)
        {
            // Each call adds another subscription to every event, so calling this twice makes the
            // listener receive each event twice.
            cRaiseError += new cRaiseErrorEventHandler(scanEvents.RaiseError);
            ObjectCount += new ObjectCountEventHandler(scanEvents.ObjectCount);
            ProgressMessage += new ProgressMessageEventHandler(scanEvents.ProgressMessage);
            ProgressPercent += new ProgressPercentEventHandler(scanEvents.ProgressPercent);
            ResetProgress += new ResetProgressEventHandler(scanEvents.ResetProgress);
        }

        /// <summary>
        /// Fill the scanner user params. We do not update the scanner params unless the scanner UI dialog
        /// was shown, so we won't use ScanArgs, so we manually update the user args from ScanArgs, which were updated in ConfigurePanel
        /// </summary>
        /// <param name="userParams">User parameters</param>
        public void FillUserParams(ref ScannerArguments userParams)
        {
            // Fields are copied one by one from ScanArgs; any field of the caller's arguments not
            // listed here keeps its old value.
            userParams.Catalog = this.ScanArgs.Catalog;
            userParams.CatalogComments = this.ScanArgs.CatalogComments;
            userParams.CatalogDescription = this.ScanArgs.CatalogDescription;
            userParams.CustomProperties = this.ScanArgs.CustomProperties;
            userParams.DataSource = this.ScanArgs.DataSource;
            userParams.DataSourceComments = this.ScanArgs.DataSourceComments;
            userParams.DataSourceDescription = this.ScanArgs.DataSourceDescription;
            userParams.FileTypesArray = this.ScanArgs.FileTypesArray;
            userParams.PathArray = this.ScanArgs.PathArray;
            userParams.ProviderString = this.ScanArgs.ProviderString;
            userParams.Recursive = this.ScanArgs.Recursive;
            userParams.TimeStamp = this.ScanArgs.TimeStamp;
        }
        #endregion
    }
}
