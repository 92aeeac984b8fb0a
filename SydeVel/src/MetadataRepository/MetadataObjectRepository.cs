/*
 * Repository for MetadataObject that adds no members, so all of its behavior comes from
 * RepositoryBase.
 */
using System.Data.OleDb;
using SydeVel.DataAccess;
using SydeVel.MetaModel;

namespace SydeVel.MetadataRepository
{
    public class MetadataObjectRepository : RepositoryBase, IRepository<MetadataObject>
    {

        #region Constructors
        public MetadataObjectRepository()
            : base()
        {
        }
        #endregion

    }
}
