/*
 * Holds four catalog-level switches (rescanning, object modeling, modify and deny-all), each
 * filled once at construction by asking SecurityFeatures.IsFeatureEnabled for the matching
 * feature, catalog and machine name. The values are a snapshot: later changes to the security
 * settings are not seen until a new instance is built. The setters change only this object. The
 * GetCatalogRoles methods are instance methods that just build a fresh object, so they need an
 * existing instance to be called on.
 */
using System;

namespace SydeVel.Security.Roles
{
	/// <summary>
	/// Summary description for CatalogRoles.
	/// </summary>
	public class CatalogRoles
	{
		private bool _Scanning;
		private bool _ObjectModeling;
		private bool _Modify;
		/// <summary>
		/// DenyAll is read separately from the other three switches, and nothing here clears them
		/// when it is true.
		/// </summary>
		private bool _DenyAll;
		/// <summary>
		/// Return Catalog Roles
		/// </summary>
		/// <param name="oCatalog">catalog instance </param>
		/// <returns>CatalogRoles</returns>
		public CatalogRoles GetCatalogRoles (SydeVel.MetaModel.Catalog oCatalog)
		{
			return  new CatalogRoles(oCatalog);
		}

		/// <summary>
		/// Return Roles for a specfic catalog and machine name
		/// </summary>
		/// <param name="oCatalog">catalog instance</param>
		/// <param name="MachineName">computer name</param>
		/// <returns>CatalogRoles</returns>
		public CatalogRoles GetCatalogRoles (SydeVel.MetaModel.Catalog oCatalog,string MachineName)
		{
			return  new CatalogRoles(oCatalog,MachineName);
		}
		/// <summary>
		/// set/get catalog can be rescanned
		/// </summary>
		public bool ReScanningEnabled 
		{
			set{_Scanning=value;}
			get{return _Scanning;}
		}
		/// <summary>
		/// set/get catalog can be modeled with object modeler/offline catalog modeler
		/// </summary>
		public bool ObjectModelingEnabled 
		{
			set{_ObjectModeling=value;}
			get{return _ObjectModeling;}
		}

		/// <summary>
		/// set/get indicate if catalog could be modified with object grid
		/// </summary>
		public bool ModifyObjectsPermissions
		{
			set{_Modify=value;}
			get{return _Modify;}
		}
		/// <summary>
		/// set/get catalog denied all security permissions
		/// </summary>
		public bool DenyAllPermissions
		{
			set{_DenyAll=value;}
			get{return _DenyAll;}
		}

		
		/// <summary>
		/// constructor
		/// </summary>
		/// <param name="oCatalog">Catalog instance</param>
		public CatalogRoles(SydeVel.MetaModel.Catalog oCatalog)
		{
			// Without a machine name the current computer's Environment.MachineName is used, so
			// this matches the two-argument constructor called with that name.
			_Scanning=SecurityFeatures.IsFeatureEnabled(SecurityFeatures.Feature_Settings.AutoScan,oCatalog,System.Environment.MachineName);
			_ObjectModeling= SecurityFeatures.IsFeatureEnabled(SecurityFeatures.Feature_Settings.ObjectModeler,oCatalog,System.Environment.MachineName);
			_Modify=SecurityFeatures.IsFeatureEnabled(SecurityFeatures.Feature_Settings.ModifyAll,oCatalog,System.Environment.MachineName);
			_DenyAll = SecurityFeatures.IsFeatureEnabled(SecurityFeatures.Feature_Settings.DenyAll,oCatalog,System.Environment.MachineName);
		}

		/// <summary>
		/// constructor
		/// </summary>
		/// <param name="oCatalog">Catalog</param>
		/// <param name="MachineName">Machine Name</param>
		public CatalogRoles(SydeVel.MetaModel.Catalog oCatalog,string MachineName)
		{
			_Scanning=SecurityFeatures.IsFeatureEnabled(SecurityFeatures.Feature_Settings.AutoScan,oCatalog,MachineName);
			_ObjectModeling= SecurityFeatures.IsFeatureEnabled(SecurityFeatures.Feature_Settings.ObjectModeler,oCatalog,MachineName);
			_Modify=SecurityFeatures.IsFeatureEnabled(SecurityFeatures.Feature_Settings.ModifyAll,oCatalog,MachineName);
			_DenyAll = SecurityFeatures.IsFeatureEnabled(SecurityFeatures.Feature_Settings.DenyAll,oCatalog,MachineName);
		}

	}
}
