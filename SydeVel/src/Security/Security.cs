/*
 * Defines the names of application and catalog roles and permissions as public static string
 * fields, grouped into four static classes. Code that looks up a role or right by name has to use
 * these exact texts, spelling and spaces included, because the field name and its text can differ.
 */
using System.Security.Cryptography;
using System.Security.Principal;

namespace SydeVel.Security
{
	/// <summary>
	/// Methods used in updating, or examining security for an application
	/// </summary>
	public static class ApplicationRoles
	{
		/// <summary>
		/// is equal to Administrator
		/// </summary>
		public static string Administrator="Administrator";
		/// <summary>
		/// is equal to Browser
		/// </summary>
		public static string Browser="Browser";
		/// <summary>
		/// is equal to  Contributor
		/// </summary>
		public static string Contributor="Contributor";
		/// <summary>
		/// is equal to  Data Steward
		/// </summary>
		public static string DataSteward="Data Steward";
		/// <summary>
		/// is equal to  Login
		/// </summary>
		public static string Login="Login";
		/// <summary>
		/// is equal to  Securty Administrator
		/// </summary>
		public static string SecurityAdministrator="Securty Administrator";
		/// <summary>
		/// is equal to  Taxonomist
		/// </summary>
		public static string Taxonomist="Taxonomist";
	}

	/// <summary>
	/// Shares its simple name with SydeVel.Security.Roles.CatalogRoles, a different class; code
	/// that imports both namespaces must qualify which one it means.
	/// </summary>
	public static class CatalogRoles
	{
		/// <summary>
		/// is equal to  Catalog Steward
		/// </summary>
		public static string CatalogSteward="Catalog Steward";
		/// <summary>
		/// is equal to  Catalog Reader
		/// </summary>
		public static string CatalogReader="Catalog Reader";
		/// <summary>
		/// is equal to  Catalog Writer
		/// </summary>
		public static string CatalogWriter="Catalog Writer";
	/// <summary>
	/// is equal to Catalog Taxonomist
	/// </summary>
		public static string CatalogTaxonomist="Catalog Taxonomist";
		/// <summary>
		/// is equal to  Catalog Contributor
		/// </summary>
		public static string CatalogContributor="Catalog Contributor";
	}



	/// <summary>
	/// Application-wide permission names; MofifyAll and AutoScan hold texts unlike their field
	/// names, so match on the value.
	/// </summary>
	public static class ApplicationPermission
	{
		   public static string LoginPermission ="Login Permissions";
           public static string MetadataScanning="Metadata Scanning";
           public static string MetaModelDesigner ="Metamodel Designer";
           public static string MofifyAll = "Modify All Read and Write";
           public static string AutoScan="Auto Rescan";
           public static string DataDictionary="Data Dictionary";
           public static string CreateCatalogs="Create Modify Catalogs";
           public static string SubjectAreaManagement="Create Modify Subject Area";
           public static string ConfigurationChanges="Configuration Changes";
           public static string SecurityManagement="Security Management";
           public static string DomainChanges="Domain Changes";
		public static string Reader="Reader";
		public static string Writer="Writer";

	}

	/// <summary>
	/// Permission names scoped to one catalog. CatalogReader and CatalogWriter here hold the same
	/// texts as the same-named fields in the CatalogRoles class above, so a role and a permission
	/// can share a name.
	/// </summary>
	public static class CatalogPermission
	{
		
			public static string  RescanCatalog="Re-Scan Catalog";
   			public static string  MetaModelCatalogChanges="Metamodel Catalog Changes";
   			public static string  CatalogModifyAll="Catalog Modify All Read and Write";
			public static string  CatalogDenyAll="Catalog Deny All";
   			public static string  CatalogReader="Catalog Reader";
   			public static string  CatalogWriter="Catalog Writer";
		

	}



	

}
