using System;

namespace SydeVel.Security.Roles
{
    /// <summary>
    /// Description: Rules for the IL Explorer (User or Adminstrator mode)
    /// Used to secure certain Montage feature to ensure that a third party integrator application meets the integration specifications recommended.
    /// </summary>
    public class DesktopApplicationRoles
    {
        #region Member Variables

        // <Summary>
        // Get this current running mode of the product
        // </Summary>
        SecurityFeatures.Current_Mode _CurrentProductRunningMode;

        // <Summary>
        // Used to to set enable/disable AutoScan (Described in full detail in the Montage JavaDoc/MSDN Help files)
        // </Summary>
        Boolean _AutoScan;

        // <Summary>
        // Used to to set enable/disable ObjectModeler (Described in full detail in the Montage JavaDoc/MSDN Help files)
        // </Summary>
        Boolean _ObjectModeler;

        // <Summary>
        // Used to to set enable/disable DataDictionary (Described in full detail in the Montage JavaDoc/MSDN Help files)
        // </Summary>
        Boolean _DataDictionary;

        // <Summary>
        // Used to to set enable/disable CreateSubjectAreas (Described in full detail in the Montage JavaDoc/MSDN Help files)
        // </Summary>
        Boolean _CreateSubjectAreas;

        // <Summary>
        // Used to to set enable/disable CreateCatalog (Described in full detail in the Montage JavaDoc/MSDN Help files)
        // </Summary>
        Boolean _CreateCatalogs;
        #endregion

        #region Public Properties
        /// <summary>
        /// Get this current running mode of the product
        /// </summary>
        public SecurityFeatures.Current_Mode CurrentProductRunningMode
        {
            get
            {
                string strMachineName = System.Environment.MachineName;
                // Always reports ProductRegistered, whatever machine this instance was built for
                // and whatever the feature flags hold, so callers cannot use this property to tell
                // machines apart.
                _CurrentProductRunningMode = SydeVel.Security.SecurityFeatures.Current_Mode.ProductRegistered;

                return _CurrentProductRunningMode;
            }
        }

        /// <summary>
        /// Used to to set enable/disable AutoScan (Described in full detail in the Montage JavaDoc/MSDN Help files)
        /// </summary>
        public Boolean AutoScanEnabled
        {
            // Returns the value captured when the instance was built, not a fresh lookup; the same
            // holds for the other Enabled properties.
            get
            {
                return _AutoScan;
            }
        }

        /// <summary>
        /// Used to to set enable/disable CreateSubjectAreas (Described in full detail in the Montage JavaDoc/MSDN Help files)
        /// </summary>
        public Boolean CreateSubjectAreasEnabled
        {
            get
            {
                return _CreateSubjectAreas;
            }
        }

        /// <summary>
        /// Used to to set enable/disable CreateCatalog (Described in full detail in the Montage JavaDoc/MSDN Help files)
        /// </summary>
        public Boolean CreateCatalogsEnabled
        {
            get
            {
                return _CreateCatalogs;
            }
        }

        /// <summary>
        /// Used to to set enable/disable DataDictionary (Described in full detail in the Montage JavaDoc/MSDN Help files)
        /// </summary>
        public Boolean DataDictionaryEnabled
        {
            get
            {
                return _DataDictionary;
            }
        }
        #endregion Public Properties

        #region Constructors
        /// <summary>
        /// Callers can use this constructor to control what feature to enable/disable in the 3rd party product
        /// that calls the product.
        /// </summary>
        public DesktopApplicationRoles()
        {
            // Each flag is read once, here, for the machine running this process; no member ever
            // assigns these fields again, so later changes to the feature settings are only seen
            // by a new instance.
            _AutoScan = SydeVel.Security.SecurityFeatures.IsFeatureEnabled(Security.SecurityFeatures.Feature_Settings.AutoScan, System.Environment.MachineName);
            // This flag is stored alongside the others but no public property returns it.
            _ObjectModeler = SydeVel.Security.SecurityFeatures.IsFeatureEnabled(Security.SecurityFeatures.Feature_Settings.ObjectModeler, System.Environment.MachineName);
            _DataDictionary = SydeVel.Security.SecurityFeatures.IsFeatureEnabled(Security.SecurityFeatures.Feature_Settings.DataDictionary, System.Environment.MachineName);
            // The setting name is CreateSubjectArea (singular) while the field and property use
            // the plural; keep the two in step by meaning, not by spelling.
            _CreateSubjectAreas = SydeVel.Security.SecurityFeatures.IsFeatureEnabled(Security.SecurityFeatures.Feature_Settings.CreateSubjectArea, System.Environment.MachineName);
            _CreateCatalogs = SydeVel.Security.SecurityFeatures.IsFeatureEnabled(Security.SecurityFeatures.Feature_Settings.CreateCatalogs, System.Environment.MachineName);
        }

        /// <summary>
        /// Callers can use this constructor to control what feature to enable/disable in the 3rd party product
        /// that calls the product.
        /// </summary>
        public DesktopApplicationRoles(string MachineName)
        {
            // Same five lookups as the parameterless constructor, keyed by the given machine name
            // instead of the local one, so an integrator can ask about another machine's settings.
            _AutoScan = SydeVel.Security.SecurityFeatures.IsFeatureEnabled(Security.SecurityFeatures.Feature_Settings.AutoScan, MachineName);
            _ObjectModeler = SydeVel.Security.SecurityFeatures.IsFeatureEnabled(Security.SecurityFeatures.Feature_Settings.ObjectModeler, MachineName);
            _DataDictionary = SydeVel.Security.SecurityFeatures.IsFeatureEnabled(Security.SecurityFeatures.Feature_Settings.DataDictionary, MachineName);
            _CreateSubjectAreas = SydeVel.Security.SecurityFeatures.IsFeatureEnabled(Security.SecurityFeatures.Feature_Settings.CreateSubjectArea, MachineName);
            _CreateCatalogs = SydeVel.Security.SecurityFeatures.IsFeatureEnabled(Security.SecurityFeatures.Feature_Settings.CreateCatalogs, MachineName);
        }
        #endregion Constructors
    }
}
