/*
 * Bundles a location id and type id with a referring page name, a flag allowing a "none" choice
 * and that choice's text.
 */
namespace BrivoVex.Core.Models
{
    public class SelectWarehouseAssociatedLocationModel
    {
        public long CompanyLocationId { get; set; }
        public int CompanyLocationTypeId { get; set; }
        public string ReferringPage { get; set; }
        public string NoneOptionText { get; set; }
        public bool AllowNoneOption { get; set; }
    }
}
