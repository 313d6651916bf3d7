/*
 * Builds a name/value list for an admin-only debug screen. It starts with the app version and
 * build, then adds every public property of the injected configuration, read by reflection,
 * leaving out the one named DefaultPassword. The values are filled during Initialize.
 */
using BrivoVex.Core.Interfaces;
using BrivoVex.Core.Models;
using MvvmCross.Commands;
using MvvmCross.Plugin;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using JalreRo.Mobile.Api.Client;

namespace BrivoVex.Core.ViewModels.Admin
{
    public class DebugViewModel : BaseViewModel
    {
        private readonly IUserInfoProviderService _userInfoProviderService;
        private readonly JalreRoConfig _config;
        private readonly IAppVersion _appVersion;
        /// <summary>
        /// The dictionary is created once per instance, and its keys are added with Add, so the
        /// list is meant to be filled a single time.
        /// </summary>
        public readonly FieldBinding.INCDictionary<string, string> DebugValues = new FieldBinding.NCDictionary<string, string>(new Dictionary<string, string>());

        public DebugViewModel(
            IUserInfoProviderService userInfoProviderService,
            JalreRoConfig config,
            IAppVersion appVersion
            )
        {
            _userInfoProviderService = userInfoProviderService;
            _config = config;
            _appVersion = appVersion;
        }

        public override Task Initialize()
        {
            SetDebugValues();

            return base.Initialize();
        }

        private void SetDebugValues()
        {
            // "Version" and "Build" are added before the configuration properties, so they come
            // first in insertion order.
            DebugValues.Value.Add("Version", _appVersion.GetVersion());
            DebugValues.Value.Add("Build", _appVersion.GetBuild().ToString());
            // Reflection runs over the runtime type of the config, so properties of a subtype are
            // listed too; each property name becomes a key.
            foreach (var prop in _config.GetType().GetProperties())
            {
                // This name is skipped so that its value never appears on the debug screen.
                if (prop.Name != "DefaultPassword")
                {
                    // A property whose value is null is stored with a null value rather than being
                    // skipped.
                    var value = prop.GetValue(_config)?.ToString();
                    DebugValues.Value.Add(prop.Name, value);
                }
            }
        }

        public override Task<bool> CanNavigate()
        {
            return Task.FromResult(_userInfoProviderService.GetUserInfo()?.IsAdministrator() ?? false);
        }

    }
}
