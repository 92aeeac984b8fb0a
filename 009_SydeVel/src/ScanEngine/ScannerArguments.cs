/*
 * Holds the settings gathered here: data source and catalog with their description and comment
 * texts, the paths and file types to scan, whether to recurse, and provider details. It packs them
 * into a fixed 11-slot array of positional arguments. Both packing methods build the same layout,
 * where slot 1 carries either the flattened custom properties or ProviderString.
 */
using System;
using System.Collections.Specialized;
using System.Security.Cryptography;

namespace SydeVel.ScanEngine
{
	public class ScannerArguments : InfiniteMarshalByRefObjectBase
	{
		private string _TimeStamp;
		/// <summary>
		/// The constructor creates this empty so the packing loops can enumerate it. If it is set
		/// to null, both packing methods throw NullReferenceException in their loop.
		/// </summary>
		private NameValueCollection _CustomProperties;
		private string _DataSource;
		private string _Catalog;
		private string _DataSourceDescription;
		private string _DataSourceComments;
		private string _CatalogDescription;
		private string _CatalogComments;
		private string[] _PathArray;
		private string[] _FileTypesArray;
		private bool _Recursive;
		private string _ProviderString;

		public string ProviderString
		{
			get
			{
				return this._ProviderString;
			}
			set
			{
				this._ProviderString = value;
			}
		}

		public string TimeStamp
		{
			get
			{
				return this._TimeStamp;
			}
			set
			{
				this._TimeStamp = value;
			}
		}

		public NameValueCollection CustomProperties
		{
			get
			{
				return this._CustomProperties;
			}
			set
			{
				this._CustomProperties = value;
			}
		}

		public string DataSource
		{
			get
			{
				return this._DataSource;
			}
			set
			{
				this._DataSource = value;
			}
		}

		public string Catalog
		{
			get
			{
				return this._Catalog;
			}
			set
			{
				this._Catalog = value;
			}
		}

		public string DataSourceDescription
		{
			get
			{
				return this._DataSourceDescription;
			}
			set
			{
				this._DataSourceDescription = value;
			}
		}

		public string DataSourceComments
		{
			get
			{
				return this._DataSourceComments;
			}
			set
			{
				this._DataSourceComments = value;
			}
		}

		public string CatalogDescription
		{
			get
			{
				return this._CatalogDescription;
			}
			set
			{
				this._CatalogDescription = value;
			}
		}

		public string CatalogComments
		{
			get
			{
				return this._CatalogComments;
			}
			set
			{
				this._CatalogComments = value;
			}
		}

		public string[] PathArray
		{
			get
			{
				return this._PathArray;
			}
			set
			{
				this._PathArray = value;
			}
		}

		public string[] FileTypesArray
		{
			get
			{
				return this._FileTypesArray;
			}
			set
			{
				this._FileTypesArray = value;
			}
		}

		public bool Recursive
		{
			get
			{
				return this._Recursive;
			}
			set
			{
				this._Recursive = value;
			}
		}

		public ScannerArguments()
		{
			this.CustomProperties = new NameValueCollection();
		}

		/// <summary>
		/// Slot order is fixed: 0 TimeStamp, 1 provider text, 2 DataSource, 3 Catalog, 4 to 7 the
		/// description and comment texts, 8 PathArray, 9 FileTypesArray, and 10 Recursive boxed as
		/// a bool.
		/// </summary>
		public object[] ToObjectArgs()
		{
			object[] args = new object[11];

			args[0] = this.TimeStamp;
			string pSource = "";
			// Appends "key|value;" for each key in enumeration order: Server=A and Db=B give
			// "Server|A;Db|B;". NameValueCollection returns a key added twice with its values
			// joined by a comma, as "k|a,b;". No '|' or ';' inside a key or value is escaped.
			foreach (string key in this.CustomProperties)
			{
				pSource = pSource + key + "|" + this.CustomProperties[key] + ";";
			}
			// Any custom property replaces ProviderString entirely; only an empty collection lets
			// ProviderString through.
			if (pSource.Length > 0) args[1] = pSource; else args[1] = this.ProviderString;

			args[2] = this.DataSource;
			args[3] = this.Catalog;
			args[4] = this.DataSourceDescription;
			args[5] = this.DataSourceComments;
			args[6] = this.CatalogDescription;
			args[7] = this.CatalogComments;
			// The array references themselves are stored, so later changes to the elements of
			// PathArray or FileTypesArray show through in the packed arguments.
			args[8] = this.PathArray;
			args[9] = this.FileTypesArray;
			args[10] = this.Recursive;

			return args;
		}

		/// <summary>
		/// Builds the same 11-slot layout as ToObjectArgs, returned typed as System.Array. When a
		/// slot changes, both methods have to change together.
		/// </summary>
		public Array ToArrayArgs()
		{

			object[] args = new object[11];

			args[0] = this.TimeStamp;
			string pSource = "";
			foreach (string key in this.CustomProperties)
			{
				pSource = pSource + key + "|" + this.CustomProperties[key] + ";";
			}
			if (pSource.Length > 0) args[1] = pSource; else args[1] = this.ProviderString;
			args[2] = this.DataSource;
			args[3] = this.Catalog;
			args[4] = this.DataSourceDescription;
			args[5] = this.DataSourceComments;
			args[6] = this.CatalogDescription;
			args[7] = this.CatalogComments;
			args[8] = this.PathArray;
			args[9] = this.FileTypesArray;
			args[10] = this.Recursive;

			return args;
		}

	}
}
