namespace JalreRo.Mobile.Api.Client
{
	using System = global::System;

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
}
