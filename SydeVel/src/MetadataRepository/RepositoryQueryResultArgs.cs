/*
 * Query options for repository reads: how deleted items are treated, which publication stage to
 * read and which repository location to query. The three-argument constructor sets all three
 * options. The one-argument constructor fixes the last two to Published and OrganicCurrentView.
 */
using System.ComponentModel;

namespace SydeVel.MetadataRepository
{
    public class RepositoryQueryResultArgs
    {

        public enum DeletedMode
        {
            ExcludeDeleted = 0,
            IncludeDeleted = 1,
            GetDeletedOnly = 2
        }

        private DeletedMode _DeletedMode;
        public DeletedMode DeletedResultsBehavior
        {
            get { return this._DeletedMode; }
            set { this._DeletedMode = value; }
        }


        /// <summary>
        /// The GetDescription enum extension reads these texts; for example Published gives
        /// "Published Metadata".
        /// </summary>
        public enum PublicationMode
        {
            [Description("Design Mode")]
            Design,
            [Description("Test Mode")]
            Test,
            [Description("Published Metadata")]
            Published
        }

        private PublicationMode _PublicationMode;
        public PublicationMode PublicationResultsBehavior
        {
            get { return this._PublicationMode; }
            set { this._PublicationMode = value; }
        }

        /// <summary>
        /// Numbering starts at 1, so the parameterless constructor leaves RepositoryLocation at 0,
        /// which is no named member, while the other two properties fall to ExcludeDeleted and
        /// Design.
        /// </summary>
        public enum RepositoryLocationfilter
        {
            OrganicCurrentView = 1,
            HistoricalMart = 2,
            ChangeHistory = 3,
            RealtimeLookup=4

        }

        private RepositoryLocationfilter _RepositoryLocationFilter;
        public RepositoryLocationfilter RepositoryLocation
        {
            get { return this._RepositoryLocationFilter; }
            set { this._RepositoryLocationFilter = value; }
        }

        public RepositoryQueryResultArgs()
        {
        }

        public RepositoryQueryResultArgs(DeletedMode DeletedResultsBehavior, PublicationMode PublicationResultsBehavior, RepositoryLocationfilter ReposLocationFilter)
        {
            this._PublicationMode = PublicationResultsBehavior;
            this._DeletedMode = DeletedResultsBehavior;
            this._RepositoryLocationFilter = ReposLocationFilter;
        }

        public RepositoryQueryResultArgs(DeletedMode DeletedResultsBehavior)
        {
            this._PublicationMode = PublicationMode.Published;
            this._DeletedMode = DeletedResultsBehavior;
            this._RepositoryLocationFilter = RepositoryQueryResultArgs.RepositoryLocationfilter.OrganicCurrentView;
        }

    }
}
