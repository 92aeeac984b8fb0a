/*
 * Works out which catalog features are enabled for a machine by asking SecurityFeatures about
 * AutoScan, ObjectModeler, ModifyAll and DenyAll, storing each answer in a flag. A constructor
 * fills the flags once, and the property setters can overwrite them. They are not recomputed or
 * combined with one another here.
 */
using System;
using SydeVel.MetaModel;
using System.Data.SqlClient;
using SydeVel.DataAccess;
using SydeVel.Security;

namespace SydeVel.Security.Roles
{
	public class CatalogRoles

	{
		private bool _Scanning;
		private bool _ObjectModeling;
		private bool _Modify;
		private bool _DenyAll;


		/// <summary>
		/// Builds and returns a new instance; nothing from the instance it is called on is used.
		/// </summary>
		public CatalogRoles GetCatalogRoles(Catalog oCatalog)
		{
			return new CatalogRoles(oCatalog);
		}

		public CatalogRoles GetCatalogRoles(Catalog oCatalog, string MachineName)
		{
			return new CatalogRoles(oCatalog, MachineName);
		}

		public bool ReScanningEnabled {get{return _Scanning;} set{_Scanning = value;}}
		public bool ObjectModelingEnabled {get{return _ObjectModeling;}set{_ObjectModeling=value;}}
		public bool ModifyObjectsPermissions {get{return _Modify;}set{_Modify=value;}}
		public bool DenyAllPermissions {get{return _DenyAll;}set{_DenyAll=value;}}
		
		/// <summary>
		/// Uses the name of the machine running the code, so the result can differ per workstation
		/// for the same catalog.
		/// </summary>
		public CatalogRoles(Catalog oCatalog)
		{
            _Scanning = SecurityFeatures.IsFeatureEnabled(SecurityFeatures.Feature_Settings.AutoScan, oCatalog, System.Environment.MachineName);
            _ObjectModeling = SecurityFeatures.IsFeatureEnabled(SecurityFeatures.Feature_Settings.ObjectModeler, oCatalog, System.Environment.MachineName);
            _Modify = SecurityFeatures.IsFeatureEnabled(SecurityFeatures.Feature_Settings.ModifyAll, oCatalog, System.Environment.MachineName);
            _DenyAll = SecurityFeatures.IsFeatureEnabled(SecurityFeatures.Feature_Settings.DenyAll, oCatalog, System.Environment.MachineName);
		}

		/// <summary>
		/// Runs the same four lookups for an explicitly named machine.
		/// </summary>
		public CatalogRoles(Catalog oCatalog, string MachineName)
		{
            _Scanning = SecurityFeatures.IsFeatureEnabled(SecurityFeatures.Feature_Settings.AutoScan, oCatalog, MachineName);
            _ObjectModeling = SecurityFeatures.IsFeatureEnabled(SecurityFeatures.Feature_Settings.ObjectModeler, oCatalog, MachineName);
            _Modify = SecurityFeatures.IsFeatureEnabled(SecurityFeatures.Feature_Settings.ModifyAll, oCatalog, MachineName);
            _DenyAll = SecurityFeatures.IsFeatureEnabled(SecurityFeatures.Feature_Settings.DenyAll, oCatalog, MachineName);
		}
	}
}
