/*
 * A RecyclerView that shows a separate empty-state view whenever it has no adapter or its adapter
 * has no items. On first attach to a window it inflates the empty view through an MvvmCross
 * binding context, inserts it into the nearest parent ViewGroup just before itself, and registers
 * a data observer on the adapter. Data changes, inserts and removals then call CheckIfEmpty, which
 * switches the empty view between Visible and Gone. SetAdapter and SwapAdapter move the observer
 * from the old adapter to the new one.
 */
using System;
using Android.Content;
using Android.Content.Res;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using MvvmCross.Droid.Support.V7.RecyclerView;
using MvvmCross.Platforms.Android.Binding.BindingContext;

namespace BrivoVex.Droid.Views.Common
{
    /// <summary>
    /// The Java name lets XML layouts declare this view by that class name.
    /// </summary>
    [Register("brivovex.droid.views.common.EmptyStateRecyclerView")]
    public class EmptyStateRecyclerView : MvxRecyclerView
    {
        private AdapterDataObserver _observer;
        private bool _emptyViewInitialized;
        private bool _observerInitialized;
        private View _emptyView;
        private Context _context;

        /// <summary>
        /// Replaced by the emptyText XML attribute when that attribute is set and not blank.
        /// </summary>
        public string EmptyStateText { get; set; } = "E.M.P.T.Y.";

        public EmptyStateRecyclerView(Context context, IAttributeSet attrs) : base(context, attrs)
        { Init(context, attrs); }

        public EmptyStateRecyclerView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        { Init(context, attrs); }

        /// <summary>
        /// This constructor skips Init, so _observer and _context stay null. The empty view is then
        /// never inflated, no observer is registered, and CheckIfEmpty returns early.
        /// </summary>
        public EmptyStateRecyclerView(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public EmptyStateRecyclerView(Context context, IAttributeSet attrs, int defStyle, IMvxRecyclerAdapter adapter) : base(context, attrs,
            defStyle, adapter)
        {
            Init(context, attrs);
        }

        void Init(Context context, IAttributeSet attrs)
        {
            _context = context;
            _observer = new EmptyDataObserver() { CheckEmpty = CheckIfEmpty };

            // Set up other attributes
            InitAttributes(context, attrs);
        }

        private void InitAttributes(Context context, IAttributeSet attrs)
        {
            TypedArray xmlAttrs = context.ObtainStyledAttributes(attrs, Resource.Styleable.EmptyStateRecyclerView, 0, 0);

            var text = xmlAttrs.GetString(Resource.Styleable.EmptyStateRecyclerView_emptyText);

            if (!string.IsNullOrWhiteSpace(text))
            {
                EmptyStateText = text;
            }

            // Recycle returns the TypedArray to the system, so it must not be read afterwards.
            xmlAttrs.Recycle();
        }

        void InitEmptyView(Context context)
        {
            // Runs at most once. If no parent group is found yet, the flag stays false and the
            // next attach tries again.
            if (context != null && !_emptyViewInitialized)
            {
                ViewGroup container = FindParentGroup(this.Parent);

                if (container != null)
                {
                    var inflaterHolder = _context.GetInflaterHolder();
                    // The binding context lets bindings in the empty-state layout work.
                    // attachToRoot false inflates the view without adding it to this view, because
                    // it is added to the container instead.
                    var bindingContext = new MvxAndroidBindingContext(context, inflaterHolder, this);

                    // Default empty View
                    _emptyView = bindingContext.BindingInflate(Resource.Layout.view_common_emptystate, this, attachToRoot: false);

                    // Inflate empty View
                    int recyclerViewIndex = container.IndexOfChild(this);
                    // Inserting at the recycler's own index shifts the recycler one place later.
                    // For example, with the recycler at index 2, the empty view takes index 2 and
                    // the recycler moves to 3.
                    container.AddView(_emptyView, recyclerViewIndex);

                    _emptyViewInitialized = true;

                    // Sets the initial visibility, since no observer callback has fired yet for
                    // the current data.
                    CheckIfEmpty();
                }
            }
        }

        void InitObserver()
        {
            // The flag stops the same observer from being registered twice. Without an adapter it
            // stays false until SetAdapter or the next attach.
            if (_observer != null && !_observerInitialized)
            {
                var adapter = GetAdapter();
                if (adapter != null)
                {
                    adapter.RegisterAdapterDataObserver(_observer);
                    _observerInitialized = true;
                }
            }
        }

        ViewGroup FindParentGroup(IViewParent view)
        {
            while (true)
            {
                if (view == null)
                {
                    return null;
                }

                var group = view as ViewGroup;
                if (group != null)
                {
                    return group;
                }

                // Ends the walk if a parent reports itself as its own parent, which would
                // otherwise loop forever.
                if (view == view.Parent)
                {
                    return null;
                }

                view = view.Parent;
            }
        }

        protected override void OnAttachedToWindow()
        {
            base.OnAttachedToWindow();
            InitEmptyView(_context);
            InitObserver();
        }

        public override void SetAdapter(RecyclerView.Adapter adapter)
        {
            if (_observer != null)
            {
                var current = GetAdapter();
                // The observer is removed from the old adapter before base.SetAdapter replaces it,
                // so the old adapter no longer reports here.
                if (current != null && _observerInitialized)
                {
                    current.UnregisterAdapterDataObserver(_observer);
                    _observerInitialized = false;
                }
            }

            base.SetAdapter(adapter);

            // With a null adapter the observer stays unregistered, and CheckIfEmpty then shows the
            // empty view.
            if (_observer != null && adapter != null)
            {
                adapter.RegisterAdapterDataObserver(_observer);
                _observerInitialized = true;
            }

            CheckIfEmpty();
        }

        public override void SwapAdapter(RecyclerView.Adapter adapter, bool removeAndRecycleExistingViews)
        {
            if (_observer != null)
            {
                var current = GetAdapter();
                if (current != null && _observerInitialized)
                {
                    current.UnregisterAdapterDataObserver(_observer);
                    _observerInitialized = false;
                }

                // Here the new adapter is registered before the base swap runs.
                if (adapter != null)
                {
                    adapter.RegisterAdapterDataObserver(_observer);
                    _observerInitialized = true;
                }
            }

            base.SwapAdapter(adapter, removeAndRecycleExistingViews);

            CheckIfEmpty();
        }

        void CheckIfEmpty()
        {
            if (_emptyView == null)
            {
                return;
            }

            var adapter = GetAdapter();
            // Gone, not Invisible, so the hidden empty view takes no space in the container's
            // layout.
            var emptyViewVisible = adapter == null || adapter.ItemCount == 0;
            _emptyView.Visibility = emptyViewVisible ? ViewStates.Visible : ViewStates.Gone;

            RequestLayout();
            Invalidate();
        }

        /// <summary>
        /// Forwards content changes to the CheckEmpty callback. Only full changes, inserts and
        /// removals are handled. Item range changes and moves leave ItemCount as it was and trigger
        /// no check.
        /// </summary>
        class EmptyDataObserver : AdapterDataObserver
        {
            public Action CheckEmpty
            {
                get;
                set;
            }

            public override void OnChanged()
            {
                base.OnChanged();

                if (CheckEmpty != null)
                {
                    CheckEmpty();
                }
            }

            public override void OnItemRangeInserted(int positionStart, int itemCount)
            {
                base.OnItemRangeInserted(positionStart, itemCount);

                if (CheckEmpty != null)
                {
                    CheckEmpty();
                }
            }

            public override void OnItemRangeRemoved(int positionStart, int itemCount)
            {
                base.OnItemRangeRemoved(positionStart, itemCount);

                if (CheckEmpty != null)
                {
                    CheckEmpty();
                }
            }
        }
    }
}
