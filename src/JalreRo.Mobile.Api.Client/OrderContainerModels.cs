namespace JalreRo.Mobile.Api.Client{
	using System = global::System;
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "10.4.3.0 (Newtonsoft.Json v11.0.0.0)")]
	public  class OrderContainerViewModel 
	{
		[Newtonsoft.Json.JsonPropertyAttribute("id", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long? Id { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("companyLocationId", Required = Newtonsoft.Json.Required.Always)]
		public long CompanyLocationId { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("orderId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long? OrderId { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("container", Required = Newtonsoft.Json.Required.Always)]
		[System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
		public string Container { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("weight", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public double? Weight { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("liquidatorId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long? LiquidatorId { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("length", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public double? Length { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("height", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public double? Height { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("width", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public double? Width { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("unitPrice", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public double? UnitPrice { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("dispositionTypeId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public int? DispositionTypeId { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("description", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Description { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("isWmsSynced", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool? IsWmsSynced { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("orderContainerStatus", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		[Newtonsoft.Json.JsonConverter(typeof(SafeStringEnumConverter))]
		public OrderContainerStatus? OrderContainerStatus { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("orderContainerStatusDescription", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string OrderContainerStatusDescription { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("statusDwellTime", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string StatusDwellTime { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("statusDwellTimeSeconds", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long? StatusDwellTimeSeconds { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("lines", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Collections.Generic.ICollection<OrderLineViewModel> Lines { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("files", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Collections.Generic.ICollection<OrderFileViewModel> Files { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("createDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.DateTimeOffset? CreateDate { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("dispositionType", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public DispositionType DispositionType { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("orderNumber", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string OrderNumber { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("lotter", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public ChangeTrackingUser Lotter { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("isDeleted", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool? IsDeleted { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("order", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public OrderViewModel Order { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("orderContainerStatusChangeReasonsId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public int? OrderContainerStatusChangeReasonsId { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("orderStatusChangeReasonDescription", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string OrderStatusChangeReasonDescription { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("outboundShipmentId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long? OutboundShipmentId { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("orderContainerType", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		[Newtonsoft.Json.JsonConverter(typeof(SafeStringEnumConverter))]
		public OrderContainerType? OrderContainerType { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("topLevelCategoryId", Required = Newtonsoft.Json.Required.Always)]
		public int TopLevelCategoryId { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("liquidator", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public Liquidator Liquidator { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("outboundShipmentContainer", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public OutboundShipmentContainer OutboundShipmentContainer { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("totalFairMarketValue", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public double? TotalFairMarketValue { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("xRefs", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Collections.Generic.ICollection<OrderContainerXRef> XRefs { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("isSentToLiquidator", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool? IsSentToLiquidator { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("palletPositions", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public double? PalletPositions { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("jalreRoId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string JalreRoId { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("trailerNumber", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string TrailerNumber { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("outboundShippingNumber", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string OutboundShippingNumber { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("shipmentProfileId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long? ShipmentProfileId { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("statusHistory", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Collections.Generic.ICollection<OrderContainerStatusHistory> StatusHistory { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("isLoaded", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool? IsLoaded { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("warehouseSlot", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public WarehouseSlot WarehouseSlot { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("warehouseSlotId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long? WarehouseSlotId { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("shipmentProfile", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public ShipmentProfile ShipmentProfile { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("lastAuditDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.DateTimeOffset? LastAuditDate { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("lastAuditUser", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public ChangeTrackingUser LastAuditUser { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("isAudited", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool? IsAudited { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("totalNumberOfLines", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public int? TotalNumberOfLines { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("shipmentContainerId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long? ShipmentContainerId { get; set; }
	
	    public string ToJson() 
	    {
	        return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings());
	    }
	    
	    public static OrderContainerViewModel FromJson(string data) 
	    {
	        return Newtonsoft.Json.JsonConvert.DeserializeObject<OrderContainerViewModel>(data, new Newtonsoft.Json.JsonSerializerSettings());
	    }
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "10.4.3.0 (Newtonsoft.Json v11.0.0.0)")]
	public  class OrderContainerViewModelPagedResponse 
	{
		[Newtonsoft.Json.JsonPropertyAttribute("data", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Collections.Generic.ICollection<OrderContainerViewModel> Data { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("recommended", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Collections.Generic.ICollection<OrderContainerViewModel> Recommended { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("page", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public int? Page { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("total", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long? Total { get; set; }
	
	    public string ToJson() 
	    {
	        return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings());
	    }
	    
	    public static OrderContainerViewModelPagedResponse FromJson(string data) 
	    {
	        return Newtonsoft.Json.JsonConvert.DeserializeObject<OrderContainerViewModelPagedResponse>(data, new Newtonsoft.Json.JsonSerializerSettings());
	    }
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "10.4.3.0 (Newtonsoft.Json v11.0.0.0)")]
	public  class Change 
	{
		[Newtonsoft.Json.JsonPropertyAttribute("id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long? Id { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("changeEventId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long? ChangeEventId { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("fieldGroupName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string FieldGroupName { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("fieldName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string FieldName { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("currentValue", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string CurrentValue { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("previousValue", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string PreviousValue { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("message", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Message { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("changeLevel", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		[Newtonsoft.Json.JsonConverter(typeof(SafeStringEnumConverter))]
		public ChangeLevel? ChangeLevel { get; set; }
	
	    public string ToJson() 
	    {
	        return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings());
	    }
	    
	    public static Change FromJson(string data) 
	    {
	        return Newtonsoft.Json.JsonConvert.DeserializeObject<Change>(data, new Newtonsoft.Json.JsonSerializerSettings());
	    }
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "10.4.3.0 (Newtonsoft.Json v11.0.0.0)")]
	public  class ChangeEventExtended 
	{
		[Newtonsoft.Json.JsonPropertyAttribute("changeEventTypeDescription", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string ChangeEventTypeDescription { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("dataSourceDescription", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string DataSourceDescription { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("itemIdentifier", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string ItemIdentifier { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("changes", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Collections.Generic.ICollection<Change> Changes { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("user", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public ChangeTrackingUser User { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long? Id { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("changeEventType", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		[Newtonsoft.Json.JsonConverter(typeof(SafeStringEnumConverter))]
		public ChangeEventType? ChangeEventType { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("dataSource", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		[Newtonsoft.Json.JsonConverter(typeof(SafeStringEnumConverter))]
		public DataSource? DataSource { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("timestamp", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.DateTimeOffset? Timestamp { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("message", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Message { get; set; }
		
		[Newtonsoft.Json.JsonPropertyAttribute("changeEventUserId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long? ChangeEventUserId { get; set; }
	
	    public string ToJson() 
	    {
	        return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings());
	    }
	    
	    public static ChangeEventExtended FromJson(string data) 
	    {
	        return Newtonsoft.Json.JsonConvert.DeserializeObject<ChangeEventExtended>(data, new Newtonsoft.Json.JsonSerializerSettings());
	    }
	}
}
