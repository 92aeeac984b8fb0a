/*
 * Reads rows from one worksheet of an Excel file and writes each row into the repository as a
 * metadata object, using the inherited scanner base and its mapper. The connection form collects
 * settings into ScannerArguments. ScanMetadata copies them into fields, opens the workbook, checks
 * each setting, reads all rows, and disposes Excel before any repository work begins.
 * GetMetaObjects turns the rows into MetaObjectLite items by matching each cell's column name
 * against the mapping entries. Progress, error and object-count events reach whatever handlers
 * SetScanEvents attached.
 */
using SydeVel.ScanEngine;
using System;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using SydeVel.Adapter.DataModel;

namespace MSExcelAdapter
{
    /// <summary>Contains all logic for CRUD functions and metadata scanning</summary>
    public class ExcelProcessor : ScannerBaseNet, IScannerBaseNet
    {
        #region Private Definitions

        /// <summary>
        /// Created anew in each ScanMetadata call. LoadFromScanArgs opens the workbook on it, so it
        /// must exist before that call runs.
        /// </summary>
        private ExcelApplication mExcelApp;
        private string mMetadataSource;
        private string mMetadataCatalog;
        /// <summary>
        /// These settings are copied from the scan arguments by LoadFromScanArgs. The worksheet,
        /// header flag and mapping are only set when the file path is not blank.
        /// </summary>
        private string mExcelFilePath;
        private string mExcelWorksheet;
        private bool mHasHeaderRow;
        private MetaObjectMapping mMetaObjectMapping;
        /// <summary>
        /// Counts objects written without an exception and is reported through ObjectCountEvent at
        /// the end of a scan. ScanMetadata only increments it, so counts from earlier scans on the
        /// same instance carry over.
        /// </summary>
        private int mObjectCount = 0;

        #endregion

        #region Public Functions

        /// <summary>Creates the event object used to raise event in the form</summary>
        /// <param name="scanEvents">Event object used to raise event in the form</param>
        public void SetScanEvents(ScanEvents scanEvents)
        {
            // Handlers are appended to the events, not replaced, so calling this more than once
            // makes each event reach the scanEvents handlers once per call.
            this.cRaiseError += new SydeVel.Notifications.cRaiseErrorEventHandler(scanEvents.RaiseError);
            this.ObjectCount += new SydeVel.Notifications.ObjectCountEventHandler(scanEvents.ObjectCount);
            this.ProgressMessage += new SydeVel.Notifications.ProgressMessageEventHandler(scanEvents.ProgressMessage);
            this.ProgressPercent += new SydeVel.Notifications.ProgressPercentEventHandler(scanEvents.ProgressPercent);
            this.ResetProgress += new SydeVel.Notifications.ResetProgressEventHandler(scanEvents.ResetProgress);
        }

        /// <summary>Shows the connection form and sets the user parameter object</summary>
        /// <param name="userParams">User parameter object</param>
        /// <remarks>Will return true if user hit OK button</remarks>
        public bool GetUserParams(ref ScannerArguments userParams)
        {
            // ShowDialog blocks until the form closes. Only an OK result copies the form's values
            // into userParams.
            ScannerConn f = new ScannerConn(this, this.Repository);
            if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // get back connection info and dispose of form
                f.Close();
                FillUserParams(ref userParams);
                return true;
            }

            // On any result other than OK, FillUserParams is never called and false is returned.
            return false;
        }

        /// <summary>Shows the connection form and sets the user parameter object with existing config values</summary>
        /// <param name="userParams">User parameter object</param>
        /// <remarks>Will return true if user hit OK button</remarks>
        public bool SetUserParams(ref ScannerArguments userParams)
        {
            // Unlike GetUserParams, the passed arguments go through InitializeScannerArguments
            // before the form is shown.
            InitializeScannerArguments(userParams);

            ScannerConn f = new ScannerConn(this, this.Repository);
            if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // get back connection info and dispose of form
                f.Close();
                FillUserParams(ref userParams);
                return true;
            }

            return false;
        }

        /// <summary>Initiates metadata scan</summary>
        /// <param name="scanArgs">User parameter object</param>
        /// <returns>0 for OK and -1 for FAIL</returns>
        public int ScanMetadata(ref ScannerArguments scanArgs)
        {
            // Progress is measured out of 100: it is 0 here, 10 after validation, 30 once rows are
            // converted, and 100 in the final block.
            this.ResetProgressEvent(100);
            this.ProgressPercentEvent(0);
            this.ProgressMessageEvent("Excel Adapter initializing...");

            bool loadErr = false;
            InitializeScannerArguments(scanArgs);

            try
            {
                // Constructing ExcelApplication starts Excel through COM, so a missing or broken
                // install surfaces here as a COMException.
                mExcelApp = new ExcelApplication();
            }
            catch(System.Runtime.InteropServices.COMException)
            {
                loadErr = true;
                // This failure is shown in a message box instead of being raised as an error
                // event, and the method then returns -1.
                System.Windows.Forms.MessageBox.Show("Error loading Excel application, ensure it is correclty installed on this computer");
            }

            if(loadErr)
            {
                return -1;
            }

            // LoadFromScanArgs also opens the workbook, so it must run after mExcelApp exists. It
            // returns false when reading a setting, opening the file, parsing the header flag or
            // parsing the mapping JSON throws.
            if (!LoadFromScanArgs(scanArgs))
            {
                cRaiseErrorEvent("Error loading scanner args, aborting", 1, "Excel Adapter");
                mExcelApp.Dispose();
                return -1;
            }

            // Each check below raises an error event, releases Excel and returns -1. The checks
            // run in order, so only the first missing setting is reported.
            if(string.IsNullOrWhiteSpace(mMetadataSource))
            {
                cRaiseErrorEvent("Metadata Source is empty, aborting", 1, "Excel Adapter");
                mExcelApp.Dispose();
                return -1;
            }
            if(string.IsNullOrWhiteSpace(mMetadataCatalog))
            {
                cRaiseErrorEvent("Metadata Catalog is empty, aborting", 1, "Excel Adapter");
                mExcelApp.Dispose();
                return -1;
            }
            if(string.IsNullOrWhiteSpace(mExcelFilePath))
            {
                cRaiseErrorEvent("Excel file path is empty, aborting", 1, "Excel Adapter");
                mExcelApp.Dispose();
                return -1;
            }
            if (mExcelApp == null)
            {
                cRaiseErrorEvent("Failed to load Excel application, aborting", 1, "Excel Adapter");
                return -1;
            }
            // HasOpenFile is true only after OpenWorkbook, called inside LoadFromScanArgs, has
            // assigned a workbook.
            if (mExcelApp.HasOpenFile == false)
            {
                cRaiseErrorEvent("Error loading Excel document, aborting", 1, "Excel Adapter");
                mExcelApp.Dispose();
                return -1;
            }
            if(string.IsNullOrWhiteSpace(mExcelWorksheet))
            {
                cRaiseErrorEvent("Excel Worksheet value is empty, aborting", 1, "Excel Adapter");
                mExcelApp.Dispose();
                return -1;
            }
            if(mMetaObjectMapping == null)
            {
                cRaiseErrorEvent("Object mapping is empty, aborting", 1, "Excel Adapter");
                mExcelApp.Dispose();
                return -1;
            }

            // update
            this.ProgressMessageEvent(string.Format("Excel Adapter loading file \"{0}\"", mExcelFilePath));
            this.ProgressPercentEvent(10);

            MetaObjectData excelData = null;
            // A sample size of 0 makes GetExcelData read every used row. With the header flag set,
            // the first row supplies the column names and is removed from the returned data.
            try
            {
                // setup excel app and retrieve data
                excelData = mExcelApp.GetExcelData(mExcelWorksheet, 0, mHasHeaderRow);
            }
            catch(Exception err)
            {
                cRaiseErrorEvent(err.Message, 1, "Excel Adapter");
            }
            finally
            {
                // clean up excel work before working with data
                if (mExcelApp != null)
                {
                    // Excel is quit and released here whether the read succeeded or threw, so
                    // nothing after this point uses COM objects.
                    mExcelApp.Dispose();
                }
            }

            // excelData stays null only when GetExcelData threw. A sheet that is missing or empty
            // still yields an empty, non-null collection.
            if (excelData == null)
            {
                cRaiseErrorEvent("No data returned from excel file, aborting", 1, "Excel Adapter");
                return -1;
            }

            List<MetaObjectLite> metaObjects = null;
            try
            {
                // convert data to list of metaobjects
                metaObjects = ExcelProcessor.GetMetaObjects(excelData, mMetaObjectMapping);
                // The raw rows are cleared once converted, because only metaObjects is used from
                // here on.
                excelData.Clear();

                this.ProgressPercentEvent(30);
                this.ProgressMessageEvent("Excel Adapter processing objects...");

                // iterate the objects and insert them into the repository
                MetadataMapper mapper = this.RepositoryMapper;
                // Each object is written inside its own try. A failure raises an error event, and
                // the loop moves on to the next object without counting the failed one.
                foreach (MetaObjectLite metaObject in metaObjects)
                {
                    try
                    {
                        // create table for this object's CRUD logic
                        long objectTypeId = mapper.CreateObjectType(metaObject.ObjectType, "");
                        mapper.ResetWorkingObject(ScanArgs);

                        // map information to repository
                        mapper.MapBaseProperties(metaObject.Name, MetadataMapper.BaseProperties.ObjectName);
                        mapper.MapBaseProperties(metaObject.ObjectType, MetadataMapper.BaseProperties.ObjectTypeName);
                        // The numeric type id returned by CreateObjectType is stored as text, next
                        // to the type name.
                        mapper.MapBaseProperties(objectTypeId.ToString(), MetadataMapper.BaseProperties.ObjectType);
                        mapper.MapBaseProperties(mMetadataCatalog, MetadataMapper.BaseProperties.ObjectParent);
                        // Every object gets the catalog name as its parent and the mapper's root
                        // parent id, so all rows end up under the same parent.
                        mapper.MapBaseProperties(mapper.RootObjectParentId, MetadataMapper.BaseProperties.ObjectParentID);

                        // various text fiels
                        if (string.IsNullOrWhiteSpace(metaObject.Body) == false)
                        {
                            // Only non-blank text fields are mapped. A blank or whitespace body,
                            // comment or description is not written.
                            mapper.MapBaseProperties(metaObject.Body, MetadataMapper.BaseProperties.ObjectBody);
                        }
                        if (string.IsNullOrWhiteSpace(metaObject.Comments) == false)
                        {
                            mapper.MapBaseProperties(metaObject.Comments, MetadataMapper.BaseProperties.ObjectComments);
                        }
                        if (string.IsNullOrWhiteSpace(metaObject.Description) == false)
                        {
                            mapper.MapBaseProperties(metaObject.Description, MetadataMapper.BaseProperties.ObjectDescription);
                        }

                        // map additional props
                        foreach (KeyValuePair<string, string> property in metaObject.Properties)
                        {
                            // Each Property mapping becomes a source property whose key is the
                            // Excel column name the value was read from.
                            mapper.MapProperty(property.Key, property.Value, SydeVel.MetaModel.PropertyTypes.SourceProperty);
                        }

                        // send to database
                        mapper.UpdateObjectInRepository();

                        // Counted only after UpdateObjectInRepository returned without throwing.
                        mObjectCount++;
                    }
                    catch (Exception objError)
                    {
                        cRaiseErrorEvent(objError.Message, 1, "Excel Adapter");
                    }
                }//end foreach

            }
            catch (Exception err)
            {
                // Reached when conversion fails, for example when the mapping has no ObjectType
                // entry and First throws. In that case no objects are written.
                cRaiseErrorEvent(err.Message, 1, "Excel Adapter");
            }
            finally
            {
                // Runs after success or failure, so the caller always receives 100 percent and the
                // final object count.
                this.ProgressPercentEvent(100);
                this.ObjectCountEvent(mObjectCount);

                if (metaObjects != null)
                {
                    metaObjects.Clear();
                }
            }

            // Returns 0 whenever data was read, even if conversion or individual objects failed.
            // Those failures are reported only through error events.
            return 0;
        }

        /// <summary>
        /// Builds one MetaObjectLite per row by matching each cell's column name against the Value
        /// of every mapping. For example, a mapping of type Name with Value "B" and a cell in
        /// column B holding "Orders" sets Name to "Orders". All mappings on a column are applied,
        /// and a later one overwrites an earlier one for the same field.
        /// </summary>
        public static List<MetaObjectLite> GetMetaObjects(MetaObjectData data, MetaObjectMapping objectMap)
        {
            List<MetaObjectLite> metaObjects = new List<MetaObjectLite>();
            foreach (MetaObjectDataRow row in data)
            {
                // create obj for this row
                MetaObjectLite metaObj = new MetaObjectLite();

                foreach (MetaObjectDataField cell in row)
                {
                    // get the mapping info
                    MetaObjectMap[] mappings = objectMap.Where<MetaObjectMap>(mapping => mapping.Value == cell.Column).ToArray<MetaObjectMap>();

                    // map the field to the right portion of metaobject
                    foreach (MetaObjectMap mapping in mappings)
                    {
                        switch (mapping.MapType)
                        {
                            case MetaObjectMapType.Name:
                                metaObj.Name = cell.Value;
                                break;
                            case MetaObjectMapType.Description:
                                metaObj.Description = cell.Value;
                                break;
                            case MetaObjectMapType.Comment:
                                metaObj.Comments = cell.Value;
                                break;
                            case MetaObjectMapType.Body:
                                metaObj.Body = cell.Value;
                                break;
                            case MetaObjectMapType.ObjectType:
                                // This value is replaced at the end of the row by the first
                                // ObjectType mapping, so each row's type comes from the
                                // configuration, not from a cell.
                                metaObj.ObjectType = mapping.Value;
                                break;
                            case MetaObjectMapType.Property:
                                // Properties keep the column name as the key and the cell text as
                                // the value.
                                metaObj.Properties.Add(new KeyValuePair<string, string>(mapping.Value, cell.Value));
                                break;
                        }
                    }//end mapping foreach
                }//end cell foreach

                // get the object type
                MetaObjectMap typeMapping = objectMap.Where<MetaObjectMap>(mapping => mapping.MapType == MetaObjectMapType.ObjectType).First<MetaObjectMap>();
                // Every object receives the Value of the first ObjectType mapping. First throws
                // InvalidOperationException when the mapping has none, which ends the whole
                // conversion.
                metaObj.ObjectType = typeMapping.Value;

                metaObjects.Add(metaObj);
            }

            return metaObjects;
        }

        #endregion

        #region Private Functions

        /// <summary>
        /// Copies settings out of the scan arguments and opens the workbook. Any exception is
        /// raised as an error event naming the file, and the method returns false.
        /// </summary>
        private bool LoadFromScanArgs(ScannerArguments scanArgs)
        {
            bool success = true;
            try
            {
                mMetadataSource = scanArgs.DataSource;
                mMetadataCatalog = scanArgs.Catalog;
                mExcelFilePath = scanArgs.CustomProperties[ScannerConn.EXCEL_FILE_PATH];
                // With a blank path nothing is opened and the remaining settings stay unset.
                // ScanMetadata then rejects the blank path.
                if(string.IsNullOrWhiteSpace(mExcelFilePath) == false)
                {
                    mExcelApp.OpenWorkbook(mExcelFilePath);
                    mExcelWorksheet = scanArgs.CustomProperties[ScannerConn.EXCEL_WORKSHEET];
                    // bool.Parse accepts only "true" or "false", in any letter case. Any other
                    // text throws and makes this method return false.
                    mHasHeaderRow = bool.Parse(scanArgs.CustomProperties[ScannerConn.HAS_HEADER_ROW]);
                    mMetaObjectMapping = MetaObjectMapping.FromJSON(scanArgs.CustomProperties[ScannerConn.MAPPING_CONFIG]);
                }
            }
            catch (Exception e)
            {
                string ErrMsg = string.Format("File: \"{0}\" - Message: \"{1}\"", mExcelFilePath, e.Message);
                cRaiseErrorEvent(ErrMsg, 1, "Excel Adapter");
                success = false;
            }

            return success;
        }

        #endregion

    }//end class ExcelProcessor
}//end namespace 
