/*
 * Scanner plug-in that turns folders of XML files into catalog objects, using settings taken from
 * the scan arguments, which the ScannerConn dialog edits. ScanMetadata lists the matching files
 * and validates each one against the user's XSD. It then transforms the file with the user's XSLT,
 * validates the result against the canonical schema and deserializes it into MetadataObjects; a
 * failing step reports an error and skips only that file. In a second pass each surviving file
 * becomes a "File" object, and its objects are written beneath it recursively, with mObjectCount
 * tallying the saved objects. Progress and errors leave through base-class events that
 * SetScanEvents wires up.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.IO;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Xml.XPath;
using System.Xml.Xsl;

namespace XSLTAdapter
{
    public class XSLTProcessor : SydeVel.ScanEngine.ScannerBaseNet, SydeVel.ScanEngine.IScannerBaseNet
    {
        #region members

        /// <summary>
        /// These settings are filled by LoadFromScanArgs from the scan arguments. The two file
        /// paths are made non-null there, so later code can pass them straight to validation and
        /// transformation.
        /// </summary>
        private string mMetadataSource = null;
        private string mMetadataCatalog = null;
        private string mSystemOfRecord = null;
        private string mXsltFilePath = null;
        private string mXsdFilePath = null;
        /// <summary>
        /// The canonical schema is looked up beside the plug-in assembly, so the Canonical folder
        /// has to be deployed next to it. CodeBase (not Location, which is the shadow copy) is a
        /// file URI: its LocalPath is the folder path on every platform.
        /// </summary>
        private readonly string mCanonXsdPath = Path.Combine(Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath), @"Canonical\MetadataObjects.xsd");
        private bool mRecursive = false;
        /// <summary>
        /// True only when a non-blank system of record was supplied; otherwise SetSystemOfRecord
        /// does nothing.
        /// </summary>
        private bool mUseSystemOfRecord = false;
        /// <summary>
        /// Counts saved objects, including one per file, and is reported through ObjectCountEvent
        /// at the end of a scan. It is incremented after UpdateObjectInRepository, so a save that
        /// throws is not counted.
        /// </summary>
        private int mObjectCount = 0;
        /// <summary>
        /// Search folders and search patterns, each parsed from a comma-separated custom property.
        /// GetXmlFiles combines every pattern with every folder.
        /// </summary>
        private List<string> mDirectories = new List<string>();
        private List<string> mFileExtensions = new List<string>();

        #endregion members
        public XSLTProcessor()
        {
        }

        /// <summary>
        /// Set Scan events
        /// </summary>
        /// <param name="scanEvents"></param>
        public void SetScanEvents(SydeVel.ScanEngine.ScanEvents scanEvents)
        {
            // Wiring the base events to the engine's handlers is how the progress, count and error
            // events invoked during a scan reach the engine.
            base.cRaiseError += scanEvents.RaiseError;
            base.ObjectCount += scanEvents.ObjectCount;
            base.ProgressMessage += scanEvents.ProgressMessage;
            base.ProgressPercent += scanEvents.ProgressPercent;
            base.ResetProgress += scanEvents.ResetProgress;
        }

        /// <summary>
        /// Get the user parameters
        /// </summary>
        /// <param name="userParams"></param>
        /// <returns></returns>
        public bool GetUserParams(ref SydeVel.ScanEngine.ScannerArguments userParams)
        {
            // Only an OK result from the modal dialog leads to FillUserParams and a true return;
            // any other result leaves userParams untouched and returns false.
            ScannerConn scannerConn = new ScannerConn(this);
            if (scannerConn.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                scannerConn.Close();
                FillUserParams(ref userParams);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Set the user parameters
        /// </summary>
        /// <param name="userParams"></param>
        /// <returns></returns>
        public bool SetUserParams(ref SydeVel.ScanEngine.ScannerArguments userParams)
        {
            // Unlike GetUserParams, this passes the existing arguments to the base class before
            // the dialog opens.
            InitializeScannerArguments(userParams);
            ScannerConn scannerConn = new ScannerConn(this);
            if (scannerConn.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                scannerConn.Close();
                FillUserParams(ref userParams);
                return true;
            }
            return false;
        }

        public int ScanMetadata(ref SydeVel.ScanEngine.ScannerArguments scanArgs)
        {
            // The progress bar runs from 0 to 100: it is set to 10 when file processing starts, 50
            // when mapping starts and 100 at the end.
            ResetProgressEvent.Invoke(100);
            ProgressPercentEvent.Invoke(0);
            ProgressMessageEvent.Invoke("XSLT Adapter initializing...");

            #region Initialize

            // Initialize base class
            InitializeScannerArguments(scanArgs);

            // Load scan parameters
            if (!LoadFromScanArgs(scanArgs))
            {
                // Missing required settings stop the scan before any file is read.
                // LoadFromScanArgs has already raised the reason.
                return -1;
            }

            #endregion Initialize

            // Holds the validated, translated XML files which will be mapped into the catalog later
            List<KeyValuePair<string, MetadataObjectsXML.MetadataObjects>> processedFiles = new List<KeyValuePair<string, MetadataObjectsXML.MetadataObjects>>();

            #region Process the source XML(s)

            ProgressMessageEvent.Invoke("XSLT Adapter processing files...");
            ProgressPercentEvent.Invoke(10);
            // Each file passes four steps in order: user-schema validation, XSLT transform,
            // canonical-schema validation and deserialization. A failure at any step raises errors
            // and moves on to the next file, so one bad file does not stop the scan.
            foreach (string xmlFilePath in GetXmlFiles())
            {
                try
                {
                    string absoluteFilePath = Path.GetFullPath(xmlFilePath);
                    ProgressMessageEvent.Invoke(string.Format("File: \"{0}\"", absoluteFilePath));

                    // Validate the xml file based on the user specified/generated xsd
                    if (!SchemaValidator.Validate(absoluteFilePath, mXsdFilePath))
                    {
                        // ValidationErrors is shared static state, so it is read right after the
                        // call, before the next validation clears it.
                        foreach (string message in SchemaValidator.ValidationErrors)
                        {
                            cRaiseErrorEvent.Invoke(message, 1, "XSLT Adapter");
                        }
                        continue;
                    }

                    // If validated, transform the file into our canonical representation
                    string transformedXml;
                    if (!TransformSourceXmlToCanonical(absoluteFilePath, mXsltFilePath, out transformedXml))
                    {
                        // TransformSourceXmlToCanonical has already raised its own error, so
                        // nothing more is reported here.
                        continue;
                    }

                    // Now validate the canonical file based on our canonical XSD
                    if (!SchemaValidator.ValidateString(transformedXml, mCanonXsdPath))
                    {
                        foreach (string message in SchemaValidator.ValidationErrors)
                        {
                            cRaiseErrorEvent.Invoke(message, 1, "XSLT Adapter");
                        }
                        continue;
                    }

                    // Now deserialize the canonical file into our objects
                    try
                    {
                        using (System.IO.StringReader sr = new System.IO.StringReader(transformedXml))
                        {
                            // Deserialization only runs on text that has passed the canonical
                            // schema check above.
                            XmlSerializer deserializer = new XmlSerializer(typeof(MetadataObjectsXML.MetadataObjects));
                            processedFiles.Add(new KeyValuePair<string, MetadataObjectsXML.MetadataObjects>(absoluteFilePath, (MetadataObjectsXML.MetadataObjects)deserializer.Deserialize(sr))); 
                        }
                    }
                    catch (Exception ex)
                    {
                        cRaiseErrorEvent.Invoke(string.Format("Failed to deserialize file: \"{0}\"", ex.Message), 1, "XSLT Adapter");
                    }
                }
                catch (Exception ex)
                {
                    cRaiseErrorEvent.Invoke(string.Format("Failed to process file: \"{0}\"", ex.Message), 1, "XSLT Adapter");
                }
            }

            #endregion Process the source XML(s)

            #region Map into catalog

            ProgressMessageEvent.Invoke("XSLT Adapter processing objects...");
            ProgressPercentEvent.Invoke(50);

            // Mapping starts only after every file has been parsed, so a file that failed in the
            // first pass never reaches the repository.
            foreach (KeyValuePair<string, MetadataObjectsXML.MetadataObjects> p in processedFiles)
            {
                // Base the root off the source file name
                try
                {
                    SydeVel.ScanEngine.MetadataMapper mapper = RepositoryMapper;
                    mapper.SetTaxonomyBehavior(scanArgs, true);

                    // First map the file
                    long rootObjectTypeId = 3;
                    string fileName = Path.GetFileName(p.Key);
                    mapper.ResetWorkingObject(ScanArgs);
                    mapper.MapBaseProperties(fileName, SydeVel.ScanEngine.MetadataMapper.BaseProperties.ObjectName);
                    mapper.MapBaseProperties("File", SydeVel.ScanEngine.MetadataMapper.BaseProperties.ObjectTypeName);
                    mapper.MapBaseProperties(rootObjectTypeId.ToString(), SydeVel.ScanEngine.MetadataMapper.BaseProperties.ObjectType);
                    // Root objects are placed under the mapper's root parent id, inside the
                    // catalog named in the scan arguments.
                    mapper.MapBaseProperties(mapper.RootObjectParentId, SydeVel.ScanEngine.MetadataMapper.BaseProperties.ObjectParentID);
                    mapper.MapBaseProperties(mMetadataCatalog, SydeVel.ScanEngine.MetadataMapper.BaseProperties.ObjectParent);
                    mapper.MapProperty("Full Path", p.Key, SydeVel.MetaModel.PropertyTypes.SourceProperty);

                    // If requested change system of record
                    SetSystemOfRecord(mapper.CurrentWorkingObject);

                    // Now save the root obect 
                    long fileobjectId = mapper.UpdateObjectInRepository();
                    mObjectCount++;

                    // A file whose canonical form holds no objects still has its File object
                    // saved; in that case only an error is raised.
                    if (p.Value.MetadataObject != null && 0 < p.Value.MetadataObject.Length)
                    {
                        MapMetadataObjects(mapper, fileName, fileobjectId, p.Value.MetadataObject);
                    }
                    else
                    {
                        cRaiseErrorEvent.Invoke(string.Format("Translated file does not contain any objects"), 1, "XSLT Adapter");
                    }

                }
                catch (Exception ex)
                {
                    cRaiseErrorEvent.Invoke(ex.Message, 1, "XSLT Adapter");
                }

            }
            #endregion Map into catalog

            // The scan returns 0 even when individual files or objects failed; those failures are
            // reported only through error events.
            ProgressPercentEvent.Invoke(100);
            ObjectCountEvent.Invoke(mObjectCount);
            return 0;
        }

        /// <summary>
        /// Optionally changes the "ChangedBy" and "ModifiedBy" fields to ensure we don"t skip data due
        /// to a system of record flag at the source catalog level.
        /// </summary>
        /// <param name="metaObject"></param>
        private void SetSystemOfRecord(SydeVel.MetaModel.MetadataObject metaObject)
        {
            // Example: with system of record "Sales", ChangedBy and every property's ModifiedBy
            // become "|:Sales". The call must come after all properties are mapped and before the
            // save, because it only touches properties already on the working object.
            if (mUseSystemOfRecord)
            {
                metaObject.ChangedBy = "|:" + mSystemOfRecord;
                for (int i = 0; i < metaObject.PropertyCollection.Count; i++)
                {
                    metaObject.PropertyCollection[i].ModifiedBy = "|:" + mSystemOfRecord;
                }
            }
        }

        /// <summary>
        /// Saves each object under the given parent, then recurses into its children with the new
        /// object's name and id as their parent, so the catalog tree mirrors the nesting in the
        /// XML. An exception on one object is reported and skips that object and its subtree, while
        /// its siblings are still mapped.
        /// </summary>
        private void MapMetadataObjects(SydeVel.ScanEngine.MetadataMapper mapper, string parentName, long parentId, MetadataObjectsXML.MetadataObjectType[] metadataObjects)
        {
            foreach (MetadataObjectsXML.MetadataObjectType metadataObject in metadataObjects)
            {
                try
                {
                    // Create the object type
                    long objectTypeId = mapper.CreateObjectType(metadataObject.ObjectTypeName, "");
                    mapper.ResetWorkingObject(ScanArgs);

                    // Now map the metadata
                    mapper.MapBaseProperties(metadataObject.Name, SydeVel.ScanEngine.MetadataMapper.BaseProperties.ObjectName);
                    mapper.MapBaseProperties(metadataObject.ObjectTypeName, SydeVel.ScanEngine.MetadataMapper.BaseProperties.ObjectTypeName);
                    mapper.MapBaseProperties(objectTypeId.ToString(), SydeVel.ScanEngine.MetadataMapper.BaseProperties.ObjectType);
                    mapper.MapBaseProperties(parentName, SydeVel.ScanEngine.MetadataMapper.BaseProperties.ObjectParent);
                    mapper.MapBaseProperties(parentId.ToString(), SydeVel.ScanEngine.MetadataMapper.BaseProperties.ObjectParentID);

                    // A blank or whitespace body, comment or description is left unmapped rather
                    // than stored empty.
                    if (!string.IsNullOrWhiteSpace(metadataObject.Body))
                        mapper.MapBaseProperties(metadataObject.Body, SydeVel.ScanEngine.MetadataMapper.BaseProperties.ObjectBody);
                    if (!string.IsNullOrWhiteSpace(metadataObject.Comments))
                        mapper.MapBaseProperties(metadataObject.Comments, SydeVel.ScanEngine.MetadataMapper.BaseProperties.ObjectComments);
                    if (!string.IsNullOrWhiteSpace(metadataObject.Description))
                        mapper.MapBaseProperties(metadataObject.Description, SydeVel.ScanEngine.MetadataMapper.BaseProperties.ObjectDescription);

                    // Map any custom or source properties
                    if (metadataObject.Properties != null)
                    {
                        foreach (MetadataObjectsXML.MetadataObjectTypeProperty p in metadataObject.Properties)
                        {
                            // Only SourceProperty maps to a source property; CustomProperty, or
                            // any other value, becomes a user-defined property.
                            SydeVel.MetaModel.PropertyTypes type = (p.type == MetadataObjectsXML.MetadataObjectTypePropertyType.SourceProperty ? SydeVel.MetaModel.PropertyTypes.SourceProperty : SydeVel.MetaModel.PropertyTypes.UserDefined);
                            mapper.MapProperty(p.Name, p.Value, type);
                        }
                    }

                    // Change system of record if requested
                    SetSystemOfRecord(mapper.CurrentWorkingObject);

                    // Update the object in the repository
                    long objectId = mapper.UpdateObjectInRepository();

                    mObjectCount++;

                    if (metadataObject.Children != null && 0 < metadataObject.Children.Length)
                    {
                        MapMetadataObjects(mapper, metadataObject.Name, objectId, metadataObject.Children);
                    }
                }
                catch (Exception ex)
                {
                    cRaiseErrorEvent.Invoke(ex.Message, 1, "XSLT Adapter");
                }
            }
        }

        /// <summary>
        /// Transform the source XML using the specififed XSLT file
        /// </summary>
        /// <param name="xmlFilePath"></param>
        /// <param name="xsltFilePath"></param>
        /// <param name="transformedXml"></param>
        /// <returns></returns>
        private bool TransformSourceXmlToCanonical(string xmlFilePath, string xsltFilePath, out string transformedXml)
        {
            bool foundErrors = false;
            transformedXml = string.Empty;

            try
            {
                using (StringWriter output = new StringWriter())
                {
                    // The XSLT is compiled afresh for every file. Default XsltSettings leave
                    // embedded script and the document() function disabled.
                    XslCompiledTransform transform = new XslCompiledTransform();
                    XsltSettings xsltSettings = new XsltSettings();
                    transform.Load(xsltFilePath, xsltSettings, null);
                    transform.Transform(new XPathDocument(xmlFilePath), null, output);
                    // The whole result is held in memory as a string for the canonical validation
                    // and deserialization that follow.
                    transformedXml = output.ToString();
                }
            }
            catch (Exception ex)
            {
                // On failure transformedXml stays empty and the method returns false.
                cRaiseErrorEvent.Invoke(string.Format("Failed to transform file: \"{0}\"", ex.Message), 1, "XSLT Adapter");
                foundErrors = true;
            }

            return !foundErrors;
        }

        /// <summary>
        /// Gets all files of the specified extension(s) for the specified folder(s)
        /// </summary>
        /// <returns></returns>
        private List<string> GetXmlFiles()
        {
            List<string> f = new List<string>();
            // Each extension entry is used as a search pattern, such as "*.xml". When Recursive is
            // set, subfolders are searched too.
            SearchOption searchOption = mRecursive ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;
            foreach (string ext in mFileExtensions)
            {
                foreach (string folder in mDirectories)
                {
                    try
                    {
                        // A missing or unreadable folder is reported and skipped, and the other
                        // folders and patterns are still searched. Files are listed pattern by
                        // pattern, each pattern across all folders.
                        f.AddRange(System.IO.Directory.GetFiles(folder, ext, searchOption));
                    }
                    catch (Exception ex)
                    {
                        cRaiseErrorEvent.Invoke(string.Format("Failed to get directory contents: \"{0}\" - \"{1}\"", folder, ex.Message), 1, "XSLT Adapter");
                    }
                }
            }
            return f;
        }

        /// <summary>
        /// Load scan arguments
        /// </summary>
        /// <param name="scanArgs"></param>
        /// <returns></returns>
        private bool LoadFromScanArgs(SydeVel.ScanEngine.ScannerArguments scanArgs)
        {
            bool retVal = true;
            mMetadataSource = scanArgs.DataSource;
            mMetadataCatalog = scanArgs.Catalog;
            // A blank system of record leaves mUseSystemOfRecord false.
            mSystemOfRecord = scanArgs.CustomProperties[ScannerConn.SYSTEM_OF_RECORD];
            if (!string.IsNullOrWhiteSpace(mSystemOfRecord))
                mUseSystemOfRecord = true;

            mXsltFilePath = scanArgs.CustomProperties[ScannerConn.XSLT_FILE_PATH];
            // A null path becomes empty so that the blank checks below treat both cases the same
            // way.
            IfNullMakeEmpty(ref mXsltFilePath);
            mXsdFilePath = scanArgs.CustomProperties[ScannerConn.XSD_FILE_PATH];
            IfNullMakeEmpty(ref mXsdFilePath);
            mRecursive = scanArgs.Recursive;

            // Parse for directories
            string directories = scanArgs.CustomProperties[ScannerConn.DIRECTORIES];
            // Entries are split on commas and trimmed. For example, "C:\a, C:\b" gives the
            // second folder as "C:\b" without a leading space.
            if(!string.IsNullOrWhiteSpace(directories))
            {
                foreach (string d in directories.Split(','))
                {
                    mDirectories.Add(d.Trim());
                }
            }

            // Parse for File Extensions
            string extensions = scanArgs.CustomProperties[ScannerConn.FILE_EXTENSIONS];
            if (!string.IsNullOrWhiteSpace(extensions))
            {
                // Patterns are trimmed in the same way as folders; for example, "*.xml, *.config"
                // gives the two patterns "*.xml" and "*.config".
                foreach (string e in extensions.Split(','))
                {
                    mFileExtensions.Add(e.Trim());
                }
            }

            // Validations
            if (string.IsNullOrWhiteSpace(mMetadataSource))
            {
                cRaiseErrorEvent.Invoke(string.Format("Aborting: Metadata Source not supplied!"), 1, "XSLT Adapter");
                retVal = false;
            }
            else if (string.IsNullOrWhiteSpace(mMetadataCatalog))
            {
                cRaiseErrorEvent.Invoke(string.Format("Aborting: Metadata Catalog not supplied!"), 1, "XSLT Adapter");
                retVal = false;
            }
            else if (string.IsNullOrWhiteSpace(mXsltFilePath))
            {
                cRaiseErrorEvent.Invoke(string.Format("Aborting: XSLT file not supplied!"), 1, "XSLT Adapter");
                retVal = false;
            }
            else if (string.IsNullOrWhiteSpace(mXsdFilePath))
            {
                cRaiseErrorEvent.Invoke(string.Format("Aborting: XSD file not supplied!"), 1, "XSLT Adapter");
                retVal = false;
            }
            else if (mDirectories.Count == 0)
            {
                cRaiseErrorEvent.Invoke(string.Format("Aborting: Directory list is empty!"), 1, "XSLT Adapter");
                retVal = false;
            }
            else if (mFileExtensions.Count == 0)
            {
                cRaiseErrorEvent.Invoke(string.Format("Aborting: File Extension list is empty!"), 1, "XSLT Adapter");
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Convert null strings to empty strings
        /// </summary>
        /// <param name="value"></param>
        private void IfNullMakeEmpty(ref string value)
        {
            value = (value == null ? string.Empty : value);
        }

    }
}
