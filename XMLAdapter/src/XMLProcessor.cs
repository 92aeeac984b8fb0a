/*
 * Scans XML files under the configured paths and turns their parsed elements into repository
 * metadata objects. ScanMetadata loads the options into a CustomArguments instance and copies the
 * text and naming flags to the bulk engine. It then calls ProcessMetadata, which registers five
 * object types, pulls parsed elements from the parser in batches, sets each element's type from
 * its read type and fills in the rest through MapGeneric. Each batch of mapped objects goes to the
 * bulk engine as one block, and the runtime batch is committed once the parser has no more
 * elements. GetUserParams and SetUserParams show the connection dialog, and SetScanEvents wires up
 * the host's progress and error handlers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SydeVel.ScanEngine;
using SydeVel.MetaModel;
using XmlParserLib;

namespace XMLAdapter
{
    public class XMLProcessor : ScannerBaseNet, IScannerBaseNet, SydeVel.Notifications.IProcessingEvents
    {
        
        /// <summary>
        /// These hold the type ids returned by CreateObjectType in ProcessMetadata. Their string
        /// forms are stored as each object's ObjectType, so they only hold real ids after that
        /// method has registered the types.
        /// </summary>
        long XMLFile;
        long XMLNode;
        long XMLRootElement;
        long XMLElement;
        long XMLAttributedElement;

        /// <summary>
        /// Rebuilt from ScanArgs at the start of each ScanMetadata call, then read throughout
        /// ProcessMetadata and MapGeneric.
        /// </summary>
        private CustomArguments XMLScanCustomArguments;

        public XMLProcessor()
        { }


        #region IScannerBaseNet Implementation

        /// <summary>
        /// Returns 0 on success and -1 on failure. Exceptions are caught here and reported through
        /// the error event instead of reaching the caller.
        /// </summary>
        public int ScanMetadata(ref ScannerArguments scanArgs)
        {
            try
            {
                ProgressMessageEvent("XML Adapter Initializing ...");
                ResetProgressEvent(0);
                ProgressPercentEvent(0);
                    // Runs before CustomArguments is built, because that constructor reads
                    // ScanArgs rather than the scanArgs parameter.
                    base.InitializeScannerArguments(scanArgs);
                    XMLScanCustomArguments = new CustomArguments(ScanArgs);
                    
                    // These flags are assigned to the bulk engine before ProcessMetadata sends it
                    // any block.
                    BulkProcessEngine.MapInnerTextToBody = XMLScanCustomArguments.MapTextToBody;
                    BulkProcessEngine.MapInnerTextToComments = XMLScanCustomArguments.MapTextToComments;
                    BulkProcessEngine.MapInnerTextToDescription = XMLScanCustomArguments.MapTextToDescription;
                    BulkProcessEngine.MapInnerTextToProperty = XMLScanCustomArguments.MapTextAsProperty;
                    BulkProcessEngine.MapInnerTextToParent = XMLScanCustomArguments.MapTextToParentObject;

                    BulkProcessEngine.MapObjectNameFromAttribute = XMLScanCustomArguments.MapObjectNameFromAttribute;
                    BulkProcessEngine.ObjectNameFromXMLAttributeValue = XMLScanCustomArguments.ObjectNameFromAttributeValue;

                    

                    // ProcessMetadata either returns true or throws, so a failed scan ends in the
                    // catch below rather than in the -1 branch here.
                    if (!ProcessMetadata(""))
                        return -1;
                    else
                        return 0;
               
            }
            catch (System.Exception er)
            {
                cRaiseErrorEvent(er.Message.ToString(), 0, "Assembly:XMLEnterpriseAdapter.XMLScanner");
                return -1;
            }
        }

        /// <summary>
        /// The order matters: object types are registered, then the parser and the runtime batch
        /// are started, then batches are mapped and processed, and finally the parser is stopped
        /// and the batch committed.
        /// </summary>
        private bool ProcessMetadata(string ConnectionString)
        {
            XmlParserElements xmlResults;
           

            MetadataMapper Mapper = RepositoryMapper;
            Mapper.SetTaxonomyBehavior(ScanArgs, true);
            int matchCount = 0;

            //init repository objects
            XMLFile = Mapper.CreateObjectType("XML Metadata File", "Represents metadata from an XML or XMI file");
            XMLNode = Mapper.CreateObjectType("XML Element-Value", "Represents and XML element which contains a value");
            XMLRootElement = Mapper.CreateObjectType("XML Metadata Root", "Represents the XML Root Node");
            XMLElement = Mapper.CreateObjectType("XML Metadata Element", "XML Metadata Element equates to an artifact of metadata");
            XMLAttributedElement = Mapper.CreateObjectType("XML Metadata Attributed-Element", "XML Metadata Attributed-Element equates to an artifact of metadata containing properites or attributes");
            
                 
            // Reused for every batch: it is filled while mapping, handed to ProcessBlock, then
            // cleared.
            List<MetadataObject> objList = new List<MetadataObject>();

 
                try
                {
                    int retVal;
                    XmlParserParams xmlParams = new XmlParserParams();
                    // Creates one parameter set per scan path. Each matches every file name
                    // ("*.*") and searches subfolders only when the Recursive option is on.
                    foreach(string path in ScanArgs.PathArray)
                    {
                        xmlParams.Add(new XmlParserParam() { FolderPath = path, SearchPattern = "*.*", 
                                                            SearchOption = ScanArgs.Recursive ? 
                                                            System.IO.SearchOption.AllDirectories 
                                                            : System.IO.SearchOption.TopDirectoryOnly});
                    }
                    XmlParser xmlParser = new XmlParser(xmlParams, this.Repository);

                    
                    xmlParser.Start();
                    BulkProcessEngine.StartRuntimeBatch();
                    
                    
                    // BatchSize arrives as text. A non-numeric value makes Convert.ToInt32 throw,
                    // which the catch below reports, and a null value gives 0.
                    int results = Convert.ToInt32(XMLScanCustomArguments.BatchSize);

                    bool hasMore = true;
                    while (hasMore)
                    {
                        // hasMore is updated before the batch is processed, so the final batch,
                        // which comes back together with false, is still mapped before the loop
                        // ends.
                        hasMore = xmlParser.GetXmlParserElements(results, out xmlResults);
                        ResetProgressEvent(xmlResults.Count);
                        var i = 1;
                        var currentBatch = 0;
                        ProgressMessageEvent("Processing batch of  " + xmlResults.Count + " XML elements...");

                         foreach (var r in xmlResults)
                        {
                            i++;

                            bool mapXmlElement = true;
                            
                            // Clears the mapper's working object so that nothing from the previous
                            // element carries over.
                            Mapper.ResetWorkingObject(ScanArgs);
                            
                            switch (r.ReadType)
                            {
                                // The three element read types differ only in the type id and type
                                // name they record; MapGeneric fills in everything else.
                                case XmlReadType.RootElement:
                                    Mapper.MapBaseProperties(XMLRootElement.ToString(), MetadataMapper.BaseProperties.ObjectType);
                                    Mapper.MapBaseProperties("XML Metadata Root", MetadataMapper.BaseProperties.ObjectTypeName);
                                    MapGeneric(r, Mapper);
                                    mapXmlElement = true;
                                    break;
                                case XmlReadType.Element:
                                    Mapper.MapBaseProperties(XMLElement.ToString(), MetadataMapper.BaseProperties.ObjectType);
                                    Mapper.MapBaseProperties("XML Metadata Element", MetadataMapper.BaseProperties.ObjectTypeName);
                                    MapGeneric(r, Mapper);
                                    mapXmlElement = true;
                                    break;
                                case XmlReadType.ElementWithAttributes:
                                    Mapper.MapBaseProperties(XMLAttributedElement.ToString(), MetadataMapper.BaseProperties.ObjectType);
                                    Mapper.MapBaseProperties("XML Metadata Attributed-Element", MetadataMapper.BaseProperties.ObjectTypeName);
                                    MapGeneric(r, Mapper);
                                    mapXmlElement = true;
                                    break;
                                // None and EOF entries produce no object.
                                case XmlReadType.None:
                                    mapXmlElement = false;
                                    break;
                                // A parser error becomes a warning that carries the parser's
                                // message from r.Value, and the entry is not stored.
                                case XmlReadType.Error:
                                    mapXmlElement = false;
                                    cRaiseErrorEvent(r.Value, (int)SydeVel.Notifications.ErrorLevel.Warning, "XML Parser Warning");   
                                    break;
                                // A file entry is first parented to the catalog with parent id 1.
                                // MapGeneric then replaces the parent id when ParentKey is
                                // nonzero, and replaces the parent name when
                                // FullyQualifiedParentValue is set.
                                case XmlReadType.FilePath:
                                    Mapper.MapBaseProperties(XMLFile.ToString(), MetadataMapper.BaseProperties.ObjectType);
                                    Mapper.MapBaseProperties("XML Metadata File", MetadataMapper.BaseProperties.ObjectTypeName);
                                    Mapper.MapBaseProperties("1", MetadataMapper.BaseProperties.ObjectParentID);                     
                                    Mapper.MapBaseProperties(ScanArgs.Catalog.ToString(), MetadataMapper.BaseProperties.ObjectParent);
                                    MapGeneric(r, Mapper);
                                    mapXmlElement = true;
                                    break;
                                // The text value can go to several places at once, one for each
                                // enabled flag.
                                case XmlReadType.InnerText:
                                    Mapper.MapBaseProperties(XMLNode.ToString(), MetadataMapper.BaseProperties.ObjectType);
                                    Mapper.MapBaseProperties("XML Element-Value", MetadataMapper.BaseProperties.ObjectTypeName);
                                    
                                    if (XMLScanCustomArguments.MapTextAsProperty)
                                        Mapper.MapProperty("Inner Text Value", r.Value, PropertyTypes.SourceProperty);

                                    if (XMLScanCustomArguments.MapTextToDescription)
                                        Mapper.MapBaseProperties(r.Value, MetadataMapper.BaseProperties.ObjectDescription);

                                    if (XMLScanCustomArguments.MapTextToComments)
                                        Mapper.MapBaseProperties(r.Value, MetadataMapper.BaseProperties.ObjectComments);

                                    if (XMLScanCustomArguments.MapTextToBody)
                                        Mapper.MapBaseProperties(r.Value, MetadataMapper.BaseProperties.ObjectBody);

                                    // With MapTextToParentObject on, the text entry is recorded as
                                    // an ordinary element, overriding the Element-Value type set
                                    // above.
                                    if (XMLScanCustomArguments.MapTextToParentObject)
                                    {
                                            Mapper.MapBaseProperties(XMLElement.ToString(), MetadataMapper.BaseProperties.ObjectType);
                                            Mapper.MapBaseProperties("XML Metadata Element", MetadataMapper.BaseProperties.ObjectTypeName);
                                    }

                                    MapGeneric(r, Mapper);
                                    mapXmlElement = true;
                                    
                                    break;
                                case XmlReadType.EOF:
                                    mapXmlElement = false;
                                    break;
                                // mapXmlElement starts out true, so a read type not listed above
                                // still adds the freshly reset working object, without going
                                // through MapGeneric.
                                default:
                                    break;

                            }

                            // matchCount is a running total over all batches, not the size of this
                            // batch.
                            if (mapXmlElement)
                            {
                                objList.Add(Mapper.CurrentWorkingObject);
                                matchCount ++; 
                               
                            }

                            r.Attributes.Clear();
                        } //end foreach result in batch

                        //now we need to do the batch process on the mapper.
                        xmlResults.Clear();
                        // A batch with nothing mapped, such as one holding only errors or EOF, is
                        // not sent to the engine. The count reported here is the running total.
                        if(objList.Count > 0)
                        {
                            ObjectCountEvent(matchCount);
                            retVal = BulkProcessEngine.ProcessBlock(objList);
                        }

                        objList.Clear();

                   }

                   // Runs only after the last batch. It commits the runtime batch started before
                   // the loop and sets progress to 100.
                   xmlParser.Stop();
                   var x = BulkProcessEngine.CommitRuntimeBatch();
                    ResetProgressEvent(100);
                    ProgressPercentEvent(100);
                    ObjectCountEvent(matchCount);     
                }
                catch (System.Exception Ex)
                {
                    // The error is reported with level 0, and the method still returns true
                    // afterwards.
                    cRaiseErrorEvent(Ex.Message.ToString(), 0, "ILXMLEnterpriseAdapter.XMLScanner");
                }
           

            return true;
        }

        /// <summary>
        /// Fills in the properties that every mapped element shares: keys, names, parent links,
        /// checksum and attributes. It also writes back to the element itself: Key when it is zero,
        /// and Value or ParentValue when they are replaced by a long-text name.
        /// </summary>
        private void MapGeneric(XmlParserLib.XmlParserElement element, MetadataMapper Mapper)
        {
            string newRawValue = string.Empty;
            string newParentValue = string.Empty;

            //RMO Keys _are_ unique; namespacing is the only thing that might make them unique in the database when joined with
            //other models in the system. Thus, we just need to ensure unique keys using the repository's next key

            if (element.Key == 0)
            {
                // A zero key is replaced with the repository's next key, and that key is stored on
                // the element.
                element.Key = this.Repository.GetNextKey;
            }
            
            Mapper.MapBaseProperties(element.Key.ToString(), MetadataMapper.BaseProperties.ObjectID);
            
            // A parent key of 0 maps to parent id 1, the same value that file entries are given.
            if (element.ParentKey == 0) 
                Mapper.MapBaseProperties("1", MetadataMapper.BaseProperties.ObjectParentID);
            else
                Mapper.MapBaseProperties(element.ParentKey.ToString(), MetadataMapper.BaseProperties.ObjectParentID);


            //this allows for tree views rather than just containership trees..
            Mapper.MapBaseProperties(element.ParentId, MetadataMapper.BaseProperties.ParentElementId);
            // One of the two branches below always overwrites this name, and a matching attribute
            // may overwrite it again.
            Mapper.MapBaseProperties(element.Id, MetadataMapper.BaseProperties.ObjectName);

            // Values longer than 255 characters are not used as names. With ParentValue "Config",
            // a 300-character value becomes "Config.Long Text", and element.Value is set to that
            // name, so the property, body and Artifact Name below all receive the substituted
            // name.
            if (element.FullyQualifiedValue.Length > 255)
            {
                newRawValue = element.ParentValue + ".Long Text";
                Mapper.MapBaseProperties(newRawValue, MetadataMapper.BaseProperties.ObjectName);
                element.Value = newRawValue;

                if (XMLScanCustomArguments.MapTextAsProperty)
                    Mapper.MapProperty("Inner Text Value", element.Value, PropertyTypes.SourceProperty);

                if (XMLScanCustomArguments.MapTextToDescription)
                    Mapper.MapBaseProperties("[Long Inner Text Value - Check Property or Body]", MetadataMapper.BaseProperties.ObjectDescription);

                // The body is set only when the value goes to neither the comments nor the
                // property.
                if (XMLScanCustomArguments.MapTextToComments)
                    Mapper.MapBaseProperties("[Long Inner Text Value - Check Property or Body]", MetadataMapper.BaseProperties.ObjectComments);

                else if (XMLScanCustomArguments.MapTextAsProperty == false)
                    Mapper.MapBaseProperties(element.Value, MetadataMapper.BaseProperties.ObjectBody);
                
            }
            else
            {
                // A value of 255 characters or fewer is used as the name unchanged.
                Mapper.MapBaseProperties(element.FullyQualifiedValue.ToString(), MetadataMapper.BaseProperties.ObjectName);
            }

             //assuming the parent of each element is keyed via the ParentId
            if (element.FullyQualifiedParentValue != null)
            {
                // The parent limit is 512 characters, not 255. A longer parent value is replaced
                // by ParentValue plus ".Long Text", and ParentValue is updated so that Parent
                // Artifact Name below matches it.
                if (element.FullyQualifiedParentValue.Length > 512)
                {
                    newParentValue = element.ParentValue + ".Long Text";
                    Mapper.MapBaseProperties(newParentValue, MetadataMapper.BaseProperties.ObjectParent);
                    element.ParentValue = newParentValue;
                }
                else
                {
                    Mapper.MapBaseProperties( element.FullyQualifiedParentValue, MetadataMapper.BaseProperties.ObjectParent);
                }
            }
            else // there is no parent name, map it to the file name
            {
                if (element.ReadType == XmlReadType.FilePath)
                    Mapper.MapBaseProperties(ScanArgs.Catalog, MetadataMapper.BaseProperties.ObjectParent);
            }

            Mapper.MapBaseProperties(element.Id, MetadataMapper.BaseProperties.ElementId);
            Mapper.MapBaseProperties(element.ParentId, MetadataMapper.BaseProperties.ParentElementId);
            // The element's MD5 is stored as the source checksum.
            Mapper.MapBaseProperties(element.MD5, MetadataMapper.BaseProperties.SourceChecksum);

            //if we didnt create a new name passed on the old, we need to map the orignal...
            if (Mapper.CurrentWorkingObject.ObjectTypeName != "XML Element-Value" || !XMLScanCustomArguments.MapTextToParentObject)
            {
                // Artifact Name comes from element.Value, which may already hold the long-text
                // substitute.
                Mapper.MapProperty("Artifact Name", element.Value.ToString(), PropertyTypes.SourceProperty);
                if (element.ParentValue != null)
                    Mapper.MapProperty("Parent Artifact Name", element.ParentValue.ToString(), PropertyTypes.SourceProperty);
            }
                

            // Every attribute becomes a source property, and matching ones can also rename the
            // object.
            foreach (KeyValuePair<string, string> att in element.Attributes)
            {
                Mapper.MapProperty(att.Key.ToString(), att.Value.ToString(), PropertyTypes.SourceProperty);

                if (XMLScanCustomArguments.MapObjectNameFromAttribute)
                {
                    if (XMLScanCustomArguments.ObjectNameFromAttributeValue.Count > 0) // name will never be blank
                    {
                        BulkProcessEngine.MapObjectNameFromAttribute = true;

                        // Keys are matched ignoring case, and each match overwrites ObjectName.
                        // For example, with names "name" and "id" and attributes id=7 followed by
                        // name=Foo, the object ends up named Foo.
                        if (XMLScanCustomArguments.ObjectNameFromAttributeValue.Contains(att.Key, StringComparer.OrdinalIgnoreCase))
                        {
                            Mapper.MapBaseProperties(att.Value.ToString(), MetadataMapper.BaseProperties.ObjectName);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shows the connection dialog modally. On OK it hands back ScanArgs and returns true;
        /// otherwise it returns false and leaves userParams unchanged.
        /// </summary>
        public bool GetUserParams(ref ScannerArguments userParams)
        {
            ScannerConn userParamsForm = new ScannerConn(this);
            DialogResult ScannerDialogResult = userParamsForm.ShowDialog();

            if (ScannerDialogResult == DialogResult.OK)
            {
                userParamsForm.Close();
                userParams = ScanArgs;
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Unlike GetUserParams, this first loads the given arguments into ScanArgs and puts the
        /// form in set mode before showing it. The result is handled the same way.
        /// </summary>
        public bool SetUserParams(ref ScannerArguments userParams)
        {
            ScannerConn userParamsForm = new ScannerConn(this);
            ScannerConn userParamsForm1 = new ScannerConn(this);
            InitializeScannerArguments(userParams);
            userParamsForm.UserParamsSetMode = true;

            DialogResult ScannerDialogResult = userParamsForm.ShowDialog();
            if (ScannerDialogResult == DialogResult.OK)
            {
                userParamsForm.Close();
                userParams = ScanArgs;
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Adds the host's handlers to this scanner's events. Calling it twice subscribes each
        /// handler twice, so every event would then be delivered twice.
        /// </summary>
        public void SetScanEvents(ScanEvents scanEvents)
        {
            cRaiseError += scanEvents.RaiseError;
            ObjectCount += scanEvents.ObjectCount;
            ProgressMessage += scanEvents.ProgressMessage;
            ProgressPercent += scanEvents.ProgressPercent;
            ResetProgress += scanEvents.ResetProgress;
        }

        #endregion
    }
}
