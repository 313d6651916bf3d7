/*
 * Pairs an order line with a container name and the quantity currently recorded for it.
 */
using JalreRo.Mobile.Api.Client;

namespace BrivoVex.Core.Models
{
    public class ContainerItemQuantity
    {
        public OrderLineViewModel OrderLine { get; set; }
        public string Container { get; set; }
        public double CurrentQuantity { get; set; }
    }
}
