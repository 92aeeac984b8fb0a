/*
 * Validates an XML document against one XSD file, taking the XML either as a file path or as an
 * in-memory string, and reports the result through shared static state. Each public call clears
 * the error list, builds reader settings, reads the whole document so that schema violations
 * surface through the event handler, and returns whether anything went wrong. Callers read
 * ValidationErrors afterwards, before the next call clears it.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace XSLTAdapter
{
    static class SchemaValidator
    {
        #region properties

        /// <summary>
        /// Set to false by the handler or by a caught exception, and reset to true at the start of
        /// each validation.
        /// </summary>
        static bool mIsValid = true;

        public static List<string> ValidationErrors = new List<string>();

        #endregion properties

        #region methods

        public static bool Validate(string xmlFile, string xsdFile)
        {
            ValidationErrors.Clear();
            mIsValid = true;

            try
            {
                XmlReaderSettings settings = GetReaderSettings(xsdFile);
                settings.ValidationEventHandler += new System.Xml.Schema.ValidationEventHandler(ValidationEventHandler);
                // Draining the reader is what triggers validation. With a handler attached, schema
                // errors go to the handler instead of being thrown, so a single pass can collect
                // several of them.
                using (XmlReader reader = XmlReader.Create(xmlFile, settings))
                {
                    while (reader.Read()) ;
                }
                settings.ValidationEventHandler -= new System.Xml.Schema.ValidationEventHandler(ValidationEventHandler);
            }
            catch (Exception ex)
            {
                // A missing file, malformed XML or an unloadable schema ends up here as a single
                // message.
                mIsValid = false;
                ValidationErrors.Add(ex.Message);
            }

            return mIsValid;
        }

        private static XmlReaderSettings GetReaderSettings(string xsdFile)
        {
            XmlReaderSettings settings = new XmlReaderSettings() { ValidationType = ValidationType.Schema };
            // A null target namespace makes the schema set use the namespace declared inside the
            // XSD.
            settings.Schemas.Add(null, xsdFile);

            return settings;
        }

        public static bool ValidateString(string xmlString, string xsdFile)
        {
            ValidationErrors.Clear();
            mIsValid = true;

            try
            {
                XmlReaderSettings settings = GetReaderSettings(xsdFile);
                settings.ValidationEventHandler += new System.Xml.Schema.ValidationEventHandler(ValidationEventHandler);
                using (XmlReader reader = XmlReader.Create(new System.IO.StringReader(xmlString), settings))
                {
                    while (reader.Read()) ;
                }
                settings.ValidationEventHandler -= new System.Xml.Schema.ValidationEventHandler(ValidationEventHandler);
            }
            catch (Exception ex)
            {
                mIsValid = false;
                ValidationErrors.Add(ex.Message);
            }

            return mIsValid;
        }

        private static void ValidationEventHandler(object sender, System.Xml.Schema.ValidationEventArgs args)
        {
            mIsValid = false;
            ValidationErrors.Add(args.Message);
        }

        #endregion methods
    }
}
