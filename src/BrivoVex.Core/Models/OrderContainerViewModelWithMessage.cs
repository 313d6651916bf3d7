/*
 * Pairs an order container with a validity flag and message, an item description, line and pick
 * quantities, and a full-pallet flag.
 */
using JalreRo.Mobile.Api.Client;

namespace BrivoVex.Core.Models
{
    public class OrderContainerViewModelWithMessage
    {
        public OrderContainerViewModel Container { get; set; }
        public bool IsValid { get; set; }
        public string Message { get; set; }
        public string ItemDescription { get; set; }
        public long LineQuantity { get; set; }
        public long PickQuantity { get; set; }
        public bool IsFullPalletPick { get; set; }
        /// <summary>
        /// True gives "Full Pick" and false gives "Partial Pick".
        /// </summary>
        public string PickType => IsFullPalletPick ? "Full Pick" : "Partial Pick";
    }
}
