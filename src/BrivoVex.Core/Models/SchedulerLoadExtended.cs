/*
 * Copies selected fields of a scheduler load into a subclass. The subclass adds a scheduled date
 * converted to the location's time zone and two cross-reference ids, each looked up by data
 * source.
 */
using System;
using JalreRo.Mobile.Api.Client;

namespace BrivoVex.Core.Models
{
    public class SchedulerLoadExtended : SchedulerLoad
    {
        /// <summary>
        /// A null trailer number or carrier SCAC becomes an empty string; fields not listed here
        /// keep their defaults.
        /// </summary>
        public SchedulerLoadExtended(SchedulerLoad load)
        {
            OriginLocationName = load.OriginLocationName;
            OriginCity = load.OriginCity;
            OriginState = load.OriginState;
            BillOfLading = load.BillOfLading;
            TrailerNumber = load.TrailerNumber ?? "";
            ScheduledDate = load.ScheduledDate;
            JalreRoId = load.JalreRoId;
            CarrierScac = load.CarrierScac ?? "";
            LocationTimeZone = load.LocationTimeZone;
            XRefs = load.XRefs;
        }

        /// <summary>
        /// Converts ScheduledDate to the location's Windows time-zone id through
        /// Common.ToAnotherTimezone on every read.
        /// </summary>
        public DateTimeOffset? LocalScheduledDate => Common.ToAnotherTimezone(ScheduledDate, LocationTimeZone.WindowsTimeZoneId);

        /// <summary>
        /// Each read takes the first XRefs entry whose data source id matches; a missing list or no
        /// match yields an empty string.
        /// </summary>
        public string JalvaviaId => XRefs?.AsList().Find(x => x.DataSourceId == (int)DataSource.JalvaviaECCCProdLoadCreation)?.CrossReference ?? "";

        /// <summary>
        /// Same lookup as JalvaviaId, keyed on the carrier probill data source.
        /// </summary>
        public string Probill => XRefs?.AsList().Find(x => x.DataSourceId == (int)DataSource.CarrierMoveRequestProbill)?.CrossReference ?? "";
    }
}
