/*
 * Pairs a RoleModel with a PermissionViewModel through the generic container base.
 */
using Foodmanager.Mapping.Models;

namespace Foodmanager.ViewModels.Share
{
    public class RoleContainer : Ralmero.Forms.ViewModels.Container<RoleModel, PermissionViewModel>
    {
        public RoleContainer(RoleModel model, PermissionViewModel viewModel) : base(model, viewModel) { }
    }
}
