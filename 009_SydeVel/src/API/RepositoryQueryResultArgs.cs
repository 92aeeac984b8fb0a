/*
 * Bundles three filter settings for repository queries: how deleted items are treated, which
 * publication stage is read and which repository location is queried, each settable through a
 * property or a constructor.
 */
using System.ComponentModel;

namespace SydeVel.API
{
	public class RepositoryQueryResultArgs
	{
		public enum DeletedMode
		{
			ExcludeDeleted,
			IncludeDeleted,
			GetDeletedOnly
		}

		public enum RepositoryLocationfilter
		{
			/// <summary>
			/// Numbering starts at 1, so the value 0, which the parameterless constructor leaves in
			/// place, matches no member.
			/// </summary>
			OrganicCurrentView = 1,
			HistoricalMart,
			ChangeHistory,
			RealtimeLookup
		}

		public enum PublicationMode
		{
			/// <summary>
			/// The Description attributes attach display text to each member, readable through
			/// reflection.
			/// </summary>
			[Description("Design Mode")]Design,
			[Description("Test Mode")]Test,
			[Description("Published Metadata")]Published
		}

		DeletedMode _DeletedMode;
		PublicationMode _PublicationMode;
		RepositoryLocationfilter _RepositoryLocationFilter;

		public DeletedMode DeletedResultsBehavior {get{return _DeletedMode;}set{_DeletedMode = value;}}
		public PublicationMode PublicationResultsBehavior {get{return _PublicationMode;}set{_PublicationMode = value;}}
		public RepositoryLocationfilter RepositoryLocation {get{return _RepositoryLocationFilter;}set{_RepositoryLocationFilter = value;}}

		public RepositoryQueryResultArgs(){}
		public RepositoryQueryResultArgs(DeletedMode DeletedResultsBehavior, PublicationMode PublicationResultsBehavior, RepositoryLocationfilter ReposLocationFilter)
		{
			_PublicationMode = PublicationResultsBehavior;
			_DeletedMode = DeletedResultsBehavior;
			_RepositoryLocationFilter = ReposLocationFilter;
		}
		/// <summary>
		/// Given only the deleted mode, this constructor sets the other two to Published and
		/// OrganicCurrentView.
		/// </summary>
		public RepositoryQueryResultArgs(DeletedMode DeletedResultsBehavior)
		{
			_PublicationMode = PublicationMode.Published;
			_DeletedMode = DeletedResultsBehavior;
			_RepositoryLocationFilter = RepositoryLocationfilter.OrganicCurrentView;
		}
	}
}
