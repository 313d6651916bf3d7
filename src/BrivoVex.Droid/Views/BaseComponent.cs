/*
 * Base for custom linear-layout controls that inflate their own bound layout. ViewModel is the
 * DataContext cast to TViewModel, or null when unset or of another type. The JNI handle
 * constructor skips inflation.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.Views;
using MvvmCross.ViewModels;

namespace BrivoVex.Droid.Views
{
    public abstract class BaseComponent<TViewModel> : MvxLinearLayout where TViewModel : class, IMvxViewModel
    {
        /// <summary>
        /// Read from the base constructors before the subclass constructor body runs, so it must
        /// not depend on subclass fields.
        /// </summary>
        protected abstract int FragmentLayoutId { get; }

        protected BaseComponent(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Inflate(context);
        }

        protected BaseComponent(Context context, IAttributeSet attrs, IMvxAdapterWithChangedEvent adapter) : base(context, attrs, adapter)
        {
            Inflate(context);
        }

        protected BaseComponent(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public TViewModel ViewModel => DataContext as TViewModel;

        private void Inflate(Context context)
        {
            var bindingContext = new MvxAndroidBindingContext(context, context.GetInflaterHolder());
            BindingContext = bindingContext;
            bindingContext.BindingInflate(FragmentLayoutId, this, true);
        }
    }
}
