/*
 * Declares the WCF service contract clients call: save or merge a metadata object, fetch one by
 * its GUID string, and ask the repository for a new GUID. All objects cross the wire as
 * MetaDataObjectContract.
 */
using System.ServiceModel;

namespace QuavoDexService
{
    /* This interface exposes the methods that the service offers. */
    [ServiceContract]
    public interface IQuavoDexContract
    {
        /// <summary>
        /// Stores the given object in the repository, merging it into an existing
        /// object when a matching ProgramId property is found.
        /// </summary>
        /// <param name="metaDataObject"></param>
        /// <returns>The stored object.</returns>
        [OperationContract]
        MetaDataObjectContract UpdateObject(
            MetaDataObjectContract metaDataObject);

        /// <summary>
        /// Looks an object up by its GUID string and returns it in contract form.
        /// </summary>
        [OperationContract]
        MetaDataObjectContract GetOrganicObject(string guid);

        [OperationContract]
        string GetNewGuid();

    }

}
