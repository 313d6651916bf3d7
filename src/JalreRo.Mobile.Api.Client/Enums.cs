#pragma warning disable 108 // Hides inherited member.
#pragma warning disable 109 // Member hides inherited member; missing new keyword.
#pragma warning disable 114 // Hides inherited member; missing override keyword.
#pragma warning disable 472 // Field is never assigned to and will always have its default value 'ToString()'.
#pragma warning disable 612 // Obsolete.
#pragma warning disable 649 // Field is never assigned to.
#pragma warning disable 1573 // Parameter 'connectionHandle' has no matching param tag in the XML comment for 'MyClass.MyClass(...)' (but other parameters do).
#pragma warning disable 1591 // Missing XML comment for publicly visible type or member 'Type_or_Member'.
#pragma warning disable 3016 // CLS compliance checking will not report any errors in generated code.
#pragma warning disable 8019 // Unnecessary usings directive.
#pragma warning disable 8614 // Nullability of type of parameter doesn't match overridden member.

#region Contents

namespace JalreRo.Mobile.Api.Client

{
	using System = global::System;

	#region Enums
	/// <summary>InboundEmailType enum.</summary>
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.4.3.0 (Newtonsoft.Json v11.0.0.0)")]
	public enum InboundEmailType
	{
		[System.Runtime.Serialization.EnumMember(Value = @"Unknown")]
		Unknown = 0,
		[System.Runtime.Serialization.EnumMember(Value = @"FullTruckLoad")]
		FullTruckLoad = 1,
		[System.Runtime.Serialization.EnumMember(Value = @"DirectSale")]
		DirectSale = 2,
		[System.Runtime.Serialization.EnumMember(Value = @"PickUpInfo")]
		PickUpInfo = 3,
		[System.Runtime.Serialization.EnumMember(Value = @"FixtureTraffic")]
		FixtureTraffic = 4,
		[System.Runtime.Serialization.EnumMember(Value = @"FileTemplate")]
		FileTemplate = 5,
		[System.Runtime.Serialization.EnumMember(Value = @"Carp")]
		Carp = 6,
		[System.Runtime.Serialization.EnumMember(Value = @"DeliveryTrg")]
		DeliveryTrg = 7,
		[System.Runtime.Serialization.EnumMember(Value = @"NewInboundFixtures")]
		NewInboundFixtures = 8,
		[System.Runtime.Serialization.EnumMember(Value = @"FixtureTrafficDeliveryUpdate")]
		FixtureTrafficDeliveryUpdate = 9,
		[System.Runtime.Serialization.EnumMember(Value = @"JalvaviaDecommissioned")]
		JalvaviaDecommissioned = 10,
		[System.Runtime.Serialization.EnumMember(Value = @"JalvaviaShoppingCarts")]
		JalvaviaShoppingCarts = 11,
		[System.Runtime.Serialization.EnumMember(Value = @"JalvaviaFixtureTrafficAutoImport")]
		JalvaviaFixtureTrafficAutoImport = 12,
		[System.Runtime.Serialization.EnumMember(Value = @"TorsatorFixtureTrafficAutoImport")]
		TorsatorFixtureTrafficAutoImport = 13,
	}

	/// <summary>IntegrationPartners enum.</summary>
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.4.3.0 (Newtonsoft.Json v11.0.0.0)")]
	public enum IntegrationPartners
	{
		[System.Runtime.Serialization.EnumMember(Value = @"Unknown")]
		Unknown = 0,
		[System.Runtime.Serialization.EnumMember(Value = @"JalvaviaFixtureTraffic")]
		JalvaviaFixtureTraffic = 1,
		[System.Runtime.Serialization.EnumMember(Value = @"Yusen")]
		Yusen = 2,
		[System.Runtime.Serialization.EnumMember(Value = @"JalvaviaFixtureTrafficAutoImport")]
		JalvaviaFixtureTrafficAutoImport = 3,
		[System.Runtime.Serialization.EnumMember(Value = @"FreightGenius")]
		FreightGenius = 4,
		[System.Runtime.Serialization.EnumMember(Value = @"CognizantRep")]
		CognizantRep = 5,
		[System.Runtime.Serialization.EnumMember(Value = @"TorsatorFixtureTrafficAutoImport")]
		TorsatorFixtureTrafficAutoImport = 6,
		[System.Runtime.Serialization.EnumMember(Value = @"TorsatorLTLAPIUpdate")]
		TorsatorLTLAPIUpdate = 7,
		[System.Runtime.Serialization.EnumMember(Value = @"Torsator")]
		Torsator = 8,
	}

	/// <summary>InventoryAdjustmentReason enum.</summary>
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.4.3.0 (Newtonsoft.Json v11.0.0.0)")]
	public enum InventoryAdjustmentReason
	{
		[System.Runtime.Serialization.EnumMember(Value = @"Unknown")]
		Unknown = 0,
		[System.Runtime.Serialization.EnumMember(Value = @"Received")]
		Received = 1,
		[System.Runtime.Serialization.EnumMember(Value = @"AssignedToPickList")]
		AssignedToPickList = 2,
		[System.Runtime.Serialization.EnumMember(Value = @"UnassignedFromPickList")]
		UnassignedFromPickList = 3,
		[System.Runtime.Serialization.EnumMember(Value = @"AssignedToDestination")]
		AssignedToDestination = 4,
		[System.Runtime.Serialization.EnumMember(Value = @"UnassignedFromDestination")]
		UnassignedFromDestination = 5,
		[System.Runtime.Serialization.EnumMember(Value = @"Adjusted")]
		Adjusted = 6,
		[System.Runtime.Serialization.EnumMember(Value = @"StatusChanged")]
		StatusChanged = 7,
		[System.Runtime.Serialization.EnumMember(Value = @"PickedFrom")]
		PickedFrom = 8,
		[System.Runtime.Serialization.EnumMember(Value = @"PickedTo")]
		PickedTo = 9,
		[System.Runtime.Serialization.EnumMember(Value = @"PickListReceived")]
		PickListReceived = 10,
		[System.Runtime.Serialization.EnumMember(Value = @"MovedToChaseList")]
		MovedToChaseList = 11,
		[System.Runtime.Serialization.EnumMember(Value = @"MovedFromChaseList")]
		MovedFromChaseList = 12,
		[System.Runtime.Serialization.EnumMember(Value = @"SlotChangedFrom")]
		SlotChangedFrom = 13,
		[System.Runtime.Serialization.EnumMember(Value = @"SlotChangedTo")]
		SlotChangedTo = 14,
		[System.Runtime.Serialization.EnumMember(Value = @"SlotBarcodeUpdatedFrom")]
		SlotBarcodeUpdatedFrom = 15,
		[System.Runtime.Serialization.EnumMember(Value = @"SlotBarcodeUpdatedTo")]
		SlotBarcodeUpdatedTo = 16,
		[System.Runtime.Serialization.EnumMember(Value = @"PurchaseOrderInformationUpdated")]
		PurchaseOrderInformationUpdated = 17,
	}

	/// <summary>MergeAction enum.</summary>
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.4.3.0 (Newtonsoft.Json v11.0.0.0)")]
	public enum MergeAction
	{
		[System.Runtime.Serialization.EnumMember(Value = @"Unknown")]
		Unknown = 0,
		[System.Runtime.Serialization.EnumMember(Value = @"Insert")]
		Insert = 1,
		[System.Runtime.Serialization.EnumMember(Value = @"Update")]
		Update = 2,
		[System.Runtime.Serialization.EnumMember(Value = @"Delete")]
		Delete = 3,
	}

	/// <summary>OperationStatus enum.</summary>
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.4.3.0 (Newtonsoft.Json v11.0.0.0)")]
	public enum OperationStatus
	{
		[System.Runtime.Serialization.EnumMember(Value = @"Unknown")]
		Unknown = 0,
		[System.Runtime.Serialization.EnumMember(Value = @"Open")]
		Open = 1,
		[System.Runtime.Serialization.EnumMember(Value = @"Closing")]
		Closing = 2,
		[System.Runtime.Serialization.EnumMember(Value = @"Closed")]
		Closed = 3,
	}

	/// <summary>OrderContainerStatus enum.</summary>
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.4.3.0 (Newtonsoft.Json v11.0.0.0)")]
	public enum OrderContainerStatus
	{
		[System.Runtime.Serialization.EnumMember(Value = @"Unknown")]
		Unknown = 0,
		[System.Runtime.Serialization.EnumMember(Value = @"New")]
		New = 1,
		[System.Runtime.Serialization.EnumMember(Value = @"Lotted")]
		Lotted = 2,
		[System.Runtime.Serialization.EnumMember(Value = @"ForSale")]
		ForSale = 3,
		[System.Runtime.Serialization.EnumMember(Value = @"Sold")]
		Sold = 4,
		[System.Runtime.Serialization.EnumMember(Value = @"Shipped")]
		Shipped = 5,
		[System.Runtime.Serialization.EnumMember(Value = @"Removed")]
		Removed = 6,
		[System.Runtime.Serialization.EnumMember(Value = @"NeedsAuctionApproval")]
		NeedsAuctionApproval = 7,
		[System.Runtime.Serialization.EnumMember(Value = @"AuctionApproved")]
		AuctionApproved = 8,
		[System.Runtime.Serialization.EnumMember(Value = @"Open")]
		Open = 9,
		[System.Runtime.Serialization.EnumMember(Value = @"Loaded")]
		Loaded = 10,
		[System.Runtime.Serialization.EnumMember(Value = @"Released")]
		Released = 11,
		[System.Runtime.Serialization.EnumMember(Value = @"TrailerShipped")]
		TrailerShipped = 12,
		[System.Runtime.Serialization.EnumMember(Value = @"Approved")]
		Approved = 13,
		[System.Runtime.Serialization.EnumMember(Value = @"DirectSaleNew")]
		DirectSaleNew = 14,
		[System.Runtime.Serialization.EnumMember(Value = @"DirectSaleSold")]
		DirectSaleSold = 15,
		[System.Runtime.Serialization.EnumMember(Value = @"Unidentified")]
		Unidentified = 16,
		[System.Runtime.Serialization.EnumMember(Value = @"Consolidated")]
		Consolidated = 17,
		[System.Runtime.Serialization.EnumMember(Value = @"WmsReceived")]
		WmsReceived = 18,
		[System.Runtime.Serialization.EnumMember(Value = @"WmsPutaway")]
		WmsPutaway = 19,
		[System.Runtime.Serialization.EnumMember(Value = @"WmsPicked")]
		WmsPicked = 20,
		[System.Runtime.Serialization.EnumMember(Value = @"WmsStaged")]
		WmsStaged = 21,
		[System.Runtime.Serialization.EnumMember(Value = @"WmsLoaded")]
		WmsLoaded = 22,
		[System.Runtime.Serialization.EnumMember(Value = @"WmsShipped")]
		WmsShipped = 23,
		[System.Runtime.Serialization.EnumMember(Value = @"WmsRemoved")]
		WmsRemoved = 24,
		[System.Runtime.Serialization.EnumMember(Value = @"WmsReplenishment")]
		WmsReplenishment = 25,
		[System.Runtime.Serialization.EnumMember(Value = @"WmsShipmentOpen")]
		WmsShipmentOpen = 26,
		[System.Runtime.Serialization.EnumMember(Value = @"WmsShipmentLoaded")]
		WmsShipmentLoaded = 27,
		[System.Runtime.Serialization.EnumMember(Value = @"WmsShipmentShipped")]
		WmsShipmentShipped = 28,
		[System.Runtime.Serialization.EnumMember(Value = @"DirectToDoor")]
		DirectToDoor = 29,
	}

	/// <summary>OrderContainerType enum.</summary>
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.4.3.0 (Newtonsoft.Json v11.0.0.0)")]
	public enum OrderContainerType
	{
		[System.Runtime.Serialization.EnumMember(Value = @"Container")]
		Container = 0,
		[System.Runtime.Serialization.EnumMember(Value = @"Trailer")]
		Trailer = 1,
		[System.Runtime.Serialization.EnumMember(Value = @"DirectSale")]
		DirectSale = 2,
		[System.Runtime.Serialization.EnumMember(Value = @"Wms")]
		Wms = 3,
		[System.Runtime.Serialization.EnumMember(Value = @"WmsShipment")]
		WmsShipment = 4,
		[System.Runtime.Serialization.EnumMember(Value = @"Placeholder")]
		Placeholder = 5,
	}

	/// <summary>OrderLineAssetType enum.</summary>
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.4.3.0 (Newtonsoft.Json v11.0.0.0)")]
	public enum OrderLineAssetType
	{
		[System.Runtime.Serialization.EnumMember(Value = @"Unknown")]
		Unknown = 0,
		[System.Runtime.Serialization.EnumMember(Value = @"ReturnToVendor")]
		ReturnToVendor = 1,
		[System.Runtime.Serialization.EnumMember(Value = @"DirectSale")]
		DirectSale = 2,
		[System.Runtime.Serialization.EnumMember(Value = @"STAR")]
		STAR = 3,
		[System.Runtime.Serialization.EnumMember(Value = @"Sustainability")]
		Sustainability = 4,
		[System.Runtime.Serialization.EnumMember(Value = @"OutboundShipmentContainer")]
		OutboundShipmentContainer = 5,
	}

	/// <summary>Permissions enum.</summary>
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.4.3.0 (Newtonsoft.Json v11.0.0.0)")]
	public enum Permissions
	{
		[System.Runtime.Serialization.EnumMember(Value = @"IsOrganizationUserOrAdministrator")]
		IsOrganizationUserOrAdministrator = 0,
		[System.Runtime.Serialization.EnumMember(Value = @"IsVendorUserOrAdministrator")]
		IsVendorUserOrAdministrator = 1,
		[System.Runtime.Serialization.EnumMember(Value = @"IsNotOneTimeUser")]
		IsNotOneTimeUser = 2,
		[System.Runtime.Serialization.EnumMember(Value = @"CanManageLoadCategories")]
		CanManageLoadCategories = 3,
		[System.Runtime.Serialization.EnumMember(Value = @"CanManageLocationAddresses")]
		CanManageLocationAddresses = 4,
		[System.Runtime.Serialization.EnumMember(Value = @"CanManageCarriers")]
		CanManageCarriers = 5,
		[System.Runtime.Serialization.EnumMember(Value = @"CanManageLanes")]
		CanManageLanes = 6,
		[System.Runtime.Serialization.EnumMember(Value = @"CanSendOneTimeRequests")]
		CanSendOneTimeRequests = 7,
		[System.Runtime.Serialization.EnumMember(Value = @"CanRequestNewLoads")]
		CanRequestNewLoads = 8,
		[System.Runtime.Serialization.EnumMember(Value = @"CanWorkRequestQueue")]
		CanWorkRequestQueue = 9,
		[System.Runtime.Serialization.EnumMember(Value = @"IsAdministrator")]
		IsAdministrator = 10,
		[System.Runtime.Serialization.EnumMember(Value = @"CanImpersonateUsers")]
		CanImpersonateUsers = 11,
		[System.Runtime.Serialization.EnumMember(Value = @"IsImpersonating")]
		IsImpersonating = 12,
		[System.Runtime.Serialization.EnumMember(Value = @"CompanyHasRequests")]
		CompanyHasRequests = 13,
		[System.Runtime.Serialization.EnumMember(Value = @"CompanyHasProjects")]
		CompanyHasProjects = 14,
		[System.Runtime.Serialization.EnumMember(Value = @"CanViewSchedules")]
		CanViewSchedules = 15,
		[System.Runtime.Serialization.EnumMember(Value = @"CanEditSchedules")]
		CanEditSchedules = 16,
		[System.Runtime.Serialization.EnumMember(Value = @"CanAssignLoadRequestOwner")]
		CanAssignLoadRequestOwner = 17,
		[System.Runtime.Serialization.EnumMember(Value = @"ManagementMenuVisible")]
		ManagementMenuVisible = 18,
		[System.Runtime.Serialization.EnumMember(Value = @"SchedulingMenuVisible")]
		SchedulingMenuVisible = 19,
		[System.Runtime.Serialization.EnumMember(Value = @"CanEditLocationAdvanced")]
		CanEditLocationAdvanced = 20,
		[System.Runtime.Serialization.EnumMember(Value = @"IsOwnerOrAdministrator")]
		IsOwnerOrAdministrator = 21,
		[System.Runtime.Serialization.EnumMember(Value = @"CanAssignProjectToLoads")]
		CanAssignProjectToLoads = 22,
		[System.Runtime.Serialization.EnumMember(Value = @"CanRequestAppointmentTime")]
		CanRequestAppointmentTime = 23,
		[System.Runtime.Serialization.EnumMember(Value = @"CanManageProjects")]
		CanManageProjects = 24,
		[System.Runtime.Serialization.EnumMember(Value = @"CanLotLoads")]
		CanLotLoads = 25,
		[System.Runtime.Serialization.EnumMember(Value = @"CanFinalizeLots")]
		CanFinalizeLots = 26,
		[System.Runtime.Serialization.EnumMember(Value = @"CompanyHasLotting")]
		CompanyHasLotting = 27,
		[System.Runtime.Serialization.EnumMember(Value = @"CanSyncWmsOrderItems")]
		CanSyncWmsOrderItems = 28,
		[System.Runtime.Serialization.EnumMember(Value = @"CanSetLocationOperationStatus")]
		CanSetLocationOperationStatus = 29,
		[System.Runtime.Serialization.EnumMember(Value = @"CanChangePasswords")]
		CanChangePasswords = 30,
		[System.Runtime.Serialization.EnumMember(Value = @"CanUseContainerLookup")]
		CanUseContainerLookup = 31,
		[System.Runtime.Serialization.EnumMember(Value = @"CanViewInventoryReporting")]
		CanViewInventoryReporting = 32,
		[System.Runtime.Serialization.EnumMember(Value = @"CanViewPalletCountReport")]
		CanViewPalletCountReport = 33,
		[System.Runtime.Serialization.EnumMember(Value = @"CanManageLoadOwners")]
		CanManageLoadOwners = 34,
		[System.Runtime.Serialization.EnumMember(Value = @"CanManageOrderItems")]
		CanManageOrderItems = 35,
		[System.Runtime.Serialization.EnumMember(Value = @"CanApproveItems")]
		CanApproveItems = 36,
		[System.Runtime.Serialization.EnumMember(Value = @"CanManageUsers")]
		CanManageUsers = 37,
		[System.Runtime.Serialization.EnumMember(Value = @"CanApproveContainersForAuction")]
		CanApproveContainersForAuction = 38,
		[System.Runtime.Serialization.EnumMember(Value = @"CanSeeFairMarketValue")]
		CanSeeFairMarketValue = 39,
		[System.Runtime.Serialization.EnumMember(Value = @"CanReleaseOutboundShipments")]
		CanReleaseOutboundShipments = 40,
		[System.Runtime.Serialization.EnumMember(Value = @"CanEditContainerAdminData")]
		CanEditContainerAdminData = 41,
		[System.Runtime.Serialization.EnumMember(Value = @"CanManageContainerSoldValues")]
		CanManageContainerSoldValues = 42,
		[System.Runtime.Serialization.EnumMember(Value = @"CanManageTrainingVideos")]
		CanManageTrainingVideos = 43,
		[System.Runtime.Serialization.EnumMember(Value = @"CanResendLoadNotifications")]
		CanResendLoadNotifications = 44,
		[System.Runtime.Serialization.EnumMember(Value = @"CanAddPalletInspections")]
		CanAddPalletInspections = 45,
		[System.Runtime.Serialization.EnumMember(Value = @"CanViewPalletInspections")]
		CanViewPalletInspections = 46,
		[System.Runtime.Serialization.EnumMember(Value = @"CanAssignProjects")]
		CanAssignProjects = 47,
		[System.Runtime.Serialization.EnumMember(Value = @"CanAddTrailerInspections")]
		CanAddTrailerInspections = 48,
		[System.Runtime.Serialization.EnumMember(Value = @"CanViewTrailerInspections")]
		CanViewTrailerInspections = 49,
		[System.Runtime.Serialization.EnumMember(Value = @"CanManageDispositionTypes")]
		CanManageDispositionTypes = 50,
		[System.Runtime.Serialization.EnumMember(Value = @"CanViewEmbeddedReporting")]
		CanViewEmbeddedReporting = 51,
		[System.Runtime.Serialization.EnumMember(Value = @"CanManageShipmentProfiles")]
		CanManageShipmentProfiles = 52,
		[System.Runtime.Serialization.EnumMember(Value = @"CanManagePaymentReceivedDate")]
		CanManagePaymentReceivedDate = 53,
		[System.Runtime.Serialization.EnumMember(Value = @"Warehousing")]
		Warehousing = 54,
		[System.Runtime.Serialization.EnumMember(Value = @"WarehouseZones")]
		WarehouseZones = 55,
		[System.Runtime.Serialization.EnumMember(Value = @"CanUseSupplierLoadRequestApi")]
		CanUseSupplierLoadRequestApi = 56,
		[System.Runtime.Serialization.EnumMember(Value = @"CanUpdateJalvaviaFixtureTrafficLoads")]
		CanUpdateJalvaviaFixtureTrafficLoads = 57,
		[System.Runtime.Serialization.EnumMember(Value = @"CanUseSupplierLoadImport")]
		CanUseSupplierLoadImport = 58,
		[System.Runtime.Serialization.EnumMember(Value = @"CanUseGamification")]
		CanUseGamification = 59,
		[System.Runtime.Serialization.EnumMember(Value = @"CanUpdateShipmentsGamificationFlag")]
		CanUpdateShipmentsGamificationFlag = 60,
		[System.Runtime.Serialization.EnumMember(Value = @"CanCancelLoadsAfterApproval")]
		CanCancelLoadsAfterApproval = 61,
		[System.Runtime.Serialization.EnumMember(Value = @"CanUseWarehousingIntegrationApi")]
		CanUseWarehousingIntegrationApi = 62,
		[System.Runtime.Serialization.EnumMember(Value = @"CanManagePickListStatuses")]
		CanManagePickListStatuses = 63,
		[System.Runtime.Serialization.EnumMember(Value = @"CanUsePalletInspectionApi")]
		CanUsePalletInspectionApi = 64,
		[System.Runtime.Serialization.EnumMember(Value = @"CanUseShipmentIntegrationApi")]
		CanUseShipmentIntegrationApi = 65,
		[System.Runtime.Serialization.EnumMember(Value = @"CanManuallyProgressShipped")]
		CanManuallyProgressShipped = 66,
		[System.Runtime.Serialization.EnumMember(Value = @"CanAdjustInventory")]
		CanAdjustInventory = 67,
		[System.Runtime.Serialization.EnumMember(Value = @"CanRerunMatchingAlgorithm")]
		CanRerunMatchingAlgorithm = 68,
		[System.Runtime.Serialization.EnumMember(Value = @"CustomForms")]
		CustomForms = 69,
		[System.Runtime.Serialization.EnumMember(Value = @"CustomFormsAdministration")]
		CustomFormsAdministration = 70,
		[System.Runtime.Serialization.EnumMember(Value = @"CustomFormsReporting")]
		CustomFormsReporting = 71,
		[System.Runtime.Serialization.EnumMember(Value = @"CanModifyPickList")]
		CanModifyPickList = 72,
		[System.Runtime.Serialization.EnumMember(Value = @"FullLoadRequestOptions")]
		FullLoadRequestOptions = 73,
		[System.Runtime.Serialization.EnumMember(Value = @"CanConfirmAudit")]
		CanConfirmAudit = 74,
		[System.Runtime.Serialization.EnumMember(Value = @"CanUseAtlasLoadingIntegrationApi")]
		CanUseAtlasLoadingIntegrationApi = 75,
	}

	/// <summary>PickListStatus enum.</summary>
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.4.3.0 (Newtonsoft.Json v11.0.0.0)")]
	public enum PickListStatus
	{
		[System.Runtime.Serialization.EnumMember(Value = @"Unknown")]
		Unknown = 0,
		[System.Runtime.Serialization.EnumMember(Value = @"New")]
		New = 1,
		[System.Runtime.Serialization.EnumMember(Value = @"InProgress")]
		InProgress = 2,
		[System.Runtime.Serialization.EnumMember(Value = @"Completed")]
		Completed = 3,
		[System.Runtime.Serialization.EnumMember(Value = @"CompletedShort")]
		CompletedShort = 4,
		[System.Runtime.Serialization.EnumMember(Value = @"Cancelled")]
		Cancelled = 5,
		[System.Runtime.Serialization.EnumMember(Value = @"AutoClosedShort")]
		AutoClosedShort = 6,
		[System.Runtime.Serialization.EnumMember(Value = @"CompletedBehindSchedule")]
		CompletedBehindSchedule = 7,
	}

	/// <summary>ReceivedShipmentStatus enum.</summary>
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.4.3.0 (Newtonsoft.Json v11.0.0.0)")]
	public enum ReceivedShipmentStatus
	{
		[System.Runtime.Serialization.EnumMember(Value = @"Unknown")]
		Unknown = 0,
		[System.Runtime.Serialization.EnumMember(Value = @"Open")]
		Open = 1,
		[System.Runtime.Serialization.EnumMember(Value = @"InProgress")]
		InProgress = 2,
		[System.Runtime.Serialization.EnumMember(Value = @"Completed")]
		Completed = 3,
	}

	/// <summary>SchedulingInterval enum.</summary>
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.4.3.0 (Newtonsoft.Json v11.0.0.0)")]
	public enum SchedulingInterval
	{
		[System.Runtime.Serialization.EnumMember(Value = @"Unknown")]
		Unknown = 0,
		[System.Runtime.Serialization.EnumMember(Value = @"Hour")]
		Hour = 1,
		[System.Runtime.Serialization.EnumMember(Value = @"FifteenMinutes")]
		FifteenMinutes = 2,
		[System.Runtime.Serialization.EnumMember(Value = @"ThirtyMinutes")]
		ThirtyMinutes = 3,
	}

	/// <summary>UserGroupType enum.</summary>
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.4.3.0 (Newtonsoft.Json v11.0.0.0)")]
	public enum UserGroupType
	{
		[System.Runtime.Serialization.EnumMember(Value = @"Unknown")]
		Unknown = 0,
		[System.Runtime.Serialization.EnumMember(Value = @"Administrator")]
		Administrator = 1,
		[System.Runtime.Serialization.EnumMember(Value = @"Company")]
		Company = 2,
		[System.Runtime.Serialization.EnumMember(Value = @"Carrier")]
		Carrier = 3,
		[System.Runtime.Serialization.EnumMember(Value = @"Vendor")]
		Vendor = 4,
		[System.Runtime.Serialization.EnumMember(Value = @"OneTimeRequest")]
		OneTimeRequest = 5,
		[System.Runtime.Serialization.EnumMember(Value = @"Owner")]
		Owner = 6,
		[System.Runtime.Serialization.EnumMember(Value = @"Liquidator")]
		Liquidator = 7,
	}

	/// <summary>WarehousingPickListImportRecordStatus enum.</summary>
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.4.3.0 (Newtonsoft.Json v11.0.0.0)")]
	public enum WarehousingPickListImportRecordStatus
	{
		[System.Runtime.Serialization.EnumMember(Value = @"InProgress")]
		InProgress = 0,
		[System.Runtime.Serialization.EnumMember(Value = @"Success")]
		Success = 1,
		[System.Runtime.Serialization.EnumMember(Value = @"Fail")]
		Fail = 2,
		[System.Runtime.Serialization.EnumMember(Value = @"Unknown")]
		Unknown = 3,
	}

	/// <summary>WarehousingReceivingInventoryImportRecordStatus enum.</summary>
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.4.3.0 (Newtonsoft.Json v11.0.0.0)")]
	public enum WarehousingReceivingInventoryImportRecordStatus
	{
		[System.Runtime.Serialization.EnumMember(Value = @"Unknown")]
		Unknown = 0,
		[System.Runtime.Serialization.EnumMember(Value = @"InProgress")]
		InProgress = 1,
		[System.Runtime.Serialization.EnumMember(Value = @"Success")]
		Success = 2,
		[System.Runtime.Serialization.EnumMember(Value = @"Fail")]
		Fail = 3,
	}

	/// <summary>WmsOrderStatus enum.</summary>
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.4.3.0 (Newtonsoft.Json v11.0.0.0)")]
	public enum WmsOrderStatus
	{
		[System.Runtime.Serialization.EnumMember(Value = @"Unknown")]
		Unknown = 0,
		[System.Runtime.Serialization.EnumMember(Value = @"New")]
		New = 1,
		[System.Runtime.Serialization.EnumMember(Value = @"InProgress")]
		InProgress = 2,
		[System.Runtime.Serialization.EnumMember(Value = @"Finalized")]
		Finalized = 3,
	}

	/// <summary>DataSource enum.</summary>
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.4.3.0 (Newtonsoft.Json v11.0.0.0)")]
	public enum DataSource
	{
		[System.Runtime.Serialization.EnumMember(Value = @"JalvaviaECCCProdLoadCreation")]
		JalvaviaECCCProdLoadCreation = 1,
		[System.Runtime.Serialization.EnumMember(Value = @"CarrierMoveRequestProbill")]
		CarrierMoveRequestProbill = 2,
	}

	/// <summary>CompanyLocationType enum.</summary>
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.4.3.0 (Newtonsoft.Json v11.0.0.0)")]
	public enum CompanyLocationType
	{
		[System.Runtime.Serialization.EnumMember(Value = @"Warehouse")]
		Warehouse = 1,
		[System.Runtime.Serialization.EnumMember(Value = @"Store")]
		Store = 2,
		[System.Runtime.Serialization.EnumMember(Value = @"Supplier")]
		Supplier = 3,
		[System.Runtime.Serialization.EnumMember(Value = @"OffsiteWarehouse")]
		OffsiteWarehouse = 4,
	}

	/// <summary>ReturnType enum.</summary>
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.4.3.0 (Newtonsoft.Json v11.0.0.0)")]
	public enum ReturnType
	{
		[System.Runtime.Serialization.EnumMember(Value = @"NONE")]
		NONE = 0,
		[System.Runtime.Serialization.EnumMember(Value = @"DAMAGED")]
		DAMAGED = 1,
		[System.Runtime.Serialization.EnumMember(Value = @"GOODCONDITION")]
		GOODCONDITION = 2,
	}

	/// <summary>PickType enum.</summary>
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.4.3.0 (Newtonsoft.Json v11.0.0.0)")]
	public enum PickType
	{
	}

	/// <summary>OrderContainerRequestFilterDateType enum.</summary>
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.4.3.0 (Newtonsoft.Json v11.0.0.0)")]
	public enum OrderContainerRequestFilterDateType
	{
	}

	/// <summary>ShipmentCenterFilterType enum.</summary>
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.4.3.0 (Newtonsoft.Json v11.0.0.0)")]
	public enum ShipmentCenterFilterType
	{
	}

	/// <summary>ChaseListItemStatus enum.</summary>
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.4.3.0 (Newtonsoft.Json v11.0.0.0)")]
	public enum ChaseListItemStatus
	{
	}

	/// <summary>ChaseListSortType enum.</summary>
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.4.3.0 (Newtonsoft.Json v11.0.0.0)")]
	public enum ChaseListSortType
	{
	}

	/// <summary>ChangeLevel enum.</summary>
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.4.3.0 (Newtonsoft.Json v11.0.0.0)")]
	public enum ChangeLevel
	{
	}

	/// <summary>ChangeEventType enum.</summary>
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.4.3.0 (Newtonsoft.Json v11.0.0.0)")]
	public enum ChangeEventType
	{
	}

	/// <summary>UnitOfMeasure enum.</summary>
	[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.4.3.0 (Newtonsoft.Json v11.0.0.0)")]
	public enum UnitOfMeasure
	{
	}
	#endregion
}

#pragma warning restore  108
#pragma warning restore  114
#pragma warning restore  472
#pragma warning restore  612
#pragma warning restore 1573
#pragma warning restore 1591
#pragma warning restore 8073
#pragma warning restore 3016
#pragma warning restore 8603
#pragma warning restore 8604
#pragma warning restore 8625
#endregion
