/*
 * Flattens an API company-location record, from either of two source types, into a plain object.
 * The object holds the id, name, type id and address parts, plus the time zone for one source type
 * only, and can tell whether the type id is the supplier type.
 */
using JalreRo.Mobile.Api.Client;
using TimeZone = JalreRo.Mobile.Api.Client.TimeZone;

namespace BrivoVex.Core.Models
{
    public class CompanyLocationDto
    {
        public long Id { get; set; }
        public string LocationName { get; set; }
        public int LocationTypeId { get; set; }
        public string StreetAddress { get; set; }
        public string State { get; set; }
        public string Zip { get; set; }
        public string City { get; set; }
        public TimeZone TimeZone { get; set; }

        public CompanyLocationDto()
        {
        }

        /// <summary>
        /// A null Id or LocationTypeId becomes 0, and each address field stays null when Address is
        /// missing.
        /// </summary>
        public CompanyLocationDto(CompanyLocationWithAddressAndHasVendorIntegrations entity)
        {
            Id = entity.Id.GetValueOrDefault();
            StreetAddress = entity?.Address?.StreetAddress;
            State = entity?.Address?.State;
            Zip = entity?.Address?.Zip;
            City = entity?.Address?.City;
            LocationName = entity.LocationName;
            LocationTypeId = entity.LocationTypeId.GetValueOrDefault();
            TimeZone = entity?.TimeZone;
        }

        /// <summary>
        /// TimeZone is not copied from this source type, so it stays null.
        /// </summary>
        public CompanyLocationDto(CompanyLocationWithAddress entity)
        {
            Id = entity.Id.GetValueOrDefault();
            StreetAddress = entity?.Address?.StreetAddress;
            State = entity?.Address?.State;
            Zip = entity?.Address?.Zip;
            City = entity?.Address?.City;
            LocationName = entity.LocationName;
            LocationTypeId = entity.LocationTypeId.GetValueOrDefault();
        }

        /// <summary>
        /// True when the stored integer equals the numeric value of CompanyLocationType.Supplier.
        /// </summary>
        public bool IsLocationTypeASupplier()
        {
            return LocationTypeId == (int) JalreRo.Mobile.Api.Client.CompanyLocationType.Supplier;
        }
    }
}
