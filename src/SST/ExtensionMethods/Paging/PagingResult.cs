using System.Collections.Generic;

namespace SST.ExtensionMethods.Paging
{
    /// <summary>
    /// One page of a list and the count of all rows that the request matches.
    /// </summary>
    public class PagingResult<T>
    {
        /// <summary>
        /// The rows of the requested page.
        /// </summary>
        public List<T> Items { get; set; }

        /// <summary>
        /// How many rows match the request over all pages.
        /// </summary>
        public int TotalCount { get; set; }
    }
}
