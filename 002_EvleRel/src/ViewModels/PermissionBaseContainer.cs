/*
 * Derives view, use and manage rights for a wrapped model from an abstract ownership flag and a
 * numeric authorization level. An owner has every right. For anyone else the level is cast
 * straight to Permission and checked by exact match, and the CanView and CanUse chain makes a
 * higher right imply the lower ones.
 */
using Ralmero.Forms.ViewModels;

namespace EvleRel.ViewModels
{
    public abstract class PermissionBaseContainer<TModel, TViewModel> : Container<TModel, TViewModel> where TViewModel : ViewModel
    {
        private bool _isNew;

        public bool IsNew
        {
            get { return _isNew; }
            set
            {
                _isNew = value;
                OnPropertyChanged();
                // CanManageOrIsNew depends on IsNew, so its binding is refreshed as well.
                OnPropertyChanged(nameof(CanManageOrIsNew));
            }
        }

        public abstract int? AuthorizationLevelValue { get; }
        public abstract bool? IsOwnedByMe { get; }

        /// <summary>
        /// Unknown ownership (null) counts as owned, so the model is not shown as shared.
        /// </summary>
        public bool IsShared => !(IsOwnedByMe ?? true);
        public bool CanView => CanUse || HasPermissionTo(Permission.View);
        public bool CanUse => CanManage || HasPermissionTo(Permission.Use);
        public bool CanManage => HasPermissionTo(Permission.Manage);
        public bool CanManageOrIsNew => IsNew || CanManage;

        public Permission AuthorizedControlLevel
        {
            get
            {
                // A missing level means no rights at all.
                if (AuthorizationLevelValue != null)
                {
                    return GetControlRights(AuthorizationLevelValue.Value);
                }
                return Permission.Nothing;
            }
        }

        public enum Permission
        {
            Nothing = 0,
            View = 1,
            Use = 2,
            Manage = 3
        }

        /// <summary>
        /// The rights are computed properties without setters, so the constructor announces them
        /// once for bindings.
        /// </summary>
        public PermissionBaseContainer(TModel model, TViewModel viewModel) : base(model, viewModel)
        {
            OnPropertyChanged(nameof(CanView));
            OnPropertyChanged(nameof(CanUse));
            OnPropertyChanged(nameof(CanManage));
            OnPropertyChanged(nameof(AuthorizedControlLevel));
            OnPropertyChanged(nameof(IsShared));
        }

        protected bool HasPermissionTo(Permission permission)
        {
            // Non-owners need an exact match: level 2 passes Use but not Manage, while CanView
            // still holds through CanUse. A level outside 0 to 3 matches nothing, so every right
            // is false.
            return (IsOwnedByMe ?? false) || AuthorizedControlLevel == permission;
        }

        protected virtual Permission GetControlRights(int authorizationLevel)
        {
            // The cast does not check the range; derived classes can override this to map a
            // different level scheme.
            return (Permission)(authorizationLevel);
        }
    }
}
