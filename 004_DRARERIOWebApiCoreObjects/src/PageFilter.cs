/*
 * Base for filter types, defaulting to the first page (index 0) with 20 items per page.
 */
namespace DRARERIO.WebApi.Core.Objects
{
    public abstract class PageFilter
    {
        public PageFilter()
        {
            this.PageIndex = 0;
            this.PageSize = 20;
        }

        public int PageIndex { get; set; }
        public int PageSize { get; set; }
    }
}
