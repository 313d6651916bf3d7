/*
 * Holds an order item, an integer quantity for it and a confirmed flag.
 */
using JalreRo.Mobile.Api.Client;

namespace BrivoVex.Core.Models
{
    public class EditItemQuantityModel
    {
        public OrderItem Item { get; set; }
        public int Quantity { get; set; }
        public bool Confirmed { get; set; }
    }
}
