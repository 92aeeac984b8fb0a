using System;
using System.ComponentModel;

namespace SydeVel.MetaModel
{
	public class MetaModelCategoryConverter : ExpandableObjectConverter
	{
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			if (sourceType == typeof(string)) { return true; }
			return base.CanConvertFrom(context, sourceType);
		}

		/// <summary>
		/// Any non-empty string gives a new blank Category, and the text itself is not parsed. Null
		/// and empty strings fall back to the base converter.
		/// </summary>
		public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
		{
			string s = value as string;
			object retValue = null;

			if (!string.IsNullOrEmpty(s))
			{
				retValue = new Category();
			}

			return retValue ?? base.ConvertFrom(context, culture, value);
		}

		/// <summary>
		/// Only Category values converted to string are handled here, and Category does not
		/// override ToString, so the grid shows the type name.
		/// </summary>
		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
		{
			Category se = value as Category;
			object retValue = null;
			if (se != null && destinationType == typeof(string)) retValue = se.ToString();
			return retValue ?? base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
