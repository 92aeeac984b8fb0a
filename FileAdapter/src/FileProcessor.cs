/*
 * Scans configured folders for files that match given search patterns and writes them to the
 * metadata repository. Each distinct folder becomes one "File System Path" object and each file
 * becomes one "File" object under it, carrying its size, time stamps, attributes and text content.
 * The host wires events with SetScanEvents and collects settings through the ScannerConn dialog in
 * GetUserParams or SetUserParams. ScanMetadata then loads those settings with LoadFromScanArgs,
 * walks the list from GetFiles, and sends the objects to BulkProcessEngine in blocks inside one
 * runtime batch. SetSystemOfRecord stamps each object with the configured system-of-record name.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Windows.Forms;
using System.IO;

using SydeVel.MetaModel;
using SydeVel.ScanEngine;


namespace FileAdapter
{
    /// <summary>
    /// Implements the scanner interface on top of ScannerBaseNet, whose Repository,
    /// RepositoryMapper, BulkProcessEngine, ScanArgs and event helpers the methods below rely on.
    /// </summary>
    public class FileProcessor :
        ScannerBaseNet,
        IScannerBaseNet
    {
        /// <summary>
        /// Taken from the scan arguments' DataSource; LoadFromScanArgs aborts the scan when it is
        /// blank.
        /// </summary>
        private string mMetadataSource;
        /// <summary>
        /// Catalog name, required like the source, and used as the parent name of every directory
        /// object.
        /// </summary>
        private string mMetadataCatalog;
        /// <summary>
        /// When this is non-blank, mUseSystemOfRecord is set and SetSystemOfRecord prefixes it with
        /// "|:" on each object it stamps.
        /// </summary>
        private string mSystemOfRecord;
        private bool mUseSystemOfRecord;

        /// <summary>
        /// Root folders parsed from the comma-separated DIRECTORIES property; an empty list aborts
        /// the scan.
        /// </summary>
        private List<string> mDirectories = new List<string>();
        private bool mRecursive;
        /// <summary>
        /// Search patterns handed straight to Directory.GetFiles, so entries are wildcard patterns
        /// such as "*.txt" rather than bare extensions.
        /// </summary>
        private List<string> mFileExtensions = new List<string>();
        /// <summary>
        /// mMapFileBothTimes turns on both the local and the UTC time groups, whatever the other
        /// two flags are.
        /// </summary>
        private bool mMapFileLocalTimes;
        private bool mMapFileUTCTimes;
        private bool mMapFileBothTimes;

        /// <summary>
        /// Counts files only; directory objects are not included in the totals sent through
        /// ObjectCountEvent.
        /// </summary>
        private int mObjectCount;

        /// <summary>
        /// Subscribes the host's ScanEvents handlers to the base class events, so the errors,
        /// counts and progress raised during a scan reach the host.
        /// </summary>
        public void SetScanEvents(SydeVel.ScanEngine.ScanEvents scanEvents)
        {
            // attach all of the events     
            this.cRaiseError += scanEvents.RaiseError;
            this.ObjectCount += scanEvents.ObjectCount;
            this.ProgressMessage += scanEvents.ProgressMessage;
            this.ProgressPercent += scanEvents.ProgressPercent;
            this.ResetProgress += scanEvents.ResetProgress;
        }

        /// <summary>
        /// Shows the ScannerConn dialog modally for this processor. On OK it closes the form, calls
        /// FillUserParams on the arguments and returns true; any other dialog result returns false
        /// without calling FillUserParams.
        /// </summary>
        public bool GetUserParams(ref SydeVel.ScanEngine.ScannerArguments userParams)
        {
            ScannerConn frmScannerConn = new ScannerConn(this);

            if (frmScannerConn.ShowDialog() == DialogResult.OK)
            {
                frmScannerConn.Close();
                FillUserParams(ref userParams);

                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Same flow as GetUserParams, except that the incoming arguments are passed to
        /// InitializeScannerArguments before the dialog opens.
        /// </summary>
        public bool SetUserParams(ref SydeVel.ScanEngine.ScannerArguments userParams)
        {
            base.InitializeScannerArguments(userParams);
            ScannerConn frmScannerConn = new ScannerConn(this);

            if (frmScannerConn.ShowDialog() == DialogResult.OK)
            {
                frmScannerConn.Close();
                FillUserParams(ref userParams);
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Returns -1 when LoadFromScanArgs rejects the configuration and 0 otherwise. Progress is
        /// reported only at 0, 10 and 100 percent.
        /// </summary>
        public int ScanMetadata(ref SydeVel.ScanEngine.ScannerArguments scanArgs)
        {
            ResetProgressEvent(100);
            ProgressPercentEvent(0);
            ProgressMessageEvent("File Adapter initializing...");

            // The mapper calls below read the base class's ScanArgs, not the scanArgs parameter.
            base.InitializeScannerArguments(scanArgs);

            if (!LoadFromScanArgs(scanArgs))
            {
                return -1;
            }

            // Both object types are looked up once by name; their ID and Name go on every object
            // created in the loop.
            ObjectType otPath = Repository.GetObjectType("File System Path");
            ObjectType otFile = Repository.GetObjectType("File");
            ProgressMessageEvent("File Adapter processing files...");
            ProgressPercentEvent(10);

            mObjectCount = 0;
            // Block size for writes. metaObjects holds directory objects as well as file objects,
            // so 10 files spread over 2 new folders add 12 entries.
            int maxCache = 1000;
            List<MetadataObject> metaObjects = new List<MetadataObject>();

            // Maps each directory string from Path.GetDirectoryName to its object, so a folder
            // gets one object per scan no matter how many files it holds.
            Dictionary<string, MetadataObject> pathObjects = new Dictionary<string,MetadataObject>();
            BulkProcessEngine.StartRuntimeBatch();

            // GetFiles builds the full path list before the loop starts. A file matched by two
            // patterns, such as "*.txt" and "*.*", appears twice and is mapped twice.
            foreach (string filePath in GetFiles(mDirectories, mFileExtensions, mRecursive))
            {
                mObjectCount++;

                string directory = Path.GetDirectoryName(filePath);
                bool createNew = true;
                MetadataObject dirObject = null;
                if (pathObjects.ContainsKey(directory))
                {
                    dirObject = pathObjects[directory];
                    createNew = false;
                }

                string fileName = Path.GetFileName(filePath);

                if (createNew)
                {
                    // Every directory object gets the catalog as parent name and "1" as parent ID,
                    // so nested folders are not linked to the folder that contains them.
                    long pathNewKey = Repository.GetNextKey;
                    RepositoryMapper.ResetWorkingObject(ScanArgs);
                    RepositoryMapper.MapBaseProperties(pathNewKey.ToString(), MetadataMapper.BaseProperties.ObjectID);
                    RepositoryMapper.MapBaseProperties(directory, MetadataMapper.BaseProperties.ObjectName);
                    RepositoryMapper.MapBaseProperties(otPath.ID.ToString(), MetadataMapper.BaseProperties.ObjectType);
                    RepositoryMapper.MapBaseProperties(otPath.Name, MetadataMapper.BaseProperties.ObjectTypeName);
                    RepositoryMapper.MapBaseProperties(Guid.NewGuid().ToString(), MetadataMapper.BaseProperties.GUID);
                    RepositoryMapper.MapBaseProperties(mMetadataCatalog, MetadataMapper.BaseProperties.ObjectParent);
                    RepositoryMapper.MapBaseProperties("1", MetadataMapper.BaseProperties.ObjectParentID);

                    metaObjects.Add(RepositoryMapper.CurrentWorkingObject);
                    dirObject = RepositoryMapper.CurrentWorkingObject;
                    pathObjects[directory] = dirObject;

                    SetSystemOfRecord(dirObject);
                }

                //
                // Save file object to memory
                //
                long newKey = Repository.GetNextKey;
                // The parent ID and element ID are read from the directory object, whether new or
                // cached, before the working object is reset for the file.
                long parentID = dirObject.ID;
                string parentElement = dirObject.ElementID;
                RepositoryMapper.ResetWorkingObject(ScanArgs);
                RepositoryMapper.MapBaseProperties(newKey.ToString(), MetadataMapper.BaseProperties.ObjectID);
                RepositoryMapper.MapBaseProperties(fileName, MetadataMapper.BaseProperties.ObjectName);
                RepositoryMapper.MapBaseProperties(otFile.ID.ToString(), MetadataMapper.BaseProperties.ObjectType);
                RepositoryMapper.MapBaseProperties(otFile.Name, MetadataMapper.BaseProperties.ObjectTypeName);
                RepositoryMapper.MapBaseProperties(parentElement, MetadataMapper.BaseProperties.ParentElementId);
                RepositoryMapper.MapBaseProperties(directory, MetadataMapper.BaseProperties.ObjectParent);
                RepositoryMapper.MapBaseProperties(parentID.ToString(), MetadataMapper.BaseProperties.ObjectParentID);

                RepositoryMapper.MapProperty("File Path", filePath, PropertyTypes.SourceProperty);

                // Time stamps below are turned into text with DateTime.ToString, which follows the
                // current culture's format.
                FileInfo fileInfo = new FileInfo(filePath);
                RepositoryMapper.MapProperty("Length", fileInfo.Length.ToString(), PropertyTypes.SourceProperty);

                // With local true, UTC false and both false, only the three local times are
                // mapped; with both true, all six are mapped.
                if (mMapFileLocalTimes || mMapFileBothTimes)
                {
                    RepositoryMapper.MapProperty("Creation Time", fileInfo.CreationTime.ToString(), PropertyTypes.SourceProperty);
                    RepositoryMapper.MapProperty("Last Access Time", fileInfo.LastAccessTime.ToString(), PropertyTypes.SourceProperty);
                    RepositoryMapper.MapProperty("Last Write Time", fileInfo.LastWriteTime.ToString(), PropertyTypes.SourceProperty);
                }
                if (mMapFileUTCTimes || mMapFileBothTimes)
                {
                    RepositoryMapper.MapProperty("Last Access Time Utc", fileInfo.LastAccessTimeUtc.ToString(), PropertyTypes.SourceProperty);
                    RepositoryMapper.MapProperty("Creation Time Utc", fileInfo.CreationTimeUtc.ToString(), PropertyTypes.SourceProperty);
                    RepositoryMapper.MapProperty("Last Write Time Utc", fileInfo.LastWriteTimeUtc.ToString(), PropertyTypes.SourceProperty);
                }

                // Flag names are joined with " | " and the last three characters are then cut off.
                // For example, ReadOnly and Archive build "ReadOnly | Archive | ", which becomes
                // "ReadOnly | Archive". If no flag is yielded, the string stays null and "None" is
                // mapped.
                string attributes = null;
                foreach (var item in GetFlags(fileInfo.Attributes))
                {
                    attributes += item.ToString() + " | ";
                }
                if (!String.IsNullOrWhiteSpace(attributes))
                {
                    attributes = attributes.Substring(0, attributes.Length - 3);
                    RepositoryMapper.MapProperty("File Attribute(s)", attributes, PropertyTypes.SourceProperty);
                }
                else
                {
                    RepositoryMapper.MapProperty("File Attribute(s)", "None", PropertyTypes.SourceProperty);
                }

                //
                // map the file content
                //
                string fileContent = File.ReadAllText(filePath);
                RepositoryMapper.MapBaseProperties(fileContent, MetadataMapper.BaseProperties.ObjectBody);

                // Stamping runs after all properties are mapped, so each of them gets ModifiedBy.
                SetSystemOfRecord(RepositoryMapper.CurrentWorkingObject);
                metaObjects.Add(RepositoryMapper.CurrentWorkingObject);

                // write them in block to the repository
                if (maxCache == metaObjects.Count)
                {
                    // The count sent here is the number of files seen so far, including those
                    // still waiting in later blocks.
                    ObjectCountEvent(mObjectCount);
                    BulkProcessEngine.ProcessBlock(metaObjects);
                    metaObjects.Clear();
                }
            }

            // Objects still waiting after the loop are written as a final partial block, and then
            // the batch opened by StartRuntimeBatch is committed.
            pathObjects.Clear();

            // write out the remaining objects from the block
            if (0 < metaObjects.Count)
            {
                ObjectCountEvent(mObjectCount);
                BulkProcessEngine.ProcessBlock(metaObjects);
                metaObjects.Clear();
            }
            BulkProcessEngine.CommitRuntimeBatch();

            ProgressPercentEvent(100);
            ObjectCountEvent(mObjectCount);
            return 0;
        }

        /// <summary>
        /// Copies the scan arguments into the fields and then validates them. The checks run in
        /// order and report only the first problem; for example, if both source and catalog are
        /// blank, only the source message is raised. A false result makes ScanMetadata return -1.
        /// </summary>
        private bool LoadFromScanArgs(ScannerArguments scanArgs)
        {
            bool isConfigured = true;

            mMetadataSource = scanArgs.DataSource;
            mMetadataCatalog = scanArgs.Catalog;

            mSystemOfRecord = scanArgs.CustomProperties[ScannerConn.SYSTEM_OF_RECORD];
            if (!String.IsNullOrWhiteSpace(mSystemOfRecord))
            {
                mUseSystemOfRecord = true;
            }

            // Convert.ToBoolean turns a null value into false and accepts "True" or "False" in any
            // letter case.
            mMapFileLocalTimes = Convert.ToBoolean(scanArgs.CustomProperties[ScannerConn.MAPFILELOCALTIMES]);
            mMapFileUTCTimes = Convert.ToBoolean(scanArgs.CustomProperties[ScannerConn.MAPFILEUTCTIMES]);
            mMapFileBothTimes = Convert.ToBoolean(scanArgs.CustomProperties[ScannerConn.MAPFILEBOTHTIMES]);

            mRecursive = scanArgs.Recursive;

            var strDirectories = scanArgs.CustomProperties[ScannerConn.DIRECTORIES];
            if (!String.IsNullOrWhiteSpace(strDirectories))
            {
                // The list is split on commas and each entry trimmed, so a space after a comma
                // is not part of the next folder or pattern.
                foreach (var item in strDirectories.Split(","[0]))
                {
                    mDirectories.Add(item.Trim());
                }
            }

            // "*.cs, *.txt" yields the two patterns "*.cs" and "*.txt", since each piece is
            // trimmed.
            var strFileExt = scanArgs.CustomProperties[ScannerConn.FILE_EXTENSIONS];
            if (!String.IsNullOrWhiteSpace(strFileExt))
            {
                foreach (var item in strFileExt.Split(","[0])) // seperate by delimiter
                {
                    mFileExtensions.Add(item.Trim());
                }
            }

            if (String.IsNullOrWhiteSpace(mMetadataSource))
            {
                cRaiseErrorEvent("Aborting: Metadata Source not supplied!", 1, "File Adapter");
                isConfigured = false;
            }
            else if (String.IsNullOrWhiteSpace(mMetadataCatalog))
            {
                cRaiseErrorEvent("Aborting: Metadata Catalog not supplied!", 1, "File Adapter");
                isConfigured = false;
            }
            else if (mDirectories.Count == 0)
            {
                cRaiseErrorEvent("Aborting: Directory list is empty!", 1, "File Adapter");
                isConfigured = false;
            }
            else if (mFileExtensions.Count == 0)
            {
                cRaiseErrorEvent("Aborting: File Extension list is empty!", 1, "File Adapter");
                isConfigured = false;
            }

            return isConfigured;
        }

        /// <summary>
        /// For each folder, every pattern is searched in that folder only. With recursion on, the
        /// method then calls itself on each subfolder with a one-element list, so results come
        /// depth-first, with a folder's own matches listed before its subfolders' matches.
        /// </summary>
        public List<string> GetFiles(List<string> directories, List<string> extensions, bool recursive = false)
        {
            var results = new List<string>();

            foreach (var dirPath in directories)
            {
                foreach (var extPattern in extensions)
                {
                    try
                    {
                        results.AddRange(Directory.GetFiles(dirPath, extPattern, SearchOption.TopDirectoryOnly));
                    }
                    catch (Exception ex)
                    {
                        // A failed pattern search is raised as a warning and the remaining
                        // patterns and folders are still searched.
                        cRaiseErrorEvent(ex.Message, (int)SydeVel.Notifications.ErrorLevel.Warning, "File Adapter");
                    }
                }

                if (recursive)
                {
                    try
                    {
                        // If listing subfolders throws, recursion below this folder is skipped and
                        // no event is raised.
                        foreach (var dirSubPath in Directory.GetDirectories(dirPath))
                        {
                            results.AddRange(GetFiles(new List<string>() { dirSubPath }, extensions, recursive));
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }

            return results;
        }

        /// <summary>
        /// Returns each flag set in the given enum value.
        /// </summary>
        private IEnumerable<Enum> GetFlags(Enum input)
        {
            // HasFlag is true for any defined member whose bits are all set in the input, so a
            // combined member is yielded alongside its parts.
            foreach (Enum value in Enum.GetValues(input.GetType()))
                if (input.HasFlag(value))
                    yield return value;
        }

        /// <summary>
        /// Does nothing unless a system of record was configured. Otherwise it sets ChangedBy on
        /// the object and ModifiedBy on every entry currently in its property collection to "|:"
        /// followed by the configured name.
        /// </summary>
        private void SetSystemOfRecord(MetadataObject metaObject)
        {
            if (mUseSystemOfRecord)
            {
                metaObject.ChangedBy = "|:" + mSystemOfRecord;
                for (int i = 0; i < metaObject.PropertyCollection.Count; i++)
                {
                    metaObject.PropertyCollection[i].ModifiedBy = "|:" + mSystemOfRecord;
                }
            }
        }
    }
}
