// Stand-in for the app's backend: fridges, their trays, the tray types (cooling levels) and fridge
// sharing (Fridge, FridgeTray, FridgeTrayType and FridgeSharing controllers).
using System;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using SolviRo.Const;
using SolviRo.Dto;
using SolviRo.Foodmanager;
using SolviRo.Utility;

namespace Foodmanager.Server
{
    public static class FridgeEndpoints
    {
        public static void Map(WebApplication app)
        {
            Api.Map(app, "GET", "api/v1/Fridge/GetFridgesOfUser", c =>
                Api.Json(c.Store.Fridges.Where(f => c.Store.Level(c.User, f) >= Store.View).OrderBy(f => f.FridgeName).Select(f => FridgeView(c, f))));

            // True when the user may put food into at least one tray.
            Api.Map(app, "GET", "api/v1/Fridge/HasFridgeWithTrays", c =>
                Api.Json(c.Store.Trays.Any(t => c.Store.Level(c.User, c.Store.FridgeOf(t)) >= Store.Use)));

            Api.Map(app, "GET", "api/v1/Fridge/GetFridge", c => Api.Json(FridgeView(c, c.Store.Fridge(c.User, c.QueryGuid("fridgeId"), Store.View))));

            Api.Map(app, "POST", "api/v1/Fridge/AddFridge", c =>
            {
                var fridge = Api.Valid(c.Read<FridgeModel>());
                fridge.Id = Guid.NewGuid();
                fridge.UserId = c.User.Id;
                fridge.Created = DateTime.Now;
                c.Store.Fridges.Add(fridge);
                return Api.Json(FridgeView(c, fridge));
            });

            Api.Map(app, "PUT", "api/v1/Fridge/EditFridge", c =>
            {
                var fridge = c.Store.Fridge(c.User, c.QueryGuid("fridgeId"), Store.Manage);
                var model = Api.Valid(c.Read<FridgeModel>());
                fridge.FridgeName = model.FridgeName;
                fridge.FridgeDescription = model.FridgeDescription;
                return Api.Json(FridgeView(c, fridge));
            });

            // Only the owner deletes a fridge; its trays, food and shares go with it.
            Api.Map(app, "DELETE", "api/v1/Fridge/DeleteFridge", c =>
            {
                var fridge = c.Store.Fridge(c.User, c.QueryGuid("fridgeId"), Store.View);
                if (fridge.UserId != c.User.Id)
                {
                    throw new ApiError(403);
                }

                var view = FridgeView(c, fridge);
                c.Store.RemoveTrays(t => t.FridgeId == fridge.Id);
                c.Store.FridgeShares.RemoveAll(s => s.FridgeId == fridge.Id);
                c.Store.Fridges.Remove(fridge);
                return Api.Json(view);
            });

            Api.Map(app, "GET", "api/v1/FridgeTray/GetTraysOfFridge", c =>
            {
                var fridge = c.Store.Fridge(c.User, c.QueryGuid("fridgeId"), Store.View);
                return Api.Json(c.Store.Trays.Where(t => t.FridgeId == fridge.Id).Select(t => TrayView(c, t)));
            });

            Api.Map(app, "GET", "api/v1/FridgeTray/GetFridgeTray", c => Api.Json(TrayView(c, c.Store.Tray(c.User, c.QueryGuid("fridgeTrayId"), Store.View))));

            Api.Map(app, "GET", "api/v1/FridgeTray/GetUseableTrays", c =>
                Api.Json(c.Store.Trays.Select(t => (Tray: t, Fridge: c.Store.FridgeOf(t)))
                    .Where(x => c.Store.Level(c.User, x.Fridge) >= Store.Use)
                    .OrderBy(x => x.Fridge.FridgeName).ThenBy(x => x.Tray.TrayName)
                    .Select(x => new FridgeAndTrayInformationModel(x.Fridge.Id, x.Tray.Id, x.Fridge.FridgeName, x.Tray.TrayName, x.Tray.Stars))));

            Api.Map(app, "POST", "api/v1/FridgeTray/AddFridgeTray", c =>
            {
                var tray = Api.Valid(c.Read<FridgeTrayModel>());
                c.Store.Fridge(c.User, tray.FridgeId, Store.Manage);
                tray.Id = Guid.NewGuid();
                tray.UserId = c.User.Id;
                tray.Created = DateTime.Now;
                SetType(c, tray, tray.Stars);
                c.Store.Trays.Add(tray);
                return Api.Json(TrayView(c, tray));
            });

            Api.Map(app, "PUT", "api/v1/FridgeTray/EditFridgeTray", c =>
            {
                var tray = c.Store.Tray(c.User, c.QueryGuid("fridgeTrayId"), Store.Manage);
                var model = Api.Valid(c.Read<FridgeTrayModel>());
                tray.TrayName = model.TrayName;
                SetType(c, tray, model.Stars);
                return Api.Json(TrayView(c, tray));
            });

            Api.Map(app, "DELETE", "api/v1/FridgeTray/DeleteFridgeTray", c =>
            {
                var tray = c.Store.Tray(c.User, c.QueryGuid("fridgeTrayId"), Store.Manage);
                c.Store.RemoveTrays(t => t == tray);
                return Api.Done;
            });

            Api.Map(app, "GET", "api/v1/FridgeTrayType/GetTrayTypes", c => Api.Json(c.Store.TrayTypes));

            // The link carries a new token; the share has no receiver until someone confirms it.
            Api.Map(app, "POST", "api/v1/FridgeSharing/CreateShare", c =>
            {
                var dto = c.Read<CreateFridgeShareDto>();
                var fridge = c.Store.Fridge(c.User, dto.FridgeId, Store.Manage);
                var share = new FridgeShareModel
                {
                    Id = Guid.NewGuid(),
                    ShareToken = ShareTokenGenerator.GetToken(),
                    SharingUserId = c.User.Id,
                    FridgeId = fridge.Id,
                    ControlLevel = ShareLevel(dto.ControlLevel),
                    Created = DateTime.Now
                };
                c.Store.FridgeShares.Add(share);
                return Api.Json(PublicConstants.FridgeShareConfirmUri + share.ShareToken);
            });

            // The users the fridge is shared with (confirmed shares).
            Api.Map(app, "GET", "api/v1/FridgeSharing/GetSharesOfFridge", c =>
            {
                var fridge = c.Store.Fridge(c.User, c.QueryGuid("fridgeId"), Store.View);
                return Api.Json(c.Store.FridgeShares.Where(s => s.FridgeId == fridge.Id && s.ReceivingUserId != null).Select(s => ShareView(c, s)));
            });

            Api.Map(app, "PUT", "api/v1/FridgeSharing/UpdateShare", c =>
            {
                var dto = c.Read<UpdateFridgeShareDto>();
                var share = Share(c, s => s.Id == dto.ShareId);
                c.Store.Fridge(c.User, share.FridgeId, Store.Manage);
                share.ControlLevel = ShareLevel(dto.NewControlLevel);
                return Api.Json(ShareView(c, share));
            });

            // Managers remove shares; a receiver may also leave a fridge by removing their own.
            Api.Map(app, "DELETE", "api/v1/FridgeSharing/DeleteShare", c =>
            {
                var shareId = c.QueryGuid("shareId");
                var share = Share(c, s => s.Id == shareId);
                if (share.ReceivingUserId != c.User.Id)
                {
                    c.Store.Fridge(c.User, share.FridgeId, Store.Manage);
                }

                c.Store.FridgeShares.Remove(share);
                return Api.Done;
            });

            Api.Map(app, "GET", "api/v1/FridgeSharing/GetShareByShareToken", c =>
            {
                var token = c.Query("shareToken");
                return Api.Json(ShareView(c, Share(c, s => s.ShareToken == token)));
            });

            // The confirming user gets the fridge at the share's level; a link is good for one user.
            Api.Map(app, "PUT,POST", "api/v1/FridgeSharing/ConfirmShare", c =>
            {
                var token = c.Query("shareToken");
                var share = Share(c, s => s.ShareToken == token);
                if (c.Store.Fridges.First(f => f.Id == share.FridgeId).UserId == c.User.Id)
                {
                    throw new ApiError(400);
                }

                if (share.ReceivingUserId != null && share.ReceivingUserId != c.User.Id)
                {
                    throw new ApiError(409);
                }

                c.Store.FridgeShares.RemoveAll(s => s != share && s.FridgeId == share.FridgeId && s.ReceivingUserId == c.User.Id);
                share.ReceivingUserId = c.User.Id;
                return Api.Done;
            });
        }

        private static FridgeModel FridgeView(Call c, FridgeModel fridge)
        {
            var view = Api.Copy(fridge);
            view.IsOwnedByMe = fridge.UserId == c.User.Id;
            view.ControlAuthorizationLevel = c.Store.Level(c.User, fridge);
            view.FoodItemCount = c.Store.FoodItemCount(t => t.FridgeId == fridge.Id);
            return view;
        }

        private static FridgeTrayModel TrayView(Call c, FridgeTrayModel tray)
        {
            var view = Api.Copy(tray);
            view.FoodItemCount = c.Store.FoodItemCount(t => t.Id == tray.Id);
            return view;
        }

        /// <summary>
        /// The stars (the cooling level) decide the tray type.
        /// </summary>
        private static void SetType(Call c, FridgeTrayModel tray, int stars)
        {
            tray.Stars = stars;
            tray.FridgeTrayTypeId = c.Store.TrayTypes.First(t => t.Stars == stars).Id;
        }

        private static int ShareLevel(int level) => level >= Store.View && level <= Store.Manage ? level : throw new ApiError(400);

        private static FridgeShareModel Share(Call c, Func<FridgeShareModel, bool> match) =>
            c.Store.FridgeShares.FirstOrDefault(match) ?? throw new ApiError(404);

        private static FridgeShareModel ShareView(Call c, FridgeShareModel share)
        {
            var view = Api.Copy(share);
            view.FridgeName = c.Store.Fridges.First(f => f.Id == share.FridgeId).FridgeName;
            view.SharingUserName = c.Store.DisplayName(share.SharingUserId);
            view.ReceivingUserName = c.Store.DisplayName(share.ReceivingUserId);
            view.SharingUserThumbnailLink = AccountEndpoints.ThumbnailLink(c, share.SharingUserId);
            view.ReceivingUserThumbnailLink = AccountEndpoints.ThumbnailLink(c, share.ReceivingUserId);
            return view;
        }
    }
}
