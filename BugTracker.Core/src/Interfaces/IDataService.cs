using System;
using System.Collections.Generic;
using BugTracker.Core.Infrastructure.Entities;

namespace BugTracker.Core.Infrastructure.Interfaces
{
	/// <summary>
	/// IDataService interface, which all Services inherit, this base interface provides 
	/// default services for common data functions like Paging, Sorting, and Page,Sorting and Filtering
	/// </summary>
	public interface IDataService<T>
		where T : BaseEntity
	{
		/// <summary>
		/// Returns the list of active items for the current entity.
		/// </summary>
		/// <returns>IList - generic list containing the entities</returns>
		IList<T> Load();

		/// <summary>
		/// Return all values, including items marked as InActive
		/// </summary>
		/// <returns>IList - generic list containing the entities</returns>
		IList<T> LoadIncludeInactive();

		/// <summary>
		/// Returns a page of items based upon the passed in pageIndex and pageSize.  
		/// </summary>
		/// <param name="pageIndex">The zero based index of the page to retrieve.</param>
		/// <param name="pageSize">The number of items to return in a page.</param>
		/// <param name="count">The total number of items that could be returned if there where no paging.</param>
		/// <returns>IList - generic list containing the entities</returns>
		/// <example>
		/// BlogPostService service = new BlogPostService();
		/// int total;
		/// IList<BlogPost> data = service.Page(0, 20, out total);
		/// 
		/// //List now contains a maximum of 20 blogposts,
		/// //total is set to the total count of blogPosts.
		/// </example>
		IList<T> Page(int pageIndex, int pageSize, out int count);

		/// <summary>
		/// Returns a page of items based upon the passed in pageIndex and pageSize, the items
		/// returned are sorted by the ascending or descendng sortColumn passed in.  
		/// </summary>
		/// <param name="pageIndex">The zero based index of the page to retrieve.</param>
		/// <param name="pageSize">The number of items to return in a page.</param>
		/// <param name="sortColumn">Column in data set to sort.</param>
		/// <param name="sortDirection">Direction to sort value passed in can be either asc or desc</param>
		/// <param name="count">The total number of items that could be returned if there where no paging.</param>
		/// <returns>IList - generic list containing the entities</returns>
		/// <example>
		/// BlogPostService service = new BlogPostService();
		/// int total;
		/// IList<BlogPost> data = service.PageSort(0, 20, "Id", "asc", out total);
		/// 
		/// //List now contains a maximum of 20 blogposts,
		/// //total is set to the total count of blogPosts.
		/// </example>
		IList<T> PageSort(int pageIndex, int pageSize, string sortColumn, string sortDirection, out int count);

		/// <summary>
		/// Returns a page of items based upon the passed in pageIndex and pageSize, the items
		/// returned are sorted by the ascending or descendng sortColumn passed in.
		/// Also only items meeting the where criteria will be returned
		/// </summary>
		/// <param name="pageIndex">The zero based index of the page to retrieve.</param>
		/// <param name="pageSize">The number of items to return in a page.</param>
		/// <param name="sortColumn">Column in data set to sort.</param>
		/// <param name="sortDirection">Direction to sort value passed in can be either asc or desc</param>
		/// <param name="whereColumn">Column to use in where clause</param>
		/// <param name="whereClause">Where clause to use.</param>
		/// <param name="count">The total number of items that could be returned if there where no paging.</param>
		/// <returns>IList - generic list containing the entities</returns>
		/// <example>
		/// BlogPostService service = new BlogPostService();
		/// int total;
		/// IList<BlogPost> data = service.PageSortWhere(0, 20, "Id", "asc", "StatusId", "1", out total);
		/// 
		/// //List now contains a maximum of 20 blogposts,
		/// //total is set to the total count of blogPosts.
		/// </example>
		IList<T> PageSortWhere(int pageIndex, int pageSize, string sortColumn, string sortDirection, string whereColumn, string whereClause, out int count);

		/// <summary>
		/// Returns an item based upon the passed in id.
		/// </summary>
		/// <param name="id">The id of the item it to retrieve.</param>
		/// <returns>Object cast as T</returns>
		/// <example>
		/// BlogPostService service = new BlogPostService();
		/// BlogPost blogPost = service.LoadById(2);
		/// 
		/// //blogPost contains the blog post object with an id of 2.
		/// </example>
		T LoadById(Int32 id);

		/// <summary>
		/// Returns an item based upon the passed in id
		/// </summary>
		/// <param name="guid">The Guid of the item to retrieve.</param>
		/// <returns>Object cast as T</returns>
		/// <example>
		/// BlogPostService service = new BlogPostService();
		/// BlogPost blogPost = service.LoadByGuid("1747552F-9043-47da-8F1F-0221F29FD33F");
		/// 
		/// //blogPost contains the blog post object with the guid equalling "1747552F-9043-47da-8F1F-0221F29FD33F".
		/// </example>
		T LoadByGuid(Guid guid);

		/// <summary>
		/// Returns a count of the active objects in the data source.
		/// </summary>		
		/// <returns>Integer with count of the number of objects in the data source</returns>
		int Count();

		/// <summary>
		/// Returns a count of all of the objects in the data source, including
		/// items marked as NotActive(In-ActiveFlag equal true).
		/// </summary>		
		/// <returns>Integer with count of the number of objects in the data source</returns>
		int CountIncludeInactive();

		/// <summary>
		/// Checks to see if an entity has changed since the last update
		/// </summary>
		bool HasChanged(int id);

		/// <summary>
		/// Checks to see if an entity has changed since the last update
		/// </summary>
		bool HasChanged(Guid guid);

		/// <summary>
		/// Marks an entity as inactive, so it no longer shows up in Active data routines.
		/// </summary>
		/// <param name="value">Object to mark as inactive</param>		
		void MakeInactive(T value);

		/// <summary>
		/// Saves an item in the persistant data mechanisim.
		/// </summary>
		/// <param name="value">The Business Object to Insert in the exteral data source</param>
		/// <example>
		/// BlogPostService service = new BlogPostService();
		/// BlogPost blogPost = new BlogPost();
		/// service.InsertObject(blogPost);
		/// </example>
		void InsertObject(T value);

		/// <summary>
		/// Updates an object in the persistent data mechanism.
		/// </summary>
		/// <param name="value">The Business Object to Update for an external data source</param>
		/// <example>
		/// BlogPostService service = new BlogPostService();
		/// BlogPost blogPost = service.LoadById(2);
		/// blogPost.BlogPostTitle = "Updated Blog Posting";
		/// service.UpdateObject(blogPost);
		/// </example>
		void UpdateObject(T value);

		/// <summary>
		/// Deletes and object from the persistent data mechanism.
		/// </summary>
		/// <param name="value">The Business Object to Delete</param>
		/// <example>
		/// BlogPostService service = new BlogPostService();
		/// BlogPost blogPost = service.LoadById(2);
		/// service.DeleteObject(blogPost);;
		/// </example>
		void DeleteObject(T value);

		/// <summary>
		/// Deletes and object from the persistent data mechanism.
		/// </summary>
		/// <param name="id">The id of the object you wish to delete</param>
		void DeleteObject(Int32 id);

		/// <summary>
		/// Deletes and object from the persistent data mechanism.
		/// </summary>
		/// <param name="guid">The guid of the object you wish to delete</param>
		void DeleteObject(Guid guid);

		/// <summary>
		/// Returns true IF that item is already saved in persistent store
		/// </summary>
		bool HasDuplicate(T value);
	}
}
