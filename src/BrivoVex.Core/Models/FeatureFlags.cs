/*
 * Groups boolean switches for optional behaviour, such as warehousing shipments, pallet positions
 * and receiving, and fixture-traffic processing; each defaults to false.
 */
namespace BrivoVex.Core.Models
{
    public class FeatureFlags
    {
        public bool JalvaviaFleetUsedAssetsIntegration { get; set; }
        public bool WarehousingShipments { get; set; }
        public bool WarehousingPalletPositions { get; set; }
        public bool IntegrateBoxLoadsWithFixtureTrafficBot { get; set; }
        public bool RunNewFixtureTrafficProcess { get; set; }
        public bool WarehousingReceiving { get; set; }
    }
}
