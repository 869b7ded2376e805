using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using SolviRo.Foodmanager;
using EvleRel.ViewModels;
using Ralmero.Forms.Navigation;
using Foodmanager.Mapping.Models;
using Xamarin.Forms;

namespace Foodmanager.ViewModels.Share
{
    /// <summary>
    /// Picks the role of a new or existing share of a fridge; Save pops with the share holding the chosen
    /// level, or with null when no role was chosen.
    /// </summary>
    public class PermissionViewModel : BaseViewModel
    {
        private readonly INavigation _navigation;
        private readonly FridgeModel _fridge;
        private readonly FridgeShareModel _share;
        private RoleContainer _selectedRole;

        public bool IsNewShare => _share == null;

        /// <summary>
        /// The levels a share can have: view, use and manage.
        /// </summary>
        public List<RoleContainer> Roles { get; }

        public RoleContainer SelectedRole
        {
            get => _selectedRole;
            set
            {
                _selectedRole = value;
                OnPropertyChanged();
            }
        }

        public ICommand SaveCommand { get; }

        public PermissionViewModel(INavigation navigation, FridgeModel fridge, FridgeShareModel share)
        {
            _navigation = navigation;
            _fridge = fridge;
            _share = share;
            Roles = Enumerable.Range(1, 3).Select(level => new RoleContainer(new RoleModel { ControlLevel = level }, this)).ToList();
            _selectedRole = Roles.FirstOrDefault(x => x.Model.ControlLevel == share?.ControlLevel);
            SaveCommand = new Command(Save);
        }

        private async void Save()
        {
            FridgeShareModel result = null;
            if (_selectedRole != null)
            {
                // An edited share keeps its id, so the caller updates it instead of creating a new one.
                result = _share ?? new FridgeShareModel { FridgeId = _fridge.Id };
                result.ControlLevel = _selectedRole.Model.ControlLevel;
            }

            try
            {
                await _navigation.PopWithResultAsync(result);
            }
            catch { /* ignore */ }
        }
    }
}
