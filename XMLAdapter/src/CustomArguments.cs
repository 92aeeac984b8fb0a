/*
 * Holds the adapter's scan options as typed values read from a ScannerArguments instance. The
 * constructor turns "True" strings in the custom properties into flags, splits the comma-separated
 * list of object-name attributes, and keeps the batch size as text. XMLProcessor builds one of
 * these for each scan, reads its flags while mapping elements, and passes several of them on to
 * the bulk engine.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using SydeVel.ScanEngine;

namespace XMLAdapter
{
    class CustomArguments
    {
        private bool _PurgeAndRescan;
        private bool _MapObjectNameFromElementFirstValue;
        private bool _MapObjectNameFromElementTagName;
        private bool _MapObjectNameFromAttribute;
        private bool _MapTextToParentObject;
        private bool _MapTextToDescription;
        private bool _MapTextToComments;
        private bool _MapTextToBody;
        private bool _MapTextAsProperty;

        /// <summary>
        /// The constructor does not read these XSLT and XSD settings, so they stay false or null
        /// until their setters are called.
        /// </summary>
        private bool _UseXSLTTransformation;
        private bool _ValidateWithXSD;
        private string _XSLTTransformationFile;
        private string _XSDSchemaFile;
        private bool _Usebatches;
        /// <summary>
        /// Kept as text. XMLProcessor converts it with Convert.ToInt32 when it asks the parser for
        /// each batch.
        /// </summary>
        private string _BatchSize;
        private bool _RecurseSubFolders;

        //Attribute names whose values are used as object names (comma separated in the settings)
        private List<string> _ObjectNameFromXMLAttributeValue = new List<string>();

        /// <summary>
        /// Leaves every flag false, every string null and the attribute-name list empty.
        /// </summary>
        public CustomArguments()
        {
        }

        /// <summary>
        /// Each flag is true only when its custom property equals "True" exactly. The comparison is
        /// case-sensitive, so "true" or "TRUE" gives false.
        /// </summary>
        public CustomArguments(ScannerArguments args)
        {
            _MapTextToParentObject = args.CustomProperties.Get("TextToParentObject") == "True" ? true : false;
            _MapTextToDescription = args.CustomProperties.Get("TextToDescription") == "True" ? true : false;
            _MapTextToComments = args.CustomProperties.Get("TextToComments") == "True" ? true : false;
            _MapTextToBody = args.CustomProperties.Get("TextToBody") == "True" ? true : false;
            _MapTextAsProperty = args.CustomProperties.Get("TextToProperty") == "True" ? true : false;
            _MapObjectNameFromAttribute = args.CustomProperties.Get("ObjectNameFromValueFlag") == "True" ? true : false;

            // Split keeps the pieces as written, so "name,id" becomes a list holding "name" and
            // "id", and a value with no comma becomes a one-element list. The Split branch
            // replaces the field's initial list, while the other branch adds to it.
            string name = args.CustomProperties.Get("ObjectName");
            char[] token = { ',' };
            if (name.Contains(","))
                _ObjectNameFromXMLAttributeValue = name.Split(token).ToList();
            else
                _ObjectNameFromXMLAttributeValue.Add(name);

            _BatchSize = args.CustomProperties.Get("BatchSize");
            _Usebatches = args.CustomProperties.Get("UseBatches") == "True" ? true : false;

            // Taken from the standard Recursive option rather than from a custom property.
            _RecurseSubFolders = args.Recursive;
        }

        public bool MapTextToParentObject
        {
            get { return _MapTextToParentObject; }
            set { _MapTextToParentObject = value; }
        }

        public bool MapTextToDescription
        {
            get { return _MapTextToDescription; }
            set { _MapTextToDescription = value; }
        }

        public bool MapTextToComments
        {
            get { return _MapTextToComments; }
            set { _MapTextToComments = value; }
        }

        public bool MapTextToBody
        {
            get { return _MapTextToBody; }
            set { _MapTextToBody = value; }
        }

        public bool MapTextAsProperty
        {
            get { return _MapTextAsProperty; }
            set { _MapTextAsProperty = value; }
        }

        public bool UseXSLTTransformation
        {
            get { return _UseXSLTTransformation; }
            set { _UseXSLTTransformation = value; }
        }

        public bool ValidateWithXSD
        {
            get { return _ValidateWithXSD; }
            set { _ValidateWithXSD = value; }
        }

        /// <summary>
        /// The setter replaces the whole list. XMLProcessor hands this list to the bulk engine and
        /// matches attribute keys against it, ignoring case.
        /// </summary>
        public List<string> ObjectNameFromAttributeValue
        {
            get { return _ObjectNameFromXMLAttributeValue; }
            set { _ObjectNameFromXMLAttributeValue = value; }
        }

        public string XSLTTransformationFile
        {
            get { return _XSLTTransformationFile; }
            set { _XSLTTransformationFile = value; }
        }

        public string XSDSchemaFile
        {
            get { return _XSDSchemaFile; }
            set { _XSDSchemaFile = value; }
        }

        public string BatchSize
        {
            get { return _BatchSize; }
            set { _BatchSize = value; }
        }

        public bool Usebatches
        {
            get { return _Usebatches; }
            set { _Usebatches = value; }
        }

        public bool RecurseSubFolders
        {
            get { return _RecurseSubFolders; }
            set { _RecurseSubFolders = value; }
        }

        /// <summary>
        /// When true, MapGeneric names an object from the value of any attribute whose key appears
        /// in ObjectNameFromAttributeValue.
        /// </summary>
        public bool MapObjectNameFromAttribute
        {
            get { return _MapObjectNameFromAttribute; }
            set { _MapObjectNameFromAttribute = value; }
        }
    }
}
