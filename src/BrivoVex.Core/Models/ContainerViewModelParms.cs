/*
 * Bundles a container number with optional return details: the source location's id and name, a
 * return type and a pallet-position count.
 */
using JalreRo.Mobile.Api.Client;

namespace BrivoVex.Core.Models
{
    public class ContainerViewModelParms
    {
        public string ContainerNumber { get; set; }
        public long? ReturnedFromLocationId { get; set; }
        public string ReturnedFromLocationName { get; set; }
        public ReturnType? ReturnType { get; set; }
        public int? PalletPositions { get; set; }
    }
}
