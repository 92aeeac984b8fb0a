/*
 * Holds one element's attributes as two parallel lists, where index i of AttributeNames pairs with
 * index i of AttributeValues.
 */
using System.Collections;

namespace SydeVel.Utilities
{
	/// <summary>
	/// This class stores the Attributes encountered in an element
	/// </summary>
	public class XMLProperties
	{
		public ArrayList AttributeNames;
		public ArrayList AttributeValues;

		public XMLProperties()
		{
			AttributeNames=new ArrayList();
			AttributeValues=new ArrayList();
		}

		~XMLProperties()
		{
			AttributeNames.Clear();
			AttributeNames=null;
			AttributeValues.Clear();
			AttributeValues=null;

		}

		/// <summary>
		/// Adds to both lists together so their indices stay aligned. A null name or value is
		/// stored as an empty string.
		/// </summary>
		internal void AddNewProperty(string szAttribName, string szAttribValue)
		{
			if(szAttribName==null) szAttribName="";
			if(szAttribValue==null) szAttribValue="";
			AttributeNames.Add(szAttribName);
			AttributeValues.Add(szAttribValue);
		}
	}
}
