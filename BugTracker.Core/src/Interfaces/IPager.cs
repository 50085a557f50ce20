namespace BugTracker.Core.Infrastructure.Interfaces
{
	/// <summary>
	/// Defines how an entity can be paged.
	/// </summary>
	public interface IPager
	{
		/// <summary>
		/// How many pages there will be
		/// </summary>
		int PageCount { get; }

		/// <summary>
		/// Returns the current page index
		/// </summary>
		int PageIndex { get; }

		/// <summary>
		/// Is there a next page
		/// </summary>
		bool HasNextPage { get; }

		/// <summary>
		/// Has there been a previous page
		/// </summary>
		bool HasPrevPage { get; }

	}
}
