/*
 * Shows a list of options and closes with the Id of the one the user taps. Tapping a disabled
 * option does nothing, so the dialog stays open.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using BrivoVex.Core.Interfaces;
using BrivoVex.Core.Models;
using MvvmCross.Plugin.FieldBinding;
using Newtonsoft.Json;

namespace BrivoVex.Core.ViewModels.Common
{
    public class PromptDialogViewModel : BaseViewModel<IEnumerable<PromptDialogOption>, long?>
    {
        public INCList<PromptDialogOption> Options = new NCList<PromptDialogOption>();

        private readonly INavigationWrapperService _navigationService;

        public PromptDialogViewModel(INavigationWrapperService navigationService)
        {
            _navigationService = navigationService;
        }

        public override void Prepare(IEnumerable<PromptDialogOption> options)
        {
            // The sequence is copied into a list once, so the view does not enumerate the caller's
            // sequence again; a null argument makes ToList throw.
            Options.Value = options.ToList();
            RaiseAllPropertiesChanged();
        }

        private Task CloseAsync(long? value, CancellationToken token)
        {
            return _navigationService.Close(this, value, token);
        }

        public Task SelectOptionAsync(PromptDialogOption option)
        {
            // Returning a completed task lets the caller await it even though nothing happens.
            if (option.Disabled)
                return Task.CompletedTask;
            return CloseAsync(option.Id, CancellationToken.None);
        }

        public override Task<bool> CanNavigate()
        {
            // This dialog has no precondition and can always be opened.
            return Task.FromResult(true);
        }
    }
}
