/*
 * Models picking work in three levels: zones hold containers, containers hold orders, and each
 * order links back to its parent container. Containers build display labels and wrap a
 * caller-supplied action in a command. Orders work out whether they can still be picked and
 * whether to show an arrow.
 */
using System.Collections.Generic;
using JalreRo.Mobile.Api.Client;

namespace BrivoVex.Core.Models
{
    public class ZoneModel
    {
        public string Zone { get; set; }
        public IEnumerable<ContainerModel> Containers { get; set; }
        public bool IsComplete { get; set; }
    }

    public class ContainerModel
    {
        public string ContainerNumber { get; set; }
        public PickListOrderContainer Container { get; set; }
        public IEnumerable<OrderModel> Orders { get; set; }
        public bool IsComplete { get; set; }
        public string Zone { get; set; }
        public string Barcode { get; set; }
        public bool IsFullPalletPick { get; set; }

        /// <summary>
        /// For example, container number 12 with a full-pallet pick gives "12 (FULL)".
        /// </summary>
        public string ContainerLabel => ContainerNumber + $" ({(IsFullPalletPick ? "FULL" : "PARTIAL")})";
        /// <summary>
        /// A complete container shows only its barcode; otherwise the zone is prefixed, as in "A -
        /// 123".
        /// </summary>
        public string SlotLabel => IsComplete ? Barcode : Zone + " - " + Barcode;
        public System.Action<OrderModel> SelectOrderAction { get; set; }

        /// <summary>
        /// A new command is built on every read, wrapping whatever SelectOrderAction holds at that
        /// moment.
        /// </summary>
        public MvvmCross.Commands.IMvxCommand SelectOrderCommand =>
                    new MvvmCross.Commands.MvxCommand<OrderModel>(SelectOrderAction);
    }

    public class OrderModel
    {
        public ContainerModel ParentContainer { get; set; }
        public PickListItemOrder Order { get; set; }
        public PickListItem Item { get; set; }
        public long? DestinationLocationId { get; set; }
        public long? PickListId { get; set; }
        public int Index { get; set; }

        /// <summary>
        /// A null Order gives false because the lifted comparison with null is false; for example,
        /// 2 picked of 5 expected gives true unless the item is marked not found.
        /// </summary>
        public bool CanPick => Order?.QuantityPicked < Order?.QuantityExpected
                               && !(Order?.IsItemNotFound ?? false);
        public bool IsFirst => Index == 0;

        /// <summary>
        /// Full-pallet picks show an arrow only on the first order (Index 0), while other pickable
        /// orders always show one; when Order is null, CanPick is false, so the &amp;&amp; stops
        /// before Order is read.
        /// </summary>
        public bool ShowArrow => CanPick && (!Order.IsFullPalletPick.GetValueOrDefault() || IsFirst);
    }
}
