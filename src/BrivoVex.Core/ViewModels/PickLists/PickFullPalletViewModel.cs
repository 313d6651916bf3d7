/*
 * Shows a container for a full-pallet pick. It closes with true when the user confirms and false
 * when they cancel. Navigation to it is allowed only when a location is selected.
 */
using BrivoVex.Core.Interfaces;
using BrivoVex.Core.Models;
using BrivoVex.Core.ViewModels.Base;
using MvvmCross.Plugin.FieldBinding;
using Serilog;
using System.Threading.Tasks;

namespace BrivoVex.Core.ViewModels.PickLists
{
    public class PickFullPalletViewModel : BaseViewModel<ContainerModel, bool>
    {
        private readonly INavigationWrapperService _navigationService;
        private readonly ILocationsService _locationsService;
        
        public readonly INC<ContainerModel> Container = new NC<ContainerModel>();

        public PickFullPalletViewModel(INavigationWrapperService navigationService,
            ILocationsService locationsService)
        {
            _navigationService = navigationService;
            _locationsService = locationsService;
        }

        public override void Prepare(ContainerModel parameter)
        {
            // A null parameter leaves Container unchanged and raises no property change.
            if (parameter == null)
                return;

            Container.Value = parameter;
            // Raises change notifications for all properties, so bindings pick up the new
            // container.
            this.RaiseAllPropertiesChanged();
        }

        public Task OnConfirmPickAsync()
        {
            return CloseAsync(true);
        }
        
        public Task CancelAsync()
        {
            return CloseAsync(false);
        }
        
        Task CloseAsync(bool confirm) => _navigationService.Close(this, confirm);
        
        public override Task<bool> CanNavigate()
        {
            return Task.FromResult(BrivoVex.Core.Common.HasLocationSelected(_locationsService));
        }
    }
}
