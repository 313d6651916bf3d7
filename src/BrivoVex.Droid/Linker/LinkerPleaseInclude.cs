/*
 * Keeps members that MvvmCross reaches only by reflection from being removed when the Android
 * linker strips unused code. These include widget events and the property getters and setters used
 * in data binding. Preserve with AllMembers keeps every method of this class. Each method then
 * refers to the members it protects through event subscriptions, property reads and writes, or
 * constructor calls, so the linker sees them as used. The references are what matter, not what the
 * lambdas would do if they ran.
 */
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Text;
using Android.Views;
using Android.Widget;
using MvvmCross.Binding.Bindings.Target;
using MvvmCross.Droid.Support.V7.RecyclerView;
using MvvmCross.IoC;
using MvvmCross.Navigation;
using MvvmCross.Platforms.Android;
using MvvmCross.ViewModels;
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Input;

namespace BrivoVex.Droid.Linker
{
    [Preserve(AllMembers = true)]
    public class LinkerPleaseInclude
    {
        public void Include(Button button)
        {
            // Appending an empty string reads and writes Text, so both the getter and setter are
            // kept along with the Click event.
            button.Click += (s, e) => button.Text = button.Text + "";
        }

        public void Include(View view)
        {
            view.Click += (s, e) => view.ContentDescription = view.ContentDescription + "";
        }

        public void Include(TextView text)
        {
            text.AfterTextChanged += (sender, args) => text.Text = text.Text + "";
            // The Hint line sits outside the handler, so the Hint getter and setter are referenced
            // directly as well.
            text.Hint = text.Hint + "";
        }

        public void Include(CompoundButton cb)
        {
            // Toggling Checked references both its getter and setter together with the
            // CheckedChange event.
            cb.CheckedChange += (sender, args) => cb.Checked = !cb.Checked;
        }

        public void Include(SeekBar sb)
        {
            sb.ProgressChanged += (sender, args) => sb.Progress = sb.Progress + 1;
        }

        public void Include(RadioGroup radioGroup)
        {
            radioGroup.CheckedChange += (sender, args) => radioGroup.Check(args.CheckedId);
        }

        public void Include(RadioButton radioButton)
        {
            radioButton.CheckedChange += (sender, args) => radioButton.Checked = args.IsChecked;
        }

        public void Include(RatingBar ratingBar)
        {
            // Adding 0 leaves the value as it was while still reading and writing Rating.
            ratingBar.RatingBarChange += (sender, args) => ratingBar.Rating = 0 + ratingBar.Rating;
        }

        public void Include(Activity act)
        {
            act.Title = act.Title + "";
        }

        public void Include(ICommand command)
        {
            command.CanExecuteChanged += (s, e) =>
            {
                // CanExecute and Execute are both called so that both ICommand members are
                // referenced.
                if (command.CanExecute(null))
                    command.Execute(null);
            };
        }

        public void Include(INotifyCollectionChanged changed)
        {
            changed.CollectionChanged += (s, e) =>
            {
                // The interpolated string touches every property of the event args, and the result
                // is discarded.
                var test = $"{e.Action}{e.NewItems}{e.NewStartingIndex}{e.OldItems}{e.OldStartingIndex}";
            };
        }

        public void Include(INotifyPropertyChanged changed)
        {
            changed.PropertyChanged += (sender, e) =>
            {
                var name = e.PropertyName;
            };
        }

        public void Include(MvxPropertyInjector injector)
        {
            // Creating an instance references the parameterless constructor.
            var instance = new MvxPropertyInjector();
        }

        public void Include(MvvmCross.Binding.BindingContext.MvxTaskBasedBindingContext context)
        {
            context.Dispose();
            var instance = new MvvmCross.Binding.BindingContext.MvxTaskBasedBindingContext();
            instance.Dispose();
        }

        public void Include(MvxViewModelViewTypeFinder viewModelViewTypeFinder)
        {
            // Null arguments are enough here, because only the reference to the constructor
            // matters, not a working object.
            var instance = new MvxViewModelViewTypeFinder(null, null);
        }

        public void Include(MvxNavigationService service, IMvxViewModelLoader loader)
        {
            var instance1 = new MvxNavigationService(null, loader);
            // Referencing the closed generic MvxAppStart<MvxNullViewModel> keeps that constructed
            // type's constructor.
            var instance2 = new MvxAppStart<MvxNullViewModel>(null, null);
        }

        public void Include(RecyclerView.ViewHolder vh, MvxRecyclerView list)
        {
            vh.ItemView.Click += (sender, args) => { };
            vh.ItemView.LongClick += (sender, args) => { };

            // Assigning null references the ItemsSource setter, the property bound to supply the
            // list items.
            list.ItemsSource = null;
            list.Click += (sender, args) => { };
        }

        public void Include(CheckedTextView text)
        {
            text.AfterTextChanged += (sender, args) => text.Text = text.Text + "";
            text.Hint = text.Hint + "";
        }

        public void Include(CheckBox checkBox)
        {
            checkBox.CheckedChange += (sender, args) => checkBox.Checked = !checkBox.Checked;
        }

        public void Include(Switch @switch)
        {
            @switch.CheckedChange += (sender, args) => @switch.Checked = !@switch.Checked;
        }

        public void Include(ConsoleColor color)
        {
            // Touches Console writing and the ForegroundColor getter and setter with several color
            // values.
            Console.Write("");
            Console.WriteLine("");
            var color2 = Console.ForegroundColor;
            Console.ForegroundColor = ConsoleColor.Red;
            Console.ForegroundColor = ConsoleColor.Yellow;
            Console.ForegroundColor = ConsoleColor.Magenta;
            Console.ForegroundColor = ConsoleColor.White;
            Console.ForegroundColor = ConsoleColor.Gray;
            Console.ForegroundColor = ConsoleColor.DarkGray;
        }
    }
}
