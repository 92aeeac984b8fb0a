/*
 * Reads, for one machine, which desktop features SecurityFeatures reports as enabled and exposes
 * them as read-only flags. Each constructor queries the five features once, so the flags reflect
 * the state at construction and do not change afterwards; the parameterless one uses the local
 * machine's name. The running mode, by contrast, is fixed rather than looked up.
 */
using SydeVel.ApplicationFramework.Configuration;
#region "Using Directives"
using System;
using System.Windows.Forms;

#endregion

namespace SydeVel.Security.Roles
{
	public class DesktopApplicationRoles
	{
		private SecurityFeatures.Current_Mode _CurrentProductRunningMode;

		public SecurityFeatures.Current_Mode CurrentProductRunningMode
		{
			// Ignores any earlier value and always sets and returns ProductRegistered, so callers
			// never see another mode from this class.
			get
			{
				_CurrentProductRunningMode = SecurityFeatures.Current_Mode.ProductRegistered; 
				return _CurrentProductRunningMode;
			}
		}

		/// <summary>
		/// Every flag starts false and is only set by a constructor, so each getter returns the
		/// stored result and does no new lookup.
		/// </summary>
		private bool _AutoScan = false;

		public bool AutoScanEnabled
		{
			get	{ return _AutoScan; }
		}

		private bool _ObjectModeler = false;

		private bool _DataDictionary = false;

		public bool DataDictionaryEnabled
		{
			get { return _DataDictionary; }
		}

		private bool _CreateSubjectAreas = false;

		public bool CreateSubjectAreasEnabled
		{
			get { return _CreateSubjectAreas; }
		}

		private bool _CreateCatalogs = false;

		public bool CreateCatalogsEnabled
		{
			get  {  return _CreateCatalogs;  }
		}

		/// <summary>
		/// Determines which desktop features are enabled for the local machine.
		/// </summary>
		public DesktopApplicationRoles()
		{
            // Environment.MachineName gives the local machine's name, which is passed to each
            // check.
            _AutoScan = SecurityFeatures.IsFeatureEnabled(SecurityFeatures.Feature_Settings.AutoScan, Environment.MachineName);
            _ObjectModeler = SecurityFeatures.IsFeatureEnabled(SecurityFeatures.Feature_Settings.ObjectModeler, Environment.MachineName);
            _DataDictionary = SecurityFeatures.IsFeatureEnabled(SecurityFeatures.Feature_Settings.DataDictionary, Environment.MachineName);
            _CreateSubjectAreas = SecurityFeatures.IsFeatureEnabled(SecurityFeatures.Feature_Settings.CreateSubjectArea, Environment.MachineName);
            _CreateCatalogs = SecurityFeatures.IsFeatureEnabled(SecurityFeatures.Feature_Settings.CreateCatalogs, Environment.MachineName);
			    
		}

        /// <summary>
        /// Determines which desktop features are enabled for the given machine.
        /// </summary>
        /// <param name="MachineName"></param>
       public DesktopApplicationRoles(string MachineName)
       {
           // Same five checks as the other constructor, with the caller's machine name passed
           // through unchanged.
           _AutoScan = SecurityFeatures.IsFeatureEnabled(SecurityFeatures.Feature_Settings.AutoScan, MachineName);
           _ObjectModeler = SecurityFeatures.IsFeatureEnabled(SecurityFeatures.Feature_Settings.ObjectModeler, MachineName);
           _DataDictionary = SecurityFeatures.IsFeatureEnabled(SecurityFeatures.Feature_Settings.DataDictionary, MachineName);
           _CreateSubjectAreas = SecurityFeatures.IsFeatureEnabled(SecurityFeatures.Feature_Settings.CreateSubjectArea, MachineName);
           _CreateCatalogs = SecurityFeatures.IsFeatureEnabled(SecurityFeatures.Feature_Settings.CreateCatalogs, MachineName);
       }
	}
}
