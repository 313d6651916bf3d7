/*
 * Flattens a simplified load record into display values: the destination name, the order date as
 * MM/dd/yyyy, the carrier name, the id and an optional cross-reference load id.
 */
using System;
using JalreRo.Mobile.Api.Client;

namespace BrivoVex.Core.Models
{
    public class LoadModel
    {
        public long LoadId { get; set; }
        public string DestinationName { get; set; }
        public string OrderedDate { get; set; }
        public string JalreRoId { get; set; }
        public string JalvaviaLoadId { get; set; }
        public string Carrier { get; set; }

        public LoadModel(CompanyLoadWMSSimplified model)
        {
            DestinationName = model.Destination?.LocationName;
            JalreRoId = model.JalreRoId;
            // A null order date leaves OrderedDate null.
            OrderedDate = model.OrderDate?.DateTime.ToString("MM/dd/yyyy");
            Carrier = model.CarrierFleet?.Carrier.CarrierName;
            LoadId = model.Id.Value;

            if ((model.XRefs?.Count ?? 0) > 0)
            {
                // If several cross-references match the data source, the last one wins; with no
                // match, JalvaviaLoadId stays null.
                foreach (var xref in model.XRefs)
                {
                    if (xref.DataSource == DataSource.JalvaviaECCCProdLoadCreation)
                        JalvaviaLoadId = xref.CrossReference;
                }
            }
        }
    }
}
