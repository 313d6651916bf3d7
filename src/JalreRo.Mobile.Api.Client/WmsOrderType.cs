#pragma warning disable 108 // Disable "CS0108 '{derivedDto}.ToJson()' hides inherited member '{dtoBase}.ToJson()'. Use the new keyword if hiding was intended."
#pragma warning disable 114 // Disable "CS0114 '{derivedDto}.RaisePropertyChanged(String)' hides inherited member 'dtoBase.RaisePropertyChanged(String)'. To make the current member override that implementation, add the override keyword. Otherwise add the new keyword."
#pragma warning disable 472 // Disable "CS0472 The result of the expression is always 'false' since a value of type 'Int32' is never equal to 'null' of type 'Int32?'
#pragma warning disable 1573 // Disable "CS1573 Parameter '...' has no matching param tag in the XML comment for ...
#pragma warning disable 1591 // Disable "CS1591 Missing XML comment for publicly visible type or member ..."
#pragma warning disable 8073 // Disable "CS8073 The result of the expression is always 'false' since a value of type 'T' is never equal to 'null' of type 'T?'"
#pragma warning disable 3016 // Disable "CS3016 Arrays as attribute arguments is not CLS-compliant"
#pragma warning disable 8603 // Disable "CS8603 Possible null reference return"
#pragma warning disable 8604 // Disable "CS8604 Possible null reference argument for parameter"
#pragma warning disable 8625 // Disable "CS8625 Cannot convert null literal to non-nullable reference type"

namespace JalreRo.Mobile.Api.Client
{
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.4.3.0 (Newtonsoft.Json v11.0.0.0)")]
    public enum WmsOrderType
    {
        [System.Runtime.Serialization.EnumMember(Value = @"Unknown")]
        Unknown = 0,

        [System.Runtime.Serialization.EnumMember(Value = @"SalesOrder")]
        SalesOrder = 1,

        [System.Runtime.Serialization.EnumMember(Value = @"PurchaseOrder")]
        PurchaseOrder = 2,

        [System.Runtime.Serialization.EnumMember(Value = @"StoreLiquidationPo")]
        StoreLiquidationPo = 3,

        [System.Runtime.Serialization.EnumMember(Value = @"StoreLiquidationSo")]
        StoreLiquidationSo = 4,

        [System.Runtime.Serialization.EnumMember(Value = @"DirectSalePurchaseOrder")]
        DirectSalePurchaseOrder = 5,

        [System.Runtime.Serialization.EnumMember(Value = @"LotSalesOrder")]
        LotSalesOrder = 6,

        [System.Runtime.Serialization.EnumMember(Value = @"LotPurchaseOrder")]
        LotPurchaseOrder = 7,

    }
}

#pragma warning restore 1591
#pragma warning restore 8073
#pragma warning restore 3016
#pragma warning restore 8603
#pragma warning restore 8604
#pragma warning restore 8625
#pragma warning restore 108
#pragma warning restore 114
#pragma warning restore 472
#pragma warning restore 1573
