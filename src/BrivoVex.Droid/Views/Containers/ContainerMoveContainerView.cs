/*
 * Move-container screen that moves keyboard focus between its slot and container text boxes as the
 * view model's slot validity changes. After view state is restored it caches the view model,
 * subscribes to SlotIsValid.Changed, looks up both boxes and sets the initial focus. The
 * subscription is removed in OnDestroyView.
 */
using System;
using Android.OS;
using Android.Widget;
using BrivoVex.Core.ViewModels.Containers;
using BrivoVex.Core.ViewModels.Main;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace BrivoVex.Droid.Views.Containers
{
    [MvxFragmentPresentation(typeof(MainContainerViewModel), Resource.Id.main_content, true,
         popBackStack: MvxPopBackStack.ToRoot)]
    public class ContainerMoveContainerView : BaseFragment<ContainerMoveContainerViewModel>
    {
        /// <summary>
        /// Set in OnViewStateRestored; OnDestroyView uses it to unsubscribe, so that method must
        /// have run first.
        /// </summary>
        ContainerMoveContainerViewModel _vm;
        private EditText _slotTextBox;
        private EditText _containerTextBox;

        protected override int FragmentLayoutId => Resource.Layout.fragment_container_move_container;

        protected override string Title => GetString(Resource.String.title_move_container);

        public override void OnViewStateRestored(Bundle savedInstanceState)
        {
            base.OnViewStateRestored(savedInstanceState);

            _vm = (ContainerMoveContainerViewModel) DataContext;
            _vm.SlotIsValid.Changed += OnSlotIsValidChangedAsync;
            // Both boxes are found through the hosting activity, not the fragment's own view.
            _slotTextBox = this.Activity.FindViewById<EditText>(Resource.Id.container_move_container_slot_text);
            _containerTextBox = this.Activity.FindViewById<EditText>(Resource.Id.container_move_container_container_text);
            // Sets focus for the current slot state right away, because Changed only fires on
            // later changes.
            OnSlotUpdated();
        }

        public override void OnDestroyView()
        {
            base.OnDestroyView();
            _vm.SlotIsValid.Changed -= OnSlotIsValidChangedAsync;
        }

        /// <summary>
        /// Both parameters are optional, so it matches the event handler signature and can also be
        /// called with no arguments.
        /// </summary>
        public void OnSlotIsValidChangedAsync(Object sender = null, EventArgs e = null)
        {
            OnSlotUpdated();
        }

        public void OnSlotUpdated()
        {
            // If the slot is valid, focus goes on to the container box. Otherwise it stays on the
            // slot box until a valid slot is entered.
            if (_vm.SlotIsValid.Value)
            {
                _containerTextBox.RequestFocus();
            }
            else { _slotTextBox.RequestFocus(); }
        }
    }
}
