/*
 * Holds a container number, an optional id, a pallet-position count and a confirmed flag.
 */
namespace BrivoVex.Core.Models
{
    public class ContainerPalletPositionsModel
    {
        public string Container { get; set; }
        public long? ContainerId { get; set; }
        public int? PalletPositions { get; set; }
        public bool Confirmed { get; set; }
    }
}
