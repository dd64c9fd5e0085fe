namespace SST.ExtensionMethods.Paging
{
    /// <summary>
    /// Asks for one page of a list.
    /// </summary>
    public class PagingRequest
    {
        /// <summary>
        /// The page to return, counted from 1.
        /// </summary>
        public int PageNumber { get; set; }

        /// <summary>
        /// How many rows a page holds.
        /// </summary>
        public int PageSize { get; set; }

        /// <summary>
        /// A System.Linq.Dynamic.Core predicate over the rows' properties; empty or blank filters nothing.
        /// </summary>
        public string Filter { get; set; }
    }
}
