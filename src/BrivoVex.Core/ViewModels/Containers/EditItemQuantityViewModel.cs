/*
 * Edits an item's quantity and hands the outcome back to the screen that opened it. Prepare seeds
 * the quantity component from the incoming model and keeps the original quantity. Cancel returns
 * that original with Confirmed false. Confirm returns the component's current quantity with
 * Confirmed true, but only after it validates.
 */
using System.Threading.Tasks;
using JalreRo.Mobile.Api.Client;
using BrivoVex.Core.Interfaces;
using BrivoVex.Core.Models;
using BrivoVex.Core.ViewModels.Common;
using MvvmCross.Plugin.FieldBinding;

namespace BrivoVex.Core.ViewModels.Containers
{
    public class EditItemQuantityViewModel : BaseViewModel<EditItemQuantityModel, EditItemQuantityModel>
    {
        private readonly ILocationsService _locationsService;
        private readonly INavigationWrapperService _navigationService;
        public readonly INC<OrderItem> Item = new NC<OrderItem>();
        /// <summary>
        /// The original quantity is kept separately so a cancel can return it after the component's
        /// value has been edited.
        /// </summary>
        public readonly INC<int> OriginalQuantity = new NC<int>();
        public readonly QuantityComponentViewModel QuantityComponentViewModel = new QuantityComponentViewModel();

        public EditItemQuantityViewModel(
            ILocationsService locationsService,
            INavigationWrapperService navigationService)
        {
            _locationsService = locationsService;
            _navigationService = navigationService;
        }

        public override Task<bool> CanNavigate()
        {
            return Task.FromResult(_locationsService.HasLocationSelected());
        }

        public override void Prepare(EditItemQuantityModel model)
        {
            Item.Value = model.Item;
            OriginalQuantity.Value = model.Quantity;
            QuantityComponentViewModel.CurrentQuantity.Value = model.Quantity;
            // The allowed range runs from 0 to int.MaxValue, so zero is an accepted quantity.
            QuantityComponentViewModel.MinimumQuantity.Value = 0;
            QuantityComponentViewModel.MaximumQuantity.Value = int.MaxValue;
        }

        public Task CancelAsync()
        {
            // Quantity is always populated, so a caller can read it without first checking
            // Confirmed.
            return _navigationService.Close(this, new EditItemQuantityModel
            {
                Item = Item.Value,
                Confirmed = false,
                Quantity = OriginalQuantity.Value
            });
        }

        public Task ConfirmQuantityAsync()
        {
            // When validation fails, the screen stays open and the returned completed task closes
            // nothing.
            if (!QuantityComponentViewModel.Validate())
                return Task.CompletedTask;

            return _navigationService.Close(this, new EditItemQuantityModel
            {
                Item = Item.Value,
                Confirmed = true,
                Quantity = QuantityComponentViewModel.CurrentQuantity.Value
            });
        }
    }
}
