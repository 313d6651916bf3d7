namespace JalreRo.Mobile.Api.Client {
	using System.Linq;
	using System.Collections.Generic;
	using System.Net.Http;
	using System.Net.Http.Headers;
	using System;
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "10.4.3.0 (Newtonsoft.Json v11.0.0.0)")]
	public class OrderLineViewModel
	{
		/// <summary>
		/// Id of the order line
		/// </summary>
		[Newtonsoft.Json.JsonPropertyAttribute("id", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long? Id { get; set; }
		
		/// <summary>
		/// Id of a company load bucket to which this order will be added
		/// </summary>
		[Newtonsoft.Json.JsonPropertyAttribute("companyLoadId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long? CompanyLoadId { get; set; }
		
		/// <summary>
		/// Id of container associated with this item/line
		/// </summary>
		[Newtonsoft.Json.JsonPropertyAttribute("containerId", Required = Newtonsoft.Json.Required.Always)]
		public long ContainerId { get; set; }
		
		/// <summary>
		/// Serial number associated with initial asset receiving, optional depending on company setting
		/// </summary>
		[Newtonsoft.Json.JsonPropertyAttribute("serialNumber", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string SerialNumber { get; set; }
		
		/// <summary>
		/// Description associated with the item associated with this line
		/// </summary>
		[Newtonsoft.Json.JsonPropertyAttribute("description", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Description { get; set; }
		
		/// <summary>
		/// The quantity of the item/line requested.  Default to 1 for serialized items. Decimal for manifested items, which could provide SerialNumber or Line Description when applicable
		/// </summary>
		[Newtonsoft.Json.JsonPropertyAttribute("quantity", Required = Newtonsoft.Json.Required.Always)]
		public double Quantity { get; set; }
		
		/// <summary>
		/// Indicates if the order line is synced with WMS
		/// </summary>
		[Newtonsoft.Json.JsonPropertyAttribute("isWmsSynced", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool? IsWmsSynced { get; set; }
		
		/// <summary>
		/// Item configuration to apply for asset (see item data)
		/// </summary>
		[Newtonsoft.Json.JsonPropertyAttribute("orderItemConfigurationId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long? OrderItemConfigurationId { get; set; }
		
		/// <summary>
		/// Store number for the item/line
		/// </summary>
		[Newtonsoft.Json.JsonPropertyAttribute("storeNumber", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string StoreNumber { get; set; }
		
		/// <summary>
		/// Total fair market value for the item/line
		/// </summary>
		[Newtonsoft.Json.JsonPropertyAttribute("totalFairMarketValue", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public double? TotalFairMarketValue { get; set; }
		
		/// <summary>
		/// Unit of Measure used for the item/line
		/// </summary>
		[Newtonsoft.Json.JsonPropertyAttribute("unitOfMeasureId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		[Newtonsoft.Json.JsonConverter(typeof(SafeStringEnumConverter))]
		public UnitOfMeasure? UnitOfMeasureId { get; set; }
		
		/// <summary>
		/// Id of seeded pick list associated with this line
		/// </summary>
		[Newtonsoft.Json.JsonPropertyAttribute("pickListId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long? PickListId { get; set; }
		
		/// <summary>
		/// Intended (pick list or liquidator) destination for this line
		/// </summary>
		[Newtonsoft.Json.JsonPropertyAttribute("intendedDestinationId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long? IntendedDestinationId { get; set; }
		
		/// <summary>
		/// Id of seeded pick list item associated with this line
		/// </summary>
		[Newtonsoft.Json.JsonPropertyAttribute("pickListItemId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long? PickListItemId { get; set; }
		
		/// <summary>
		/// Id of company location associated with the seeded pick list associated with this line
		/// </summary>
		[Newtonsoft.Json.JsonPropertyAttribute("pickListDestinationId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long? PickListDestinationId { get; set; }
		
		/// <summary>
		/// DueDate for the pick list associated with this line
		/// </summary>
		[Newtonsoft.Json.JsonPropertyAttribute("pickListDueDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.DateTimeOffset? PickListDueDate { get; set; }
		
		/// <summary>
		/// CreateDate associated with this line
		/// </summary>
		[Newtonsoft.Json.JsonPropertyAttribute("createDate", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.DateTimeOffset? CreateDate { get; set; }
		
		/// <summary>
		/// PromiseDate determines whethere this line will be moved/processed if seeded, otherwise can be set for manually entered lines
		/// </summary>
		[Newtonsoft.Json.JsonPropertyAttribute("promiseDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.DateTimeOffset? PromiseDate { get; set; }
		
		/// <summary>
		/// May be set to a specific value that will be prepertied to this line's associated container's PO number
		/// </summary>
		[Newtonsoft.Json.JsonPropertyAttribute("purchaseOrder", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string PurchaseOrder { get; set; }
		
		/// <summary>
		/// CompanyLocation associated with this lines intended destination / Liquidator field
		/// </summary>
		[Newtonsoft.Json.JsonPropertyAttribute("intendedDestination", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public CompanyLocationWithAddress IntendedDestination { get; set; }
		
		/// <summary>
		/// PO Quantities
		/// </summary>
		[Newtonsoft.Json.JsonPropertyAttribute("poQuantities", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string PoQuantities { get; set; }
		
		/// <summary>
		/// Item associated with this line / promised item
		/// </summary>
		[Newtonsoft.Json.JsonPropertyAttribute("item", Required = Newtonsoft.Json.Required.Always)]
		[System.ComponentModel.DataAnnotations.Required]
		public OrderItemViewModel Item { get; set; } = new OrderItemViewModel();
		
		/// <summary>
		/// Received asset after receiving line as recorded ("promise item/line" may differ)
		/// </summary>
		[Newtonsoft.Json.JsonPropertyAttribute("asset", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public OrderLineAssetViewModel Asset { get; set; }
		
		public string ToJson() 
		{
			return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings());
		}
		
		public static OrderLineViewModel FromJson(string data) 
		{
			return Newtonsoft.Json.JsonConvert.DeserializeObject<OrderLineViewModel>(data, new Newtonsoft.Json.JsonSerializerSettings());
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "10.4.3.0 (Newtonsoft.Json v11.0.0.0)")]
	public class FileViewModel
	{
		/// <summary>
		/// IsNew indicates that a new file is being submitted - If no file present, a placeholder in the database with the ContentRelativePath will be added
		/// </summary>
		[Newtonsoft.Json.JsonPropertyAttribute("isNew", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool? IsNew { get; set; }
		
		/// <summary>
		/// Virtual path, omitted from response and archive export
		/// </summary>
		[Newtonsoft.Json.JsonPropertyAttribute("path", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Path { get; set; }
		
		/// <summary>
		/// File name with or without extension - If IsNew, the full name (with extension) is required
		/// </summary>
		[Newtonsoft.Json.JsonPropertyAttribute("name", Required = Newtonsoft.Json.Required.Always)]
		[System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
		public string Name { get; set; }
		
		/// <summary>
		/// Base64 encoded file, not assigned on responses - Provide Base64 encoded string to add a new file
		/// </summary>
		[Newtonsoft.Json.JsonPropertyAttribute("contents", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Contents { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("contentType", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string ContentType { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("fileExtension", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string FileExtension { get; set; }
		
		public string ToJson() 
		{
			return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings());
		}
		
		public static FileViewModel FromJson(string data) 
		{
			return Newtonsoft.Json.JsonConvert.DeserializeObject<FileViewModel>(data, new Newtonsoft.Json.JsonSerializerSettings());
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "10.4.3.0 (Newtonsoft.Json v11.0.0.0)")]
	public class OrderFileViewModel
	{
		/// <summary>
		/// Default
		/// </summary>
		[Newtonsoft.Json.JsonPropertyAttribute("isDefault", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool? IsDefault { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("id", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long? Id { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("containerId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long? ContainerId { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("container", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Container { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("file", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public FileViewModel File { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("cdnUrl", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string CdnUrl { get; set; }
		
		public string ToJson() 
		{
			return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings());
		}
		
		public static OrderFileViewModel FromJson(string data) 
		{
			return Newtonsoft.Json.JsonConvert.DeserializeObject<OrderFileViewModel>(data, new Newtonsoft.Json.JsonSerializerSettings());
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "10.4.3.0 (Newtonsoft.Json v11.0.0.0)")]
	public class ChangeTrackingUser
	{
		[Newtonsoft.Json.JsonPropertyAttribute("email", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		[System.ComponentModel.DataAnnotations.StringLength(150)]
		public string Email { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("externalUserId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		[System.ComponentModel.DataAnnotations.StringLength(100)]
		public string ExternalUserId { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("firstName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		[System.ComponentModel.DataAnnotations.StringLength(150)]
		public string FirstName { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("lastName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		[System.ComponentModel.DataAnnotations.StringLength(150)]
		public string LastName { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long? Id { get; set; }
		
		public string ToJson() 
		{
			return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings());
		}
		
		public static ChangeTrackingUser FromJson(string data) 
		{
			return Newtonsoft.Json.JsonConvert.DeserializeObject<ChangeTrackingUser>(data, new Newtonsoft.Json.JsonSerializerSettings());
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "10.4.3.0 (Newtonsoft.Json v11.0.0.0)")]
	public class OrderViewModel
	{
		[Newtonsoft.Json.JsonPropertyAttribute("id", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long? Id { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("containers", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Collections.Generic.ICollection<OrderContainerViewModel> Containers { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("orderDate", Required = Newtonsoft.Json.Required.Always)]
		[System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
		public System.DateTimeOffset OrderDate { get; set; }
		
		public string ToJson() 
		{
			return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings());
		}
		
		public static OrderViewModel FromJson(string data) 
		{
			return Newtonsoft.Json.JsonConvert.DeserializeObject<OrderViewModel>(data, new Newtonsoft.Json.JsonSerializerSettings());
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "10.4.3.0 (Newtonsoft.Json v11.0.0.0)")]
	public class OutboundShipmentContainerLine
	{
		[Newtonsoft.Json.JsonPropertyAttribute("outboundShipmentContainerId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long? OutboundShipmentContainerId { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("itemId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long? ItemId { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("lineId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long? LineId { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("assetId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long? AssetId { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("containerId", Required = Newtonsoft.Json.Required.Always)]
		public long ContainerId { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("container", Required = Newtonsoft.Json.Required.Always)]
		[System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
		public string Container { get; set; }
		
		/// <summary>
		/// Total fair market value for the sum of the total items and container
		/// </summary>
		[Newtonsoft.Json.JsonPropertyAttribute("totalFairMarketValue", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public double? TotalFairMarketValue { get; set; }
		
		/// <summary>
		/// Total Savings Value for the container if processed
		/// </summary>
		[Newtonsoft.Json.JsonPropertyAttribute("totalSavingsValue", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public double? TotalSavingsValue { get; set; }
		
		/// <summary>
		/// Total Pallet positions required for the sum of the total items and container based on MaxStackable value for a given item. Use these values to help in trailer/license plate planning.
		/// </summary>
		[Newtonsoft.Json.JsonPropertyAttribute("totalPalletPositions", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public double? TotalPalletPositions { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("companyLoadId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long? CompanyLoadId { get; set; }
		
		public string ToJson() 
		{
			return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings());
		}
		
		public static OutboundShipmentContainerLine FromJson(string data) 
		{
			return Newtonsoft.Json.JsonConvert.DeserializeObject<OutboundShipmentContainerLine>(data, new Newtonsoft.Json.JsonSerializerSettings());
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "10.4.3.0 (Newtonsoft.Json v11.0.0.0)")]
	public class OrderContainerStatusHistory
	{
		[Newtonsoft.Json.JsonPropertyAttribute("id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long? Id { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("orderContainerId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long? OrderContainerId { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("statusChangeTime", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.DateTimeOffset? StatusChangeTime { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("beforeStatusId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public int? BeforeStatusId { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("afterStatusId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public int? AfterStatusId { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("isLatest", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool? IsLatest { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("statusDwellTimeSeconds", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public double? StatusDwellTimeSeconds { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("statusDays", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public int? StatusDays { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("beforeStatus", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		[Newtonsoft.Json.JsonConverter(typeof(SafeStringEnumConverter))]
		public OrderContainerStatus? BeforeStatus { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("afterStatus", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		[Newtonsoft.Json.JsonConverter(typeof(SafeStringEnumConverter))]
		public OrderContainerStatus? AfterStatus { get; set; }
		
		public string ToJson() 
		{
			return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings());
		}
		
		public static OrderContainerStatusHistory FromJson(string data) 
		{
			return Newtonsoft.Json.JsonConvert.DeserializeObject<OrderContainerStatusHistory>(data, new Newtonsoft.Json.JsonSerializerSettings());
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "10.4.3.0 (Newtonsoft.Json v11.0.0.0)")]
	public class CompanyLocation
	{
		[Newtonsoft.Json.JsonPropertyAttribute("addressId", Required = Newtonsoft.Json.Required.Always)]
		public long AddressId { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("companyRegionId", Required = Newtonsoft.Json.Required.Always)]
		public long CompanyRegionId { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("externalLocationId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		[System.ComponentModel.DataAnnotations.StringLength(30)]
		public string ExternalLocationId { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("locationName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		[System.ComponentModel.DataAnnotations.StringLength(100)]
		public string LocationName { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("locationTypeId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public int? LocationTypeId { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long? Id { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("securityCompanyId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public int? SecurityCompanyId { get; set; }
		
		/// <summary>
		/// TimeZone from the time zone cached collection
		/// </summary>
		[Newtonsoft.Json.JsonPropertyAttribute("timeZoneId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long? TimeZoneId { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("isActive", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool? IsActive { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("operationStatusId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public int? OperationStatusId { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("ianaTimeZoneId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string IanaTimeZoneId { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("windowsTimeZoneId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string WindowsTimeZoneId { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("moduleLocationId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Guid? ModuleLocationId { get; set; }
		
		/// <summary>
		/// LocationSubType is used to define the type of location for a particular location.
		/// </summary>
		[Newtonsoft.Json.JsonPropertyAttribute("locationSubType", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		[System.ComponentModel.DataAnnotations.StringLength(100)]
		public string LocationSubType { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("operationStatus", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		[Newtonsoft.Json.JsonConverter(typeof(SafeStringEnumConverter))]
		public OperationStatus? OperationStatus { get; set; }
		
		public string ToJson() 
		{
			return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings());
		}
		
		public static CompanyLocation FromJson(string data) 
		{
			return Newtonsoft.Json.JsonConvert.DeserializeObject<CompanyLocation>(data, new Newtonsoft.Json.JsonSerializerSettings());
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "10.4.3.0 (Newtonsoft.Json v11.0.0.0)")]
	public class ShipmentProfile
	{
		[Newtonsoft.Json.JsonPropertyAttribute("id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long? Id { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("profileName", Required = Newtonsoft.Json.Required.Always)]
		[System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
		public string ProfileName { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("companyLocationId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long? CompanyLocationId { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("liquidatorId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long? LiquidatorId { get; set; }
		
		/// <summary>
		/// Indicates if this profile is active and returned in general listing and usage (default = true)
		/// </summary>
		[Newtonsoft.Json.JsonPropertyAttribute("isActive", Required = Newtonsoft.Json.Required.Always)]
		public bool IsActive { get; set; }
		
		/// <summary>
		/// Publish to public liquidation marketplace
		/// </summary>
		[Newtonsoft.Json.JsonPropertyAttribute("isPublishToPublicLiquidation", Required = Newtonsoft.Json.Required.Always)]
		public bool IsPublishToPublicLiquidation { get; set; }
		
		/// <summary>
		/// Asking/Minimum percentage of fair market value pricing (example 30.25)
		/// </summary>
		[Newtonsoft.Json.JsonPropertyAttribute("percentageOfFairMarketValue", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public double? PercentageOfFairMarketValue { get; set; }
		
		/// <summary>
		/// Supported disposition type ids
		/// </summary>
		[Newtonsoft.Json.JsonPropertyAttribute("dispositionTypeIds", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Collections.Generic.ICollection<int> DispositionTypeIds { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("dispositionTypes", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Collections.Generic.ICollection<DispositionType> DispositionTypes { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("location", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public CompanyLocation Location { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("liquidator", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public Liquidator Liquidator { get; set; }
		
		/// <summary>
		/// Send notification when a load request is required by profile's liquidator
		/// </summary>
		[Newtonsoft.Json.JsonPropertyAttribute("isLoadRequestRequired", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool? IsLoadRequestRequired { get; set; }
		
		/// <summary>
		/// Send notification when a load trailer is required by profile's liquidator
		/// </summary>
		[Newtonsoft.Json.JsonPropertyAttribute("isLoadTrailerRequired", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool? IsLoadTrailerRequired { get; set; }
		
		/// <summary>
		/// Auto-approve liquidation pricing for liquidators
		/// </summary>
		[Newtonsoft.Json.JsonPropertyAttribute("isAutoApprove", Required = Newtonsoft.Json.Required.Always)]
		public bool IsAutoApprove { get; set; }
		
		/// <summary>
		/// Maximum container fair market value (optional) - If Profile has no value set, 
		/// the default max value will apply. Assets exceeding the set maximum FMV 
		/// will supersede the profile's disposition settings.
		/// </summary>
		[Newtonsoft.Json.JsonPropertyAttribute("maxFairMarketValue", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public double? MaxFairMarketValue { get; set; }
		
		public string ToJson() 
		{
			return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings());
		}
		
		public static ShipmentProfile FromJson(string data) 
		{
			return Newtonsoft.Json.JsonConvert.DeserializeObject<ShipmentProfile>(data, new Newtonsoft.Json.JsonSerializerSettings());
		}
	}
}
