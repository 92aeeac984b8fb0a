using System;
using System.ComponentModel;

namespace SydeVel.API
{
    /// <summary>
    /// Contains manipulation properties for the result set of a query
    /// </summary>
    public class RepositoryQueryResultArgs
    {
        private DeletedMode _DeletedMode;
        private PublicationMode _PublicationMode;
        private RepositoryLocationfilter _RepositoryLocationFilter;
        /// <summary>
        /// Gets or sets an boolean value indicating whether deleted objects should be casued in the result set.
        /// <para>The default is False</para>
        /// </summary>
        public DeletedMode DeletedResultsBehavior
        {
            get
            {
                return this._DeletedMode;
            }
            set
            {
                this._DeletedMode = value;
            }
        }
        /// <summary>
        /// Gets or sets an boolean value indicating the publish mode.  Design mode indicates that objects should not be retrieved that are in test or production mode, yet.
        /// <para>The default is Design</para>
        /// </summary>
        public PublicationMode PublicationResultsBehavior
        {
            get
            {
                return this._PublicationMode;
            }
            set
            {
                this._PublicationMode = value;
            }
        }

        /// <summary>
        /// Gets or sets an boolean value indicating which location in the repository is intended to be query.
        /// <para>The default is Lastest View</para>
        /// </summary>
        public RepositoryLocationfilter RepositoryLocation
        {
            get
            {
                return this._RepositoryLocationFilter;
            }
            set
            {
                this._RepositoryLocationFilter = value;
            }
        }
        #region Constructors

        /// <summary>
        /// Creates an instance of the RepositoryQueryResultArgs class.
        /// </summary>
        public RepositoryQueryResultArgs()
        {

        }

        /// <summary>
        /// Creates an instance of the RepositoryQueryResultArgs class.
        /// <para>RepositoryQueryResultArgs(DeletedMode DeletedResultsBehavior, PublicationMode PublicationResultsBehavior, RepositoryLocationfilter ReposLocationFilter)</para>
        /// </summary>
        /// <param name="DeletedResultsBehavior">Boolean (Optional).</param>
        /// <param name="PublicationResultsBehavior">Boolean (Optional).</param>
        /// <param name="ReposLocationFilter">RepositoryLocationfilter (Optional).</param>
        public RepositoryQueryResultArgs(DeletedMode DeletedResultsBehavior,
                                      PublicationMode PublicationResultsBehavior,
                                      RepositoryLocationfilter ReposLocationFilter)
        {
            this._PublicationMode = PublicationResultsBehavior;
            this._DeletedMode = DeletedResultsBehavior;
            this._RepositoryLocationFilter = ReposLocationFilter;
        }

        /// <summary>
        /// Creates an instance of the RepositoryQueryResultArgs class.
        /// <para>RepositoryQueryResultArgs(DeletedMode DeletedResultsBehavior)</para>
        /// </summary>
        /// <param name="DeletedResultsBehavior">Boolean (Optional).</param>
        public RepositoryQueryResultArgs(DeletedMode DeletedResultsBehavior)
        {
            // The single-argument constructor defaults to Published and OrganicCurrentView. The
            // parameterless constructor leaves every field at 0, which is ExcludeDeleted and
            // Design and matches no RepositoryLocationfilter member.
            this._PublicationMode = RepositoryQueryResultArgs.PublicationMode.Published;
            this._DeletedMode = DeletedResultsBehavior;
            this._RepositoryLocationFilter = RepositoryLocationfilter.OrganicCurrentView;
        }
        #endregion
        /// <summary>
        /// The values are positional from 0, and the default ExcludeDeleted is 0.
        /// </summary>
        public enum DeletedMode
        {
            ExcludeDeleted,
            IncludeDeleted,
            GetDeletedOnly
        }
        public enum PublicationMode
        {
            /// <summary>
            /// Description texts can be shown as display names through the ComponentModel
            /// attribute.
            /// </summary>
            [Description("Design Mode")]
            Design,
            [Description("Test Mode")]
            Test,
            [Description("Published Metadata")]
            Published
        }
        public enum RepositoryLocationfilter
        {
            /// <summary>
            /// Numbering starts at 1, so a default-initialized field holding 0 names no location.
            /// </summary>
            OrganicCurrentView = 1,
            HistoricalMart = 2,
            ChangeHistory = 3,
            RealtimeLookup = 4
        }
    }
}
