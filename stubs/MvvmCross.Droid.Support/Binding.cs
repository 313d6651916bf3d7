// Stand-in for MvvmCross's Android binding: layouts are inflated and their MvxBind attributes bound to the
// data context (Text two-way on edit texts, Click and ItemClick to methods or commands, ItemsSource, DataContext,
// Enabled, Visible from a bool, a text view's Error); a source path may index a dictionary (Errors['UserName']).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Android.Content;
using Android.Views;
using Android.Widget;
using MvvmCross.Commands;
using MvvmCross.Platforms.Android.Binding.Views;

namespace MvvmCross.Platforms.Android.Binding.BindingContext
{
    public interface IMvxBindingContext
    {
        object DataContext { get; set; }
        void ClearAllBindings();
    }

    public interface IMvxBindingContextOwner
    {
        IMvxBindingContext BindingContext { get; set; }
        object DataContext { get; set; }
    }

    /// <summary>One binding of a view's property to a member of its data context.</summary>
    public class MvxBinding
    {
        public MvxBinding(View view, string target, string path)
        {
            View = view;
            Target = target;
            Path = path;
        }

        public View View { get; }
        public string Target { get; }
        public string Path { get; }
        internal Action Unbind { get; set; }

        static readonly ConditionalWeakTable<View, List<MvxBinding>> ByView = new ConditionalWeakTable<View, List<MvxBinding>>();

        /// <summary>The bindings of a view, as the binding engine keeps them.</summary>
        public static IReadOnlyList<MvxBinding> Of(View view) => ByView.TryGetValue(view, out var list) ? list : (IReadOnlyList<MvxBinding>)Array.Empty<MvxBinding>();

        internal static void Add(MvxBinding binding) => ByView.GetOrCreateValue(binding.View).Add(binding);

        internal static void Remove(MvxBinding binding)
        {
            if (ByView.TryGetValue(binding.View, out var list))
                list.Remove(binding);
        }
    }

    public class MvxAndroidBindingContext : IMvxBindingContext
    {
        readonly Context _context;
        readonly List<(View View, string Spec)> _declared = new List<(View, string)>();
        readonly List<MvxBinding> _bindings = new List<MvxBinding>();
        object _dataContext;

        public MvxAndroidBindingContext(Context context, IMvxLayoutInflaterHolder layoutInflaterHolder, object source = null)
        {
            _context = context;
            _dataContext = source;
        }

        public object DataContext
        {
            get => _dataContext;
            set
            {
                _dataContext = value;
                Bind();
            }
        }

        public View BindingInflate(int resourceId, ViewGroup viewGroup, bool attachToRoot = true)
        {
            var inflater = new LayoutInflater(_context)
            {
                ViewCreated = (view, attrs) =>
                {
                    var spec = attrs.GetAttributeValue(null, "MvxBind");
                    if (spec != null)
                        _declared.Add((view, spec));
                }
            };
            var result = inflater.Inflate(resourceId, viewGroup, attachToRoot);
            Bind();
            return result;
        }

        public void ClearAllBindings()
        {
            foreach (var binding in _bindings)
            {
                binding.Unbind?.Invoke();
                MvxBinding.Remove(binding);
            }
            _bindings.Clear();
        }

        void Bind()
        {
            ClearAllBindings();
            if (_dataContext == null)
                return;
            foreach (var (view, spec) in _declared)
            {
                foreach (var part in spec.Split(';').Select(x => x.Trim()).Where(x => x.Length > 0))
                {
                    var words = part.Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
                    var options = (words.Length > 1 ? words[1] : "").Split(',').Select(x => x.Trim()).ToArray();
                    var binding = new MvxBinding(view, words[0], options[0]);
                    // Only CommandParameter is read from the options; a Converter, Mode or
                    // FallbackValue is ignored, unlike MvvmCross, which applies them.
                    var parameter = options.Skip(1).FirstOrDefault(x => x.StartsWith("CommandParameter="))?.Substring("CommandParameter=".Length);
                    binding.Unbind = Apply(binding, new SourceMember(_dataContext, binding.Path), parameter);
                    _bindings.Add(binding);
                    MvxBinding.Add(binding);
                }
            }
        }

        static Action Apply(MvxBinding binding, SourceMember member, string parameter)
        {
            switch (binding.Target)
            {
                case "Text" when binding.View is TextView text:
                    var updating = false;
                    void Show()
                    {
                        updating = true;
                        text.Text = member.Get()?.ToString() ?? "";
                        updating = false;
                    }
                    EventHandler<global::Android.Text.AfterTextChangedEventArgs> typed = (s, e) =>
                    {
                        if (!updating)
                            member.Set(text.Text);
                    };
                    if (text is EditText)
                        text.AfterTextChanged += typed;
                    var unsubscribeText = member.Follow(Show);
                    return () =>
                    {
                        text.AfterTextChanged -= typed;
                        unsubscribeText();
                    };
                case "Click":
                    // The command runs without asking CanExecute, unlike MvvmCross's click
                    // binding, which executes only when CanExecute is true.
                    EventHandler click = (s, e) => member.Invoke(parameter);
                    binding.View.Click += click;
                    return () => binding.View.Click -= click;
                case "ItemClick" when binding.View is IMvxItemsView itemsView:
                    itemsView.ItemClick = new MvxCommand<object>(member.Invoke);
                    return () => itemsView.ItemClick = null;
                case "SelectedItem" when binding.View is MvxSpinner spinner:
                    // One-way from the spinner to the source: a source change does not move the
                    // selection, unlike MvvmCross, where SelectedItem binds both ways.
                    EventHandler selected = (s, e) => member.Set(spinner.SelectedItem);
                    spinner.SelectedItemChanged += selected;
                    return () => spinner.SelectedItemChanged -= selected;
                case "ItemsSource" when binding.View is IMvxItemsView list:
                    return member.Follow(() => list.ItemsSource = member.Get() as IEnumerable);
                case "Enabled":
                case "Visible":
                case "Error" when binding.View is TextView:
                    void Update()
                    {
                        var value = member.Get();
                        if (binding.Target == "Enabled")
                            binding.View.Enabled = value as bool? ?? false;
                        else if (binding.Target == "Visible")
                            binding.View.Visibility = value as bool? == true ? ViewStates.Visible : ViewStates.Gone;
                        else
                            ((TextView)binding.View).Error = value as string;
                    }
                    return member.Follow(Update);
                case "DataContext" when binding.View is IMvxBindingContextOwner owner:
                    return member.Follow(() => owner.DataContext = member.Get());
                default:
                    return null;
            }
        }

        /// <summary>A member of the data context: an observable field (its Value), a property, a command or a method.</summary>
        class SourceMember
        {
            readonly object _source;
            readonly string _name;

            public SourceMember(object source, string name)
            {
                _source = source;
                _name = name;
            }

            string First => _name.Split('.', '[')[0];

            MemberInfo Member => (MemberInfo)_source.GetType().GetField(First) ?? _source.GetType().GetProperty(First);

            object Raw => Member switch
            {
                FieldInfo fieldInfo => fieldInfo.GetValue(_source),
                PropertyInfo propertyInfo => propertyInfo.GetValue(_source),
                _ => null
            };

            static PropertyInfo ValueOf(object observable) =>
                observable != null && observable.GetType().GetEvent("Changed") != null ? observable.GetType().GetProperty("Value") : null;

            public object Get()
            {
                var raw = Raw;
                var value = ValueOf(raw);
                var result = value == null ? raw : value.GetValue(raw);
                foreach (Match part in Regex.Matches(_name.Substring(First.Length), @"\.(\w+)|\['([^']*)'\]"))
                    result = part.Groups[1].Success ? result?.GetType().GetProperty(part.Groups[1].Value)?.GetValue(result)
                        : result is IDictionary dictionary && dictionary.Contains(part.Groups[2].Value) ? dictionary[part.Groups[2].Value] : null;
                return result;
            }

            public void Set(object value)
            {
                var raw = Raw;
                var property = ValueOf(raw);
                try
                {
                    if (property != null)
                        property.SetValue(raw, Convert(value, property.PropertyType));
                    else if (Member is PropertyInfo own && own.CanWrite)
                        own.SetValue(_source, Convert(value, own.PropertyType));
                    else if (Member is FieldInfo field && !field.IsInitOnly)
                        field.SetValue(_source, Convert(value, field.FieldType));
                }
                catch (FormatException)
                {
                    // text that does not fit the field's type is not taken, as an input type would refuse it
                }
            }

            /// <summary>
            /// Shows the member now and on each change, subscribed before the first show so that no change is lost between;
            /// a change raised on another thread is shown on the thread that bound, as MvvmCross sets views on the main thread.
            /// </summary>
            public Action Follow(Action show)
            {
                var context = SynchronizationContext.Current;
                var unsubscribe = Subscribe(() =>
                {
                    if (context == null || SynchronizationContext.Current == context)
                        show();
                    else
                        context.Post(_ => show(), null);
                });
                show();
                return unsubscribe;
            }

            Action Subscribe(Action changed)
            {
                var raw = Raw;
                var changedEvent = raw?.GetType().GetEvent("Changed");
                // Only the first step of a path is watched, so a change deeper in a path such as
                // Errors['UserName'] is shown only when the first member itself reports a change,
                // unlike MvvmCross, which watches each step of the path.
                if (ValueOf(raw) != null && changedEvent != null)
                {
                    EventHandler handler = (s, e) => changed();
                    changedEvent.AddEventHandler(raw, handler);
                    return () => changedEvent.RemoveEventHandler(raw, handler);
                }
                if (_source is INotifyPropertyChanged notifying)
                {
                    PropertyChangedEventHandler handler = (s, e) =>
                    {
                        if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == First)
                            changed();
                    };
                    notifying.PropertyChanged += handler;
                    return () => notifying.PropertyChanged -= handler;
                }
                // A source that raises no change events is shown once and never updated.
                return () => { };
            }

            public void Invoke(object argument)
            {
                if (Raw is ICommand command)
                {
                    command.Execute(argument);
                    return;
                }
                var method = _source.GetType().GetMethods().First(x => x.Name == _name);
                var arguments = method.GetParameters().Select((p, i) =>
                    i == 0 && argument != null && p.ParameterType.IsInstanceOfType(argument) ? argument
                    : p.ParameterType == typeof(CancellationToken) ? CancellationToken.None
                    : p.HasDefaultValue ? p.DefaultValue : null).ToArray();
                if (method.Invoke(_source, arguments) is Task task)
                    Await(task);
            }

            /// <summary>Waits for the task as an async handler does: the thread's context counts it until it ends.</summary>
            static async void Await(Task task)
            {
                try
                {
                    await task;
                }
                catch (Exception e)
                {
                    Console.WriteLine("[error] " + e.GetBaseException());
                }
            }

            static object Convert(object value, Type type)
            {
                var target = Nullable.GetUnderlyingType(type) ?? type;
                if (value == null || target.IsInstanceOfType(value))
                    return value;
                var text = value.ToString();
                if (string.IsNullOrWhiteSpace(text) && type != target)
                    return null;
                return target.IsEnum ? Enum.Parse(target, text) : System.Convert.ChangeType(text, target, System.Globalization.CultureInfo.InvariantCulture);
            }
        }
    }

    public static class MvxBindingContextOwnerExtensions
    {
        public static View BindingInflate(this IMvxBindingContextOwner owner, int resourceId, ViewGroup viewGroup) =>
            ((MvxAndroidBindingContext)owner.BindingContext).BindingInflate(resourceId, viewGroup, false);
    }
}
