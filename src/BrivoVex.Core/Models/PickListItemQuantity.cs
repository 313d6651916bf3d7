/*
 * Ties a pick list, one of its items and an item order to a quantity being picked and a container
 * name.
 */
using JalreRo.Mobile.Api.Client;

namespace BrivoVex.Core.Models
{
    public class PickListItemQuantity
    {
        public PickList PickList { get; set; }
        public PickListItem Item { get; set; }
        public PickListItemOrder Order { get; set; }
        public int QuantityPicking { get; set; }
        public string Container { get; set; }
    }
}
