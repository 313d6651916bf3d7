// Stand-in for MvvmCross's Android views: the list views with their ItemsSource and ItemClick, the inflater
// holder, the bindable linear layout, the RecyclerView with its adapter.
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Input;
using Android.Content;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;
using MvvmCross.Platforms.Android.Binding.BindingContext;

namespace MvvmCross.Platforms.Android.Binding.Views
{
    public interface IMvxLayoutInflaterHolder
    {
    }

    /// <summary>A list view: the items it shows and what a tap on a row does.</summary>
    public interface IMvxItemsView
    {
        IEnumerable ItemsSource { get; set; }
        ICommand ItemClick { get; set; }
    }

    /// <summary>A spinner whose rows come from ItemsSource; choosing one sets SelectedItem and runs ItemClick.</summary>
    public class MvxSpinner : Spinner, IMvxItemsView
    {
        object _selectedItem;

        public MvxSpinner(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public event EventHandler SelectedItemChanged;

        public IEnumerable ItemsSource { get; set; }
        public ICommand ItemClick { get; set; }

        public object SelectedItem
        {
            get => _selectedItem;
            set
            {
                _selectedItem = value;
                SelectedItemChanged?.Invoke(this, EventArgs.Empty);
                ItemClick?.Execute(value);
            }
        }
    }

    public interface IMvxAdapterWithChangedEvent
    {
    }

    public class MvxExpandableListView : ExpandableListView, IMvxItemsView
    {
        readonly GroupAdapter _adapter = new GroupAdapter();

        public MvxExpandableListView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Adapter = _adapter;
        }

        public IEnumerable ItemsSource
        {
            get => _adapter.Groups;
            set => _adapter.Groups = value;
        }

        public ICommand ItemClick { get; set; }

        class GroupAdapter : Java.Lang.Object, IListAdapter
        {
            public IEnumerable Groups { get; set; }
            public int Count => Groups?.Cast<object>().Count() ?? 0;
            public Java.Lang.Object GetItem(int position) => Groups?.Cast<object>().ElementAt(position)?.ToString();
        }
    }

    public class MvxLinearLayout : LinearLayout, IMvxBindingContextOwner
    {
        public MvxLinearLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        /// <summary>
        /// In this stub the adapter argument is dropped and the layout has no ItemsSource or item
        /// template, whereas MvvmCross's MvxLinearLayout keeps the adapter and adds a child view
        /// for each bound item.
        /// </summary>
        public MvxLinearLayout(Context context, IAttributeSet attrs, IMvxAdapterWithChangedEvent adapter) : base(context, attrs)
        {
        }

        protected MvxLinearLayout(IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public IMvxBindingContext BindingContext { get; set; }

        public object DataContext
        {
            get => BindingContext?.DataContext;
            set
            {
                if (BindingContext != null)
                    BindingContext.DataContext = value;
            }
        }
    }
}

namespace MvvmCross.Platforms.Android.Views
{
    using MvvmCross.Platforms.Android.Binding.Views;

    public class MvxSimpleLayoutInflaterHolder : IMvxLayoutInflaterHolder
    {
        /// <summary>
        /// The inflater is ignored here and the holder exposes nothing, whereas MvvmCross's holder
        /// keeps it and returns it from its LayoutInflater property.
        /// </summary>
        public MvxSimpleLayoutInflaterHolder(LayoutInflater layoutInflater)
        {
        }
    }
}

namespace MvvmCross.Droid.Support.V7.RecyclerView
{
    using MvvmCross.Platforms.Android.Binding.Views;
    using RecyclerView = global::Android.Support.V7.Widget.RecyclerView;

    public interface IMvxRecyclerAdapter
    {
        IEnumerable ItemsSource { get; set; }
    }

    public class MvxRecyclerAdapter : RecyclerView.Adapter, IMvxRecyclerAdapter
    {
        IEnumerable _itemsSource;

        public IEnumerable ItemsSource
        {
            get => _itemsSource;
            set
            {
                if (_itemsSource is INotifyCollectionChanged old)
                    old.CollectionChanged -= OnCollectionChanged;
                _itemsSource = value;
                if (_itemsSource is INotifyCollectionChanged current)
                    current.CollectionChanged += OnCollectionChanged;
                NotifyDataSetChanged();
            }
        }

        public override int ItemCount => _itemsSource?.Cast<object>().Count() ?? 0;

        /// <summary>
        /// Every collection change refreshes the whole list here, while MvvmCross's adapter turns
        /// added, removed, moved and replaced items into the matching item-range notifications.
        /// </summary>
        void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) => NotifyDataSetChanged();
    }

    public class MvxRecyclerView : RecyclerView, IMvxItemsView
    {
        public MvxRecyclerView(Context context, IAttributeSet attrs) : this(context, attrs, 0, new MvxRecyclerAdapter())
        {
        }

        public MvxRecyclerView(Context context, IAttributeSet attrs, int defStyle) : this(context, attrs, defStyle, new MvxRecyclerAdapter())
        {
        }

        public MvxRecyclerView(Context context, IAttributeSet attrs, int defStyle, IMvxRecyclerAdapter adapter) : base(context, attrs, defStyle)
        {
            if (adapter != null)
                SetAdapter((Adapter)adapter);
        }

        protected MvxRecyclerView(IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public IEnumerable ItemsSource
        {
            get => (GetAdapter() as IMvxRecyclerAdapter)?.ItemsSource;
            set
            {
                if (GetAdapter() is IMvxRecyclerAdapter adapter)
                    adapter.ItemsSource = value;
            }
        }

        public ICommand ItemClick { get; set; }
    }
}
