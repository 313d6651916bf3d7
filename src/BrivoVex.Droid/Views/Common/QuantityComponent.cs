/*
 * Custom Android view that shows a quantity selector bound to a QuantityComponentViewModel. The
 * Register attribute gives it a fixed Java name so layout XML can declare it. Its constructors
 * cover XML inflation, inflation with an MvvmCross adapter, and the JNI-handle form the runtime
 * uses to wrap an existing Java object.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using BrivoVex.Core.ViewModels.Common;
using MvvmCross.Platforms.Android.Binding.Views;

namespace BrivoVex.Droid.Views.Common
{
    [Register("brivovex.droid.views.common.QuantityComponent")]
    public class QuantityComponent : BaseComponent<QuantityComponentViewModel>
    {
        protected override int FragmentLayoutId { get; } = Resource.Layout.component_quantity_selector;
        public QuantityComponent(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public QuantityComponent(Context context, IAttributeSet attrs, IMvxAdapterWithChangedEvent adapter) : base(context, attrs, adapter)
        {
        }

        public QuantityComponent(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
