/*
 * Links an order container to its lines, each paired with a pick list, a pick-list item and a
 * formatted intended-destination address.
 */
using System.Collections.Generic;
using JalreRo.Mobile.Api.Client;

namespace BrivoVex.Core.Models
{
    public class OrderContainerViewModelWithPickLists
    {
        public OrderContainerViewModel Container { get; set; }
        public IEnumerable<OrderLineViewModelWithPickList> LinesWithPickLists { get; set; }
    }

    /// <summary>
    /// One entry of LinesWithPickLists, holding one line with its pick-list data.
    /// </summary>
    public class OrderLineViewModelWithPickList
    {
        public OrderLineViewModel Line { get; set; }
        public PickList PickList { get; set; }
        public PickListItem PickListLineItem { get; set; }
        public string IntendedDestinationFormattedAddress { get; set; }
    }
}
