/*
 * Carries paging, search and sort requests. Constructors set page number and size and optionally
 * seed the search or sort sequences; the Add methods then extend those sequences one entry at a
 * time.
 */
using MoreLinq;
using System.Collections.Generic;

namespace ApiTools.Parameters
{
    public class PageOptions
    {
        public IEnumerable<OrderByOptions>? OrderByOptions { get; set; }
        public IEnumerable<SearchOptions>? SearchOptions { get; set; }
        public int ItemsPerPage { get; set; }
        public int PageNumber { get; set; }

        /// <summary>
        /// Defaults to the first page of 15 items.
        /// </summary>
        public PageOptions()
        {
            PageNumber = 1;
            ItemsPerPage = 15;
        }

        /// <summary>
        /// A search term shorter than three characters is dropped: "ab" leaves SearchOptions null,
        /// while "abc" yields one entry with SearchIn null. A bare null third argument is ambiguous
        /// among the three-parameter overloads and needs a cast.
        /// </summary>
        public PageOptions(int pageNumber, int itemsPerPage, string? search = null)
        {
            PageNumber = pageNumber;
            ItemsPerPage = itemsPerPage;
            if (!string.IsNullOrEmpty(search) && search.Length >= 3)
                SearchOptions = new List<SearchOptions>
                { 
                    new SearchOptions(search)
                };
        }

        /// <summary>
        /// Chains to the overload above with no search term, so only the given list ends up in
        /// SearchOptions.
        /// </summary>
        public PageOptions(int pageNumber, int itemsPerPage, IEnumerable<SearchOptions>? searchOptions)
            : this(pageNumber, itemsPerPage)
        {
            SearchOptions = searchOptions;
        }

        public PageOptions(int pageNumber, int itemsPerPage, IEnumerable<OrderByOptions>? orderByOptions)
            : this(pageNumber, itemsPerPage)
        {
            OrderByOptions = orderByOptions;
        }

        public PageOptions(int pageNumber, int itemsPerPage, IEnumerable<SearchOptions>? searchOptions, IEnumerable<OrderByOptions>? orderByOptions)
            : this(pageNumber, itemsPerPage)
        {
            SearchOptions = searchOptions;
            OrderByOptions = orderByOptions;
        }

        public void AddSearchOption(string searchIn, string searchFor)
        {
            // Append yields a new lazy sequence of the existing items followed by the new one, so
            // the existing collection is not modified and SearchOptions is no longer a List after
            // the first add.
            SearchOptions = (SearchOptions ?? new List<SearchOptions>()).Append(new SearchOptions(searchIn, searchFor));
        }

        public void AddSearchOption(SearchOptions searchOption)
        {
            SearchOptions = (SearchOptions ?? new List<SearchOptions>()).Append(searchOption);
        }

        public void AddOrderByOption(string orderBy, MoreLinq.OrderByDirection orderByDirection)
        {
            OrderByOptions = (OrderByOptions ?? new List<OrderByOptions>()).Append(new OrderByOptions(orderBy, orderByDirection));
        }

        public void AddOrderByOption(OrderByOptions orderByOption)
        {
            OrderByOptions = (OrderByOptions ?? new List<OrderByOptions>()).Append(orderByOption);
        }
    }
}
