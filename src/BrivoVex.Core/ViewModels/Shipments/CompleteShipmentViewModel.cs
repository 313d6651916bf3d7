/*
 * Drives the screen that closes an outbound shipment: the user adds or removes photos, types a
 * seal number, optionally picks a load, and then submits everything to the shipments API. Prepare
 * receives the shipment and the user's location, and Initialize restores any work cached in memory
 * for this container. If nothing was cached, Initialize downloads the shipment's existing files
 * instead. Every edit rewrites the cache and recomputes CanSubmit from the picture count and the
 * location and destination rules. CompleteAsync picks one of two API endpoints, clears the cache
 * on success and closes the view, while ViewDestroy reports a null result when the user leaves any
 * other way.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using JalreRo.Mobile.Api.Client;
using Acr.UserDialogs;
using JalreRo.Mobile.Api.Client.Interfaces;
using BrivoVex.Core.Interfaces;
using BrivoVex.Core.Models;
using Microsoft.Extensions.Caching.Memory;
using MvvmCross.Commands;
using MvvmCross.Plugin.FieldBinding;
using MvvmCross.ViewModels;

namespace BrivoVex.Core.ViewModels.Shipments
{
    public class CompleteShipmentViewModel : BaseViewModel<WarehousingOutboundShipmentModel?, ReturnToViewModel>
    {
        private readonly IWarehousingOutboundShipmentsApiClient _shipmentClient;
        private readonly INavigationWrapperService _navigationService;
        private readonly ILocationsService _locationsService;
        private readonly IWebClientWrapperService _webClientWrapper;
        private readonly IUserDialogs _userDialogs;
        private readonly INetworkConnectivityService _connectivityService;
        private readonly ICameraService _cameraService;
        private readonly IMemoryCache _memoryCache;
        private readonly ICtMobileLogger<CompleteShipmentViewModel> _logger;
        /// <summary>
        /// Observable built from SealNumber.Changed in Initialize, so typing is throttled before
        /// each cache write.
        /// </summary>
        private IObservable<System.Reactive.EventPattern<object>>? _sealNumberSequence;
        /// <summary>
        /// Raised after a throttled seal number change has been cached, on whatever thread the
        /// throttle timer fires.
        /// </summary>
        public EventHandler? SealNumberUpdated;
        public EventHandler? ImagesUpdated;

        public IMvxCommand? RemovePictureCommand { get; set; }

        /// <summary>
        /// Holds both pictures already stored on the server (FileId set) and new camera pictures
        /// (FileId null); only the new ones are uploaded on completion.
        /// </summary>
        public readonly MvvmCross.ViewModels.MvxObservableCollection<Picture> Images = new MvvmCross.ViewModels.MvxObservableCollection<Picture>();
        /// <summary>
        /// Server file ids the user removed, sent as DeleteFileIds on completion and used in
        /// Initialize to skip downloading those files.
        /// </summary>
        public List<long> RemovedPictureIds = new List<long>();

        /// <summary>
        /// Stays false until something outside this class enables it; AddPictureAsync refuses to
        /// open the camera while it is false.
        /// </summary>
        public readonly INC<bool> CameraEnabled = new  NC<bool>(false);
        public readonly INC<WarehousingOutboundShipmentModel> Shipment = new NC<WarehousingOutboundShipmentModel>();
        public readonly INC<CompanyLocationDto> UserLocation = new NC<CompanyLocationDto>();
        public readonly INCString SealNumber = new NCString();

        /// <summary>
        /// Recomputed by SetCanSubmit; CompleteAsync also clears it while the request is in flight
        /// to block a second submit.
        /// </summary>
        public readonly INC<bool> CanSubmit = new NC<bool>(false);
        /// <summary>
        /// Turned off once 26 or more pictures are held and turned back on by removal when the
        /// count drops below 26.
        /// </summary>
        public readonly INC<bool> CanAddPictures = new NC<bool>(true);
        // flag for when the shipment doesn't NEED to be assigned to a load
        // user can assign to a load if not null, or click finalize button
        // ----
        // This option of assign or finalize only applies if user is at the warehouse
        // and the final destination is a store.
        // Also applies if we originally assigned it to no load but we want to go assign to
        // one now.
        // or if shipment is going to a supplier or offsite warehouse.
        public readonly INC<bool> CanViewLoadLayout = new NC<bool>(false);
        /// <summary>
        /// Hidden once a child container already carries a load, since the load layout is then
        /// shown as "Assigned" instead.
        /// </summary>
        public readonly INC<bool> CanViewAssignLoadButton = new NC<bool>(false);
        public readonly INCString ShipmentLoadId = new NCString();

        /// <summary>
        /// Set just before closing after a successful API completion, so ViewDestroy can tell that
        /// close apart from a back navigation.
        /// </summary>
        public bool WasClosedFromAPIComplete = false;

        public CompleteShipmentViewModel(IWarehousingOutboundShipmentsApiClient shipmentClient,
            INavigationWrapperService navigationService, ILocationsService locationsService, IUserDialogs userDialogs,
            INetworkConnectivityService connectivityService, ICameraService cameraService, IMemoryCache memoryCache,
            ICtMobileLogger<CompleteShipmentViewModel> logger, IWebClientWrapperService webClientWrapper)
        {
            _shipmentClient = shipmentClient;
            _navigationService = navigationService;
            _locationsService = locationsService;
            _userDialogs = userDialogs;
            _connectivityService = connectivityService;
            _cameraService = cameraService;
            _memoryCache = memoryCache;
            _logger = logger;
            _webClientWrapper = webClientWrapper;
        }

        public override void Prepare(WarehousingOutboundShipmentModel? model)
        {
            // Initialize and the rule methods read Shipment.Value and UserLocation.Value without
            // null checks, so both are expected to be set here first.
            Shipment.Value = model;
            UserLocation.Value = _locationsService.GetVendorsPreferredLocation();
        }

        public override Task Initialize()
        {
            // Only a Picture argument is accepted; the async void handler runs the confirm dialog
            // without being awaited by the command.
            RemovePictureCommand = new MvxCommand<Picture>(RemovePictureAsync);

            // Must run before the download below so that RemovedPictureIds is filled and removed
            // server files are filtered out.
            ReadCache();
            // Cached images take priority: server files are downloaded only when the cache held no
            // pictures.
            if (Images.Count == 0)
            {
                if (Shipment.Value.Container.Files?.Count > 0)
                {
                    // Lazy query: each file is downloaded synchronously, one after another, when
                    // AddRange enumerates it on this thread.
                    IEnumerable<Picture> images = Shipment.Value.Container.Files.Where(x => !RemovedPictureIds.Contains(x.Id.Value)).Select(x =>
                    {
                        return new Picture()
                        {
                            FileId = x.Id.Value,
                            Bytes = _webClientWrapper.DownloadData(x.File.Path)
                        };
                    });
                    // The downloaded pictures keep their FileId, so they are never re-uploaded and
                    // can be flagged for deletion if removed.
                    Images.AddRange(images);
                    SetCanSubmit();
                }
            }

            SetFinalizeAndAssignButtonsVisibility();

            // The handlers subscribe and unsubscribe the observable on SealNumber.Changed, so each
            // keystroke becomes an event in the sequence.
            _sealNumberSequence = Observable.FromEventPattern(h => SealNumber.Changed += h, h => SealNumber.Changed -= h);
            // Throttle emits only after one second with no further change, so typing "AB12"
            // quickly produces a single cache write with the final value.
            _sealNumberSequence.Throttle(TimeSpan.FromSeconds(1)).Subscribe(args =>
            {
                SealNumberChanged();
            });

            return base.Initialize();
        }

        private void SealNumberChanged()
        {
            // UpdateCache also calls SetCanSubmit, so every throttled seal change refreshes the
            // submit state.
            UpdateCache();
            SealNumberUpdated?.Invoke(this, null);
        }

        public async Task AddPictureAsync()
        {
            if (!CameraEnabled.Value)
            {
                // Shows an alert and returns without touching the images when camera permission
                // has not been granted.
                await _userDialogs.AlertAsync(new AlertConfig()
                {
                    Message = "You must give permission to use the camera."
                })
                    .ConfigureAwait(false);
                return;
            }

            // The arguments 800 and 90 are passed to the camera service as they stand; a null
            // result means no picture was taken.
            Picture? image = await _cameraService.TakePictureAsync(800, 90).ConfigureAwait(false);
            if (image == null)
            {
                return;
            }

            Images.Add(image);
            // The limit is checked only after adding, so the 26th picture is accepted and then the
            // add button is disabled.
            if (Images.Count >= 26)
            {
                CanAddPictures.Value = false;
            }

            // The new picture is cached before observers are told, so the cached state already
            // includes it.
            UpdateCache();
            ImagesUpdated?.Invoke(this, null);
        }

        /// <summary>
        /// Derived from the container id, so work cached for one shipment is restored only when the
        /// same container is opened again.
        /// </summary>
        private string CacheKey => $"shipment_{Shipment.Value?.Container?.ContainerId}";

        private void UpdateCache()
        {
            // Cache seal and images.
            _memoryCache.Set(CacheKey, (SealNumber.Value, Images.ToArray(), RemovedPictureIds.ToArray()));
            SetCanSubmit();
        }

        private void ReadCache()
        {
            // Cache seal and images.
            var cache = _memoryCache.Get<(string?, Picture[]?, long[])>(CacheKey);
            if (!string.IsNullOrWhiteSpace(cache.Item1))
            {
                // A cached seal is restored only if it has visible characters, so a blank cached
                // value never overwrites the field.
                SealNumber.Value = cache.Item1;
            }
            if (cache.Item2 != null && cache.Item2.Length > 0)
            {
                Images.AddRange(cache.Item2);
            }
            if (cache.Item3 != null && cache.Item3.Length > 0)
            {
                RemovedPictureIds.AddRange(cache.Item3);
            }
            SetCanSubmit();
        }

        private void SetCanSubmit()
        {
            // A picture is the base requirement; the two rules below can only turn CanSubmit off
            // again, never on.
            if (Images.Count <= 0)
            {
                CanSubmit.Value = false;
            }
            else
            {
                CanSubmit.Value = true;
            }

            // if warehouse is a supplier and the final destination will not be a store
            // then we need to assign a load.
            if (UserLocation.Value.IsLocationTypeASupplier() &&
                !Shipment.Value.IsIntendedDestinationAnOffsiteWarehouse())
            {
                // A null AssignedToNoLoad means the user has neither chosen a load nor chosen no
                // load yet.
                if (Shipment.Value.AssignedToNoLoad == null)
                {
                    CanSubmit.Value = false;
                }
            }

            // user is at a warehouse and isn't going to a supplier or offsite warehouse, so we will
            // need to assign a load
            if (!UserLocation.Value.IsLocationTypeASupplier() && !Shipment.Value.IsIntendedDestinationAStore())
            {
                // is the load not assigned and childrens don't have on either
                if (Shipment.Value.AssignedToNoLoad == null && !Shipment.Value.HasLoadBeenAssignedToChildrenContainersPreviously())
                {
                    CanSubmit.Value = false;
                }
            }
        }

        /// <summary>
        /// Sets whether the load section and the assign button are shown, and what text appears as
        /// the load id.
        /// </summary>
        private void SetFinalizeAndAssignButtonsVisibility()
        {
            // Store destinations, and supplier locations shipping to an offsite warehouse,
            // complete without any load, so both load controls are hidden.
            if (Shipment.Value.IsIntendedDestinationAStore() || (UserLocation.Value.IsLocationTypeASupplier() && Shipment.Value.IsIntendedDestinationAnOffsiteWarehouse()))
            {
                CanViewLoadLayout.Value = false;
                CanViewAssignLoadButton.Value = false;
                return;
            }

            // No load decision made yet: show the load section with the assign button, labelled
            // with the current load's id if one exists.
            if (Shipment.Value.AssignedToNoLoad == null && !Shipment.Value.HasLoadBeenAssignedToChildrenContainersPreviously())
            {
                CanViewLoadLayout.Value = true;
                CanViewAssignLoadButton.Value = true;
                ShipmentLoadId.Value = Shipment.Value.Load?.JalreRoId ?? "";
                return;
            }

            // lets show load
            if (Shipment.Value.IsOutboundShipmentAssignedToLoad() &&
                Shipment.Value.AssignedToNoLoad == false
                || Shipment.Value.AssignedToNoLoad == true
                || Shipment.Value.HasLoadBeenAssignedToChildrenContainersPreviously())
            {
                CanViewLoadLayout.Value = true;
                CanViewAssignLoadButton.Value= !Shipment.Value.HasLoadBeenAssignedToChildrenContainersPreviously();
                // When a child container already carries the load, the label reads "Assigned";
                // otherwise it shows the load id or "No Load Selected".
                if (!Shipment.Value.HasLoadBeenAssignedToChildrenContainersPreviously())
                {
                    ShipmentLoadId.Value = Shipment.Value.Load == null ? "No Load Selected" : Shipment.Value.Load?.JalreRoId;
                }
                else
                {
                    ShipmentLoadId.Value = "Assigned";
                }
            }
        }

        public async Task GoToExistingLoads()
        {
            // The current shipment is sent to the load picker, which returns the shipment with its
            // updated load choice.
            var shipment = Shipment.Value;
            var returnShipment =
                await _navigationService.Navigate<AssignShipmentToExistingLoadViewModel, WarehousingOutboundShipmentModel,
                    WarehousingOutboundShipmentModel>(shipment);
            // A null return, such as backing out of the picker, keeps the current shipment
            // unchanged.
            if (returnShipment != null)
            {
                Shipment.Value = returnShipment;
            }

            // Both recomputes are needed because the load choice feeds into the submit rule and
            // into button visibility.
            SetCanSubmit();
            SetFinalizeAndAssignButtonsVisibility();
        }

        public async void RemovePictureAsync(Picture picture)
        {
            // Nothing changes unless the user answers Yes to this confirmation.
            var config = new ConfirmConfig();
            config.UseYesNo();
            config.Message = "Are you sure you want to remove this image?";
            var remove = await _userDialogs.ConfirmAsync(config);
            if (remove)
            {
                // Only server-side pictures have a FileId; removing a new camera picture just
                // drops it from the list.
                if (picture.FileId != null)
                {
                    RemovedPictureIds.Add(picture.FileId.Value);
                }
                Images.Remove(picture);
                CanAddPictures.Value = Images.Count < 26;
                UpdateCache();
            }
        }

        public async Task CompleteAsync()
        {
            // Returns silently when submission is not allowed, including while a previous request
            // is still running.
            if (!CanSubmit.Value)
            {
                return;
            }

            // Validate runs the rule from AddValidationRules, so an empty image list shows its
            // message in this alert.
            if (!Validate())
            {
                await _userDialogs.AlertAsync(new AlertConfig()
                {
                    Message = string.Join("\n", Errors.Values)
                });
                return;
            }

            // Default text, kept when neither branch below matches.
            string message = "Please confirm you are ready to close the shipment and create an outbound load.";
            if (!Shipment.Value.IsIntendedDestinationAStore() && !Shipment.Value.HasLoadBeenAssignedToChildrenContainersPreviously() && !UserLocation.Value.IsLocationTypeASupplier() &&
                !Shipment.Value.IsIntendedDestinationAnOffsiteWarehouse())
            {
                // AssignedToNoLoad false means a load was picked; true or null gets the no load
                // wording.
                if (Shipment.Value.AssignedToNoLoad != null && Shipment.Value.AssignedToNoLoad.Value == false)
                {
                    message = "Please confirm you are ready to close the shipment and assign the outbound load.";
                }
                else
                {
                    message = "Please confirm you are ready to close the shipment with no outbound load assigned.";
                }
            }
            else if (!Shipment.Value.IsIntendedDestinationAStore() && Shipment.Value.HasLoadBeenAssignedToChildrenContainersPreviously() || (UserLocation.Value.IsLocationTypeASupplier() && !Shipment.Value.IsIntendedDestinationAnOffsiteWarehouse()))
            {
                message = "Please confirm you are ready to close the shipment.";
            }

            var confirm = await _userDialogs.ConfirmAsync(new ConfirmConfig()
            {
                Message = message
            });
            if (!confirm)
            {
                return;
            }

            // Disabled during the request and restored afterwards whatever the outcome, so a
            // failed attempt can be retried.
            CanSubmit.Value = false;

            var shipment = Shipment.Value;
            ResponseWrapper response = new ResponseWrapper();
            // if destination is store or final destination is offsite warehouse or warehouse type is supplier and destination is a store or an offsite warehouse
            if (Shipment.Value.IsIntendedDestinationAStore() || (UserLocation.Value.IsLocationTypeASupplier() && Shipment.Value.IsIntendedDestinationAnOffsiteWarehouse()))
            {
                response = await new CtApiRequest<ResponseWrapper>()
                    .WithLogger(_logger)
                    .WithUserDialog(_userDialogs)
                    .WithNetworkConnectivityService(_connectivityService)
                    .WithLoadingMessage("Completing shipment...")
                    .WithErrorMessage("Unable to complete shipment.")
                    .SendAsync(() =>
                    {
                        return _shipmentClient.WarehousingOutboundShipments_CompleteWarehousingOutboundShipmentAsync(
                            shipment.Container.CompanyLocationId, "1.0-mobile",
                            new CompleteWarehousingOutboundShipmentRequestViewModel()
                            {
                                OutboundShipmentId = shipment.Container.ContainerId.GetValueOrDefault(),
                                SealNumber = SealNumber.Value,
                                DeleteFileIds = RemovedPictureIds,
                                Files = Images.Where(x =>
                                {
                                    // Only pictures not yet stored on the server are uploaded;
                                    // existing files stay unless listed in DeleteFileIds.
                                    return !x.FileId.HasValue;
                                }).Select((x, i) =>
                                {
                                    return new OrderFileViewModel()
                                    {
                                        IsDefault = false,
                                        ContainerId = shipment.Container.ContainerId,
                                        File = new FileViewModel()
                                        {
                                            Contents = x.Base64,
                                            IsNew = true,
                                            ContentType = x.ContentType,
                                            Name = $"Shipment_{shipment.Container.Container}_{i}",
                                            FileExtension = x.FileExtension
                                        }
                                    };
                                }).ToArray()
                            });
                    }).ConfigureAwait(false);
            }
            else
            {
                // Read before the request; it is passed as its own argument to the endpoint that
                // completes the shipment and assigns the load together.
                var loadId = Shipment.Value.Load?.LoadId;
                response = await new CtApiRequest<ResponseWrapper>()
                    .WithLogger(_logger)
                    .WithUserDialog(_userDialogs)
                    .WithNetworkConnectivityService(_connectivityService)
                    .WithLoadingMessage("Completing shipment...")
                    .WithErrorMessage("Unable to complete shipment.")
                    .SendAsync(() =>
                    {
                        return _shipmentClient.WarehousingOutboundShipments_CompleteAndAssignLoadToIndirectDestinationWarehousingOutboundShipmentAsync(
                            shipment.Container.CompanyLocationId, loadId, "1.0-mobile",
                            new CompleteWarehousingOutboundShipmentRequestViewModel()
                            {
                                OutboundShipmentId = shipment.Container.ContainerId.GetValueOrDefault(),
                                SealNumber = SealNumber.Value,
                                DeleteFileIds = RemovedPictureIds,
                                Files = Images.Where(x =>
                                {
                                    return !x.FileId.HasValue;
                                }).Select((x, i) =>
                                {
                                    return new OrderFileViewModel()
                                    {
                                        IsDefault = false,
                                        ContainerId = shipment.Container.ContainerId,
                                        File = new FileViewModel()
                                        {
                                            Contents = x.Base64,
                                            IsNew = true,
                                            ContentType = x.ContentType,
                                            Name = $"Shipment_{shipment.Container.Container}_{i}",
                                            FileExtension = x.FileExtension
                                        }
                                    };
                                }).ToArray()
                            });
                    }).ConfigureAwait(false);
            }
            CanSubmit.Value = true;
            // On failure only the first error message is shown, and the cache is kept so the
            // user's pictures and seal survive a retry.
            if (response.IsError == true)
            {
                await _userDialogs.AlertAsync(new AlertConfig()
                {
                    Message = response.ErrorMessages?.FirstOrDefault()
                });
                return;
            }

            // The cache entry is cleared only after a successful completion, so reopening this
            // container starts from the server state.
            _memoryCache.Remove(CacheKey);
            WasClosedFromAPIComplete = true;
            await _navigationService.Close(this, new ReturnToViewModel()
            {
                ViewType = ReturnToView.CompleteShipmentViewModel
            });
        }

        public override Task<bool> CanNavigate()
        {
            // Navigation to this screen is allowed only when a location is selected.
            return Task.FromResult(BrivoVex.Core.Common.HasLocationSelected(_locationsService));
        }

        protected override void AddValidationRules(MvvmValidation.ValidationHelper validator)
        {
            // Registered under the Images property name; it is the only check Validate applies
            // before CompleteAsync asks for confirmation.
            validator.AddRule(nameof(Images),
                () => MvvmValidation.RuleResult.Assert(Images.Count > 0, "You must include at least one picture"));
        }

        public override void ViewDestroy(bool viewFinishing = true)
        {
            // On any close other than a successful completion, the caller awaiting this view model
            // receives a null result.
            if (!WasClosedFromAPIComplete)
            {
                // Userhit the back button
                CloseCompletionSource?.TrySetResult(null);
            }
            
        }
    }
}
