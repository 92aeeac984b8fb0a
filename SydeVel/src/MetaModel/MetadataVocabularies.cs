/*
 * Holds metadata vocabulary entries and keeps them in a sortable typed list. MetadataVocabulary is
 * a plain data holder. Vocabularies stores instances in the ArrayList it inherits through
 * ILCollectionBase, which adds sorting either by a named property through GeneralComparer or by
 * any comparer the caller supplies.
 */
using System; using System.Collections.Generic; using System.Collections;

 

namespace SydeVel.MetaModel{
	public class MetadataVocabulary
	{

		#region Private Variables

        private long _VocabularyId; 
        private string _VocabularyTerm;
        private string _Description;
        private DomainMappingTypes _DomainMappingType;
        private string _GUID;
        private string _UserDefined; 
        
		#endregion

		#region Default Constructor
		public MetadataVocabulary()
		{
		}

        /// <summary>
        /// Sets only the term and the id, and the other fields keep their defaults until assigned.
        /// </summary>
        public MetadataVocabulary(string VocabularyName, long VocabularyId)
        {
            this._VocabularyTerm = VocabularyName;
            this._VocabularyId = VocabularyId;
        }
        #endregion

		#region Public Properties
        public long VocabularyId
        {
            get { return _VocabularyId; }
            set { _VocabularyId = value; }
        }

        public string VocabularyTerm
        {
            get { return _VocabularyTerm; }
            set { _VocabularyTerm = value; }
        }

        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }

        public DomainMappingTypes DomainMappingType
        {
            get { return _DomainMappingType; }
            set { _DomainMappingType = value; }
        }

        public string GUID
        {
            get { return _GUID; }
            set { _GUID = value; }
        }

        public string UserDefined
        {
            get { return _UserDefined; }
            set { _UserDefined = value; }
        }
		#endregion
        
	}//end of MetadataVocabulary

	public class ILCollectionBase : CollectionBase
	{
        public ILCollectionBase()
		{
			_Reverse = false;
		}
        #region Collection Releated Methods  
		/// <summary>
		/// Both fields are static, so the last Sort call on any instance sets them for all
		/// instances, and every new instance resets _Reverse to false for all of them.
		/// </summary>
		private static string  _IndexProperty;
        private static bool _Reverse;

		/// <summary>
		/// Records the sort settings in the shared fields, then sorts the inner list in place with
		/// a GeneralComparer built from the same direction and property name.
		/// </summary>
		public void Sort( string sortPropertyName, bool Reverse )
		{
			_IndexProperty = sortPropertyName;
			_Reverse=Reverse;

			SydeVel.Utilities.GeneralComparer comparer = new SydeVel.Utilities.GeneralComparer (Reverse,sortPropertyName);
			InnerList.Sort( comparer );
		}
		
		public void Sort( System.Collections.IComparer comparer )
		{
				InnerList.Sort( comparer );
		}
        #endregion
	}

    /// <summary>
    /// Handles cache of Vocabularies by IL data source
    /// </summary>
    public class Vocabularies : ILCollectionBase
    {
        public Vocabularies()
        {
        }
        #region Collection releated methods

        /// <summary>
        /// Returns the index at which the item was appended.
        /// </summary>
        public int Add(MetadataVocabulary c)
        {
            return InnerList.Add(c);
        }

        public MetadataVocabulary this[int index]
        {
            // The cast assumes every stored item is a MetadataVocabulary, which holds while items
            // arrive only through Add here.
            get { return ((MetadataVocabulary)InnerList[index]); }
        }

        public void Remove(MetadataVocabulary c)
        {
            // Removes the first item equal to c and does nothing if c is absent.
            InnerList.Remove(c);
        }
        #endregion
    }
}
