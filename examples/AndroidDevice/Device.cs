// The device example: does Android's part for the BrivoVex head and no more. It creates MainApplication, runs
// OnCreate, launches the manifest's launcher activity, and turns what a user does (typing, a DataWedge scan, a tap
// on a button or a list row, the camera, Back) into events on the views; after each it can print the screen.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using ActivityContext = System.Diagnostics.ActivityContext;
using ActivityCreationOptions = System.Diagnostics.ActivityCreationOptions<System.Diagnostics.ActivityContext>;
using ActivityListener = System.Diagnostics.ActivityListener;
using ActivitySamplingResult = System.Diagnostics.ActivitySamplingResult;
using ActivitySource = System.Diagnostics.ActivitySource;
using System.Linq;
using System.Reflection;
using System.Threading;
using Android;
using Android.App;
using Activity = Android.App.Activity;
using Android.Support.Design.Widget;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using BrivoVex.Droid;
using MvvmCross.Platforms.Android;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.Views;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using Newtonsoft.Json;
using Plugin.Media;
using ZXing.Mobile;

namespace AndroidDevice
{
    public class Device
    {
        readonly DeviceLoop _loop = new DeviceLoop();

        /// <summary>Creates the application and opens the launcher activity, as Android does when the app is tapped.</summary>
        public void Start()
        {
            while (Activity.Current != null)
                Activity.Current.Finish();
            SynchronizationContext.SetSynchronizationContext(_loop);
            new MainApplication(IntPtr.Zero, Android.Runtime.JniHandleOwnership.DoNotTransfer).OnCreate();
            var launcher = (string)AppResources.Manifest.Descendants("activity")
                .First(x => x.Descendants("category").Any(c => (string)c.Attribute(AppResources.AndroidNs + "name") == "android.intent.category.LAUNCHER"))
                .Attribute(AppResources.AndroidNs + "name");
            var type = typeof(MainApplication).Assembly.GetTypes().First(x => string.Equals(x.FullName, launcher, StringComparison.OrdinalIgnoreCase));
            Application.Context.StartActivity(type);
            _loop.RunUntilIdle();
        }

        public bool IsRunning => Activity.Current != null;

        public IMvxViewModel TopViewModel => (TopFragment as IMvxAndroidView)?.ViewModel ?? (Activity.Current as IMvxAndroidView)?.ViewModel;

        static Fragment TopFragment => (Activity.Current as FragmentActivity)?.SupportFragmentManager.Fragments.LastOrDefault();

        public void Type(string field, string text) => Enter(field, text);

        /// <summary>A DataWedge scan: the barcode typed into the field, then Enter.</summary>
        public void Scan(string field, string text) => Enter(field, text + "\n");

        void Enter(string field, string text)
        {
            var edit = (EditText)Usable(Bound(x => x.Target == "Text" && x.Path == field && x.View is EditText)?.View
                ?? throw new InvalidOperationException($"No field on the screen is bound to {field}"), field);
            edit.RequestFocus();
            edit.Text = text;
            _loop.RunUntilIdle();
        }

        /// <summary>A tap on a button bound to the method, on an item of a spinner, or on a row of a list.</summary>
        public void Tap(string method, string list = null, string index = null)
        {
            if (list == null)
            {
                var button = Bound(x => x.Target == "Click" && x.Path == method)?.View;
                if (button != null)
                    Usable(button, method).PerformClick();
                else
                {
                    var spinner = (Spinner)Usable(Views().OfType<Spinner>().FirstOrDefault(x => Enumerable.Range(0, x.Count).Any(i => x.GetItemAtPosition(i)?.ToString() == method))
                        ?? throw new InvalidOperationException($"Nothing on the screen is bound to {method}"), method);
                    spinner.SetSelection(Enumerable.Range(0, spinner.Count).First(i => spinner.GetItemAtPosition(i)?.ToString() == method));
                }
            }
            else
            {
                var source = Bound(x => x.Target == "ItemsSource" && x.Path == list && x.View is IMvxItemsView)
                    ?? throw new InvalidOperationException($"No list on the screen shows {list}");
                var view = (IMvxItemsView)Usable(source.View, list);
                var row = Row(view.ItemsSource, index);
                var action = MvxBinding.Of(source.View).FirstOrDefault(x => x.Path == method);
                if (action == null)
                    // a button inside the row, bound to the row's own command
                    ((System.Windows.Input.ICommand)(row.GetType().GetProperty(method)?.GetValue(row)
                        ?? throw new InvalidOperationException($"The list {list} does nothing with {method}"))).Execute(row);
                else if (action.Target == "SelectedItem")
                    ((MvxSpinner)view).SelectedItem = row;
                else
                    view.ItemClick.Execute(row);
            }
            _loop.RunUntilIdle();
        }

        /// <summary>A row by its index, or by indexes into nested rows ("0/1": the second row inside the first).</summary>
        static object Row(IEnumerable rows, string index)
        {
            object row = rows;
            foreach (var part in index.Split('/'))
            {
                var children = row as IEnumerable ?? row.GetType().GetProperties().Select(x => x.GetValue(row)).OfType<IEnumerable>().First(x => !(x is string));
                row = children.Cast<object>().ElementAt(int.Parse(part));
            }
            return row;
        }

        /// <summary>Runs what reached the device (a hub message, a reply) until it is idle again.</summary>
        public void Idle() => _loop.RunUntilIdle();

        /// <summary>Whether the field bound to that view model field has the focus.</summary>
        public bool Focused(string field) => Bound(x => x.Target == "Text" && x.Path == field)?.View.HasFocus == true;

        public void Camera(string barcode) => MobileBarcodeScanner.NextBarcodes.Enqueue(barcode);

        public void Photo(string file) => CrossMedia.NextPhotos.Enqueue(file);

        public void Back()
        {
            Activity.Current?.OnBackPressed();
            _loop.RunUntilIdle();
        }

        /// <summary>The view bound as asked, one that the user can use first.</summary>
        MvxBinding Bound(Func<MvxBinding, bool> match) => Views().SelectMany(MvxBinding.Of).Where(match).OrderBy(x => Refusal(x.View) != null).FirstOrDefault();

        /// <summary>Whether the view and every view around it are shown.</summary>
        static bool Shown(View view)
        {
            for (; view != null; view = view.Parent as View)
                if (view.Visibility != ViewStates.Visible)
                    return false;
            return true;
        }

        /// <summary>Why the user cannot use the view: it is not shown, or it is disabled; null if it can be used.</summary>
        static string Refusal(View view) => !Shown(view) ? "is not shown" : view.Enabled ? null : "is disabled";

        static View Usable(View view, string name) =>
            Refusal(view) is string refusal ? throw new InvalidOperationException($"The view bound to {name} {refusal}") : view;

        /// <summary>The views of the screen: the top fragment's first, then the activity's, the drawer header included.</summary>
        static IEnumerable<View> Views()
        {
            IEnumerable<View> Walk(View view) => view == null ? Enumerable.Empty<View>() : new[] { view }.Concat(view.Children.SelectMany(Walk));
            var all = Walk(TopFragment?.View).Concat(Walk(Activity.Current?.ContentView)).Distinct().ToList();
            return all.Concat(all.OfType<NavigationView>().SelectMany(x => Walk(x.GetHeaderView(0))));
        }

        /// <summary>The screen: the title, the view model's fields and lists, then the drawer.</summary>
        public string Screen()
        {
            var activity = Activity.Current;
            if (activity == null)
                return "(the app is closed)";
            var text = new List<string> { $"== {activity.Title} [{TopViewModel?.GetType().Name}]" };
            Describe(TopViewModel, text, "  ");
            var focused = Views().FirstOrDefault(x => x.HasFocus);
            if (focused != null)
                text.Add($"  (focus: {MvxBinding.Of(focused).FirstOrDefault()?.Path})");
            foreach (var field in Views().OfType<TextView>().Where(Shown))
            {
                // a text that a view model's flag shows, and a field's error
                if (MvxBinding.Of(field).Any(x => x.Target == "Visible") && MvxBinding.Of(field).All(x => x.Target != "Text"))
                    text.Add($"  (shown: {field.Text})");
                if (!string.IsNullOrEmpty(field.Error))
                    text.Add($"  (error on {MvxBinding.Of(field).FirstOrDefault()?.Path}: {field.Error})");
            }
            var host = (activity as IMvxAndroidView)?.ViewModel;
            if (host != null && host != TopViewModel)
            {
                text.Add("-- drawer");
                Describe(host, text, "  ");
            }
            return string.Join(Environment.NewLine, text);
        }

        static void Describe(object viewModel, List<string> text, string indent)
        {
            if (viewModel == null || indent.Length > 6)
                return;
            var members = viewModel.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance).Select(x => (x.Name, Value: x.GetValue(viewModel)))
                .Concat(viewModel.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)
                    .Where(x => x.DeclaringType != typeof(MvxViewModel) && x.GetIndexParameters().Length == 0)
                    .Select(x => (x.Name, Value: x.GetValue(viewModel))));
            foreach (var (name, raw) in members)
            {
                var value = raw?.GetType().GetEvent("Changed") != null ? raw.GetType().GetProperty("Value")?.GetValue(raw) : raw;
                if (value is string || value == null || value.GetType().IsValueType)
                    text.Add($"{indent}{name} = {value}");
                else if (value is IEnumerable rows && !(value is IDictionary<string, string> errors && errors.Count == 0))
                {
                    var list = rows.Cast<object>().ToList();
                    text.Add($"{indent}{name}: {list.Count}");
                    text.AddRange(list.Select((row, i) => $"{indent}  {i}: {Format(row)}"));
                }
                else if (value is IMvxViewModel || value.GetType().Namespace?.StartsWith("BrivoVex.Core.Models") == true)
                {
                    text.Add($"{indent}{name}:");
                    Describe(value, text, indent + "  ");
                }
                else if (value.GetType().Namespace?.StartsWith("JalreRo") == true)
                    text.Add($"{indent}{name} = {Format(value)}");
            }
        }

        static string Format(object row)
        {
            var settings = new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore, ReferenceLoopHandling = ReferenceLoopHandling.Ignore, MaxDepth = 4, Error = (s, e) => e.ErrorContext.Handled = true, Converters = { new TypeNameConverter() }, ContractResolver = new DataOnlyResolver() };
            var json = row is string || row is Enum || row.GetType().IsPrimitive ? row.ToString() : JsonConvert.SerializeObject(row, settings);
            return json.Length > 240 ? json.Substring(0, 240) + "…" : json;
        }
    }

    /// <summary>Writes rows as data: no commands, actions, tasks or view models.</summary>
    class DataOnlyResolver : Newtonsoft.Json.Serialization.DefaultContractResolver
    {
        protected override Newtonsoft.Json.Serialization.JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
        {
            var property = base.CreateProperty(member, memberSerialization);
            var type = property.PropertyType;
            property.Ignored |= typeof(System.Threading.Tasks.Task).IsAssignableFrom(type) || typeof(Delegate).IsAssignableFrom(type)
                || typeof(System.Windows.Input.ICommand).IsAssignableFrom(type) || typeof(IMvxViewModel).IsAssignableFrom(type) || type == typeof(MvxNotifyTask);
            // a row's own values first, what it contains after
            property.Order = type == typeof(string) || type.IsValueType ? 0 : 1;
            return property;
        }
    }

    /// <summary>Writes a type (a menu item's view model) as its name.</summary>
    class TypeNameConverter : JsonConverter<Type>
    {
        public override void WriteJson(JsonWriter writer, Type value, JsonSerializer serializer) => writer.WriteValue(value.Name);

        public override Type ReadJson(JsonReader reader, Type objectType, Type existingValue, bool hasExistingValue, JsonSerializer serializer) => throw new NotSupportedException();
    }

    /// <summary>The device's main thread: work posted to it runs in order; idle once nothing is posted or in flight for a while.</summary>
    class DeviceLoop : SynchronizationContext
    {
        readonly BlockingCollection<(SendOrPostCallback, object)> _work = new BlockingCollection<(SendOrPostCallback, object)>();
        static int _requestsInFlight;
        int _handlersRunning;

        static DeviceLoop()
        {
            ActivitySource.AddActivityListener(new ActivityListener
            {
                ShouldListenTo = source => source.Name == "System.Net.Http",
                Sample = (ref ActivityCreationOptions options) => ActivitySamplingResult.AllData,
                ActivityStarted = activity => Interlocked.Increment(ref _requestsInFlight),
                ActivityStopped = activity => Interlocked.Decrement(ref _requestsInFlight)
            });
        }

        public override void Post(SendOrPostCallback d, object state) => _work.Add((d, state));

        public override void Send(SendOrPostCallback d, object state) => d(state);

        /// <summary>An async handler (or a tapped method's task) started on the device thread.</summary>
        public override void OperationStarted() => Interlocked.Increment(ref _handlersRunning);

        public override void OperationCompleted() => Interlocked.Decrement(ref _handlersRunning);

        /// <summary>
        /// Runs posted work until none comes, no request is in flight, the async handlers and tapped methods started on the
        /// device thread and the notify tasks have ended (but for those that wait on a screen opened for a result, which waits
        /// on the user) and the process has stopped working for a moment; thirty seconds at most.
        /// </summary>
        public void RunUntilIdle()
        {
            var deadline = DateTime.UtcNow.AddSeconds(30);
            var process = System.Diagnostics.Process.GetCurrentProcess();
            while (DateTime.UtcNow < deadline)
            {
                process.Refresh();
                var busy = process.TotalProcessorTime;
                if (_work.TryTake(out var item, 200))
                {
                    item.Item1(item.Item2);
                    continue;
                }
                process.Refresh();
                if (Volatile.Read(ref _requestsInFlight) == 0 && process.TotalProcessorTime - busy < TimeSpan.FromMilliseconds(20)
                    && Volatile.Read(ref _handlersRunning) + MvxNotifyTask.Running <= ((MvvmCross.Mvx.IoCProvider?.Resolve<IMvxNavigationService>() as MvxNavigationService)?.WaitingForResult ?? 0))
                    return;
            }
        }
    }
}
