// Stand-in for the app's backend: food items and their images, food codes, date proposals, EAN
// product results and food item sharing (FoodItem, FoodCode, FoodManagerDateProposal, EanData and
// FoodItemSharing controllers).
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using SolviRo.Const;
using SolviRo.Dto;
using SolviRo.Enums;
using SolviRo.Foodmanager;
using SolviRo.Utility;

namespace Foodmanager.Server
{
    public static class FoodEndpoints
    {
        /// <summary>
        /// How long food keeps compared with the tray type's advice, in percent, per category.
        /// </summary>
        private static readonly Dictionary<FoodCategoryTypes, int> KeepingPercent = new Dictionary<FoodCategoryTypes, int>
        {
            { FoodCategoryTypes.Meat, 100 },
            { FoodCategoryTypes.Fish, 60 },
            { FoodCategoryTypes.Poultry, 80 },
            { FoodCategoryTypes.Vegetable, 150 },
            { FoodCategoryTypes.Soup, 120 },
            { FoodCategoryTypes.Pastry, 70 },
            { FoodCategoryTypes.Others, 100 }
        };

        public static void Map(WebApplication app)
        {
            Api.Map(app, "GET", "api/v1/FoodItem/GetFoodItemsOfUser", c => Api.Json(List(c, false)));

            Api.Map(app, "GET", "api/v1/FoodItem/GetFoodItemsOfUserForCloning", c => Api.Json(List(c, c.QueryBool("searchInHistory") == true)));

            Api.Map(app, "GET", "api/v1/FoodItem/GetFoodItem", c => Api.Json(ItemView(c, c.Store.Item(c.User, c.QueryGuid("foodItemId"), Store.View))));

            Api.Map(app, "POST", "api/v1/FoodItem/AddFoodItem", c =>
            {
                var item = Checked(c, c.Read<FoodItemModel>(), Guid.Empty);
                item.Id = Guid.NewGuid();
                item.UserId = c.User.Id;
                item.Created = DateTime.Now;
                item.TakenDate = null;
                c.Store.Items.Add(item);
                return Api.Json(ItemView(c, item));
            });

            Api.Map(app, "PUT,POST", "api/v1/FoodItem/EditFoodItem", c =>
            {
                var stored = c.Store.Item(c.User, c.QueryGuid("foodItemId"), Store.Use);
                var item = Checked(c, c.Read<FoodItemModel>(), stored.Id);
                item.Id = stored.Id;
                item.UserId = stored.UserId;
                item.Created = stored.Created;
                item.TakenDate = stored.TakenDate;
                c.Store.Items[c.Store.Items.IndexOf(stored)] = item;
                return Api.Json(ItemView(c, item));
            });

            // Taking food out sets the taken date; the item then leaves the lists.
            Api.Map(app, "PUT,POST,DELETE", "api/v1/FoodItem/TakeFoodItem", c =>
            {
                var item = c.Store.Item(c.User, c.QueryGuid("foodItemId"), Store.Use);
                item.TakenDate ??= DateTime.Now;
                return Api.Done;
            });

            Api.Map(app, "GET", "api/v1/FoodItem/GetDueAndOverdueFoodItemsOfUser", c =>
                Api.Json(c.Store.VisibleItems(c.User).Where(i => i.TakenDate == null).Select(i => ItemView(c, i))
                    .Where(i => i.IsDue || i.IsOverdue).OrderByDescending(i => i.IsOverdue).ThenBy(i => i.EatingDate)));

            // The food behind a scanned sticker: category number and code.
            Api.Map(app, "POST", "api/v1/FoodItem/GetItemByScanResult", c =>
            {
                var scan = Api.Valid(c.Read<QrCodeScanModel>());
                var categoryId = FoodCategorySource.GetCategoryIdByType((FoodCategoryTypes)scan.CategoryId);
                var item = c.Store.VisibleItems(c.User).FirstOrDefault(i => i.TakenDate == null && i.FoodCategoryId == categoryId
                    && !string.IsNullOrWhiteSpace(scan.FoodCode) && i.FoodItemCode == scan.FoodCode.Trim());
                return item == null ? throw new ApiError(404) : Api.Json(ItemView(c, item));
            });

            // The body is the picture; the answer is its new id as a JSON string.
            Api.Map(app, "POST", "api/v1/FoodItem/AddFoodItemImage", c =>
            {
                var id = Guid.NewGuid();
                c.Store.Images[id] = c.Body.Length > 0 ? c.Body : throw new ApiError(400);
                return Api.Json(id.ToString());
            });

            foreach (var path in new[] { "api/v1/FoodItem/GetFoodItemImage", "api/FoodItemImage/GetFoodItemImage" })
            {
                Api.Map(app, "GET", path, c => Api.Image(c.Store.Images.GetValueOrDefault(c.QueryGuid("imageId") ?? Guid.Empty)));
            }

            // Codes are unique per category among the food (not taken) the user sees.
            Api.Map(app, "GET", "api/v1/FoodCode/IsCodeAlreadyUsed", c =>
                Api.Json(CodeUsed(c, c.Query("code"), c.QueryGuid("foodCategoryId"), c.QueryGuid("excludeFoodItemId"))));

            Api.Map(app, "GET", "api/v1/FoodCode/GetUnusedFoodItemCode", c =>
            {
                var used = UsedCodes(c, c.QueryGuid("foodCategoryId"), null);
                var free = Enumerable.Range(1000, 9000).Select(n => n.ToString()).Where(code => !used.Contains(code)).ToList();
                return free.Count == 0 ? throw new ApiError(409) : Api.Json(free[Random.Shared.Next(free.Count)]);
            });

            // One proposal per tray type (0-4 stars) with and without vacuum: the type's advice scaled by the category.
            Api.Map(app, "GET", "api/v1/FoodManagerDateProposal/GetProposals", c =>
            {
                var storageDate = c.QueryDate("storageDate") ?? throw new ApiError(400);
                var category = FoodCategorySource.GetTypeByCategoryId(c.QueryGuid("foodCategoryId") ?? Guid.Empty);
                var percent = KeepingPercent.GetValueOrDefault(category, KeepingPercent[FoodCategoryTypes.Others]);
                return Api.Json(c.Store.TrayTypes.SelectMany(type => new[] { false, true }.Select(vacuum =>
                {
                    var days = Math.Max(1, (vacuum ? type.StorageDaysAdviceVacuum : type.StorageDaysAdvice) * percent / 100);
                    return new FoodManagerDateProposalModel
                    {
                        FridgeTrayStars = type.Stars,
                        IsVacuum = vacuum,
                        EatingProposalDate = storageDate.AddDays(days),
                        RememberDate = storageDate.AddDays(days - days / 5)
                    };
                })));
            });

            // The products of the server's table with that EAN, the best described first.
            Api.Map(app, "GET", "api/v1/EanData/GetEanResults", c =>
            {
                var barcode = c.Query("barcode")?.Trim();
                return Api.Json(c.Store.EanProducts.Where(p => p.EanCode == barcode).Select(p => new EanScanResult
                {
                    Name = p.ProductName,
                    Description = p.Description,
                    Manufacturer = p.Manufacturer,
                    EanCode = p.EanCode,
                    WeightInGrams = p.WeightInGrams,
                    Servings = p.Servings,
                    FoodCategoryId = p.FoodCategoryId,
                    ValidatedByUserId = p.ValidatedByUserId
                }).OrderByDescending(r => r.RankingScore).ToList());
            });

            // Only the fridge owner shares food; the link carries a new token.
            Api.Map(app, "POST", "api/v1/FoodItemSharing/CreateShare", c =>
            {
                var item = c.Store.Item(c.User, c.Read<CreateFoodItemShareDto>().FoodItemId, Store.View);
                if (c.Store.FridgeOf(c.Store.TrayOf(item)).UserId != c.User.Id)
                {
                    throw new ApiError(403);
                }

                var share = new FoodItemSharingModel
                {
                    Id = Guid.NewGuid(),
                    ShareToken = ShareTokenGenerator.GetToken(),
                    SharingUserId = c.User.Id,
                    FoodItemId = item.Id,
                    Created = DateTime.Now
                };
                c.Store.FoodShares.Add(share);
                return Api.Json(PublicConstants.FoodItemShareConfirmUri + share.ShareToken);
            });

            // Opening a share lets the user view the shared item.
            Api.Map(app, "GET", "api/v1/FoodItemSharing/GetShareByShareToken", c =>
            {
                var token = c.Query("shareToken");
                var share = c.Store.FoodShares.FirstOrDefault(s => s.ShareToken == token) ?? throw new ApiError(404);
                var item = c.Store.Items.FirstOrDefault(i => i.Id == share.FoodItemId) ?? throw new ApiError(404);
                c.Store.FoodViewers.Add((item.Id, c.User.Id));
                var view = Api.Copy(share);
                view.SharingUserName = c.Store.DisplayName(share.SharingUserId);
                view.SharingUserImageThumbnailUri = AccountEndpoints.ThumbnailLink(c, share.SharingUserId);
                view.FoodItemImageUri = ImageLink(c, item);
                view.FoodItemName = item.FoodItemDetails;
                return Api.Json(view);
            });
        }

        /// <summary>
        /// The lists: qry searches the texts, categoryId is the sticker number (0 or none: all),
        /// sortBy 0-5 = eating date, weight, servings, package date, remember date, content; sortDirection 1 = descending.
        /// </summary>
        private static List<FoodItemModel> List(Call c, bool withTaken)
        {
            var items = c.Store.VisibleItems(c.User).Where(i => withTaken || i.TakenDate == null);
            var qry = c.Query("qry")?.Trim();
            if (!string.IsNullOrEmpty(qry))
            {
                items = items.Where(i => $"{i.FoodItemDetails} {i.AdditionalDescription}".Contains(qry, StringComparison.OrdinalIgnoreCase));
            }

            var category = c.QueryInt("categoryId") ?? 0;
            if (category != 0)
            {
                var categoryId = FoodCategorySource.GetCategoryIdByType((FoodCategoryTypes)category);
                items = items.Where(i => i.FoodCategoryId == categoryId);
            }

            var fridgeId = c.QueryGuid("fridgeId");
            if (fridgeId != null)
            {
                items = items.Where(i => c.Store.TrayOf(i).FridgeId == fridgeId);
            }

            Func<FoodItemModel, object> key = c.QueryInt("sortBy") switch
            {
                1 => i => i.WeightInGrams,
                2 => i => i.Servings,
                3 => i => i.PackageDate,
                4 => i => i.RememberDate,
                5 => i => i.FoodItemDetails?.ToLowerInvariant(),
                _ => i => i.EatingDate
            };
            var sorted = c.QueryInt("sortDirection") == 1 ? items.OrderByDescending(key) : items.OrderBy(key);
            return sorted.Select(i => ItemView(c, i)).ToList();
        }

        /// <summary>
        /// The item as the caller sees it: fridge and tray names, rights, image link, due state.
        /// </summary>
        private static FoodItemModel ItemView(Call c, FoodItemModel item)
        {
            var view = Api.Copy(item);
            var tray = c.Store.TrayOf(item);
            var fridge = c.Store.FridgeOf(tray);
            view.FridgeId = fridge.Id;
            view.FridgeName = fridge.FridgeName;
            view.FridgeTrayName = tray.TrayName;
            view.IsOwnedByMe = fridge.UserId == c.User.Id;
            view.ControlLevel = c.Store.ItemLevel(c.User, item);
            view.ImageUri = ImageLink(c, item);

            // Overdue from OverdueDays after the eating date; due from DueDays before it, or from the remember date.
            var settings = c.Store.Settings(c.User);
            var today = DateTime.Today;
            view.IsOverdue = item.TakenDate == null && item.EatingDate != default && today >= item.EatingDate.Date.AddDays(settings.OverdueDays);
            view.IsDue = item.TakenDate == null && !view.IsOverdue
                && ((item.EatingDate != default && today >= item.EatingDate.Date.AddDays(-settings.DueDays))
                    || (item.RememberDate != default && today >= item.RememberDate.Date));
            return view;
        }

        private static string ImageLink(Call c, FoodItemModel item) =>
            item.ImageId == Guid.Empty ? null : c.Url("api/v1/FoodItem/GetFoodItemImage?imageId=" + item.ImageId);

        /// <summary>
        /// A valid item in a tray the user may use, of a known category, with a code not used by other food.
        /// </summary>
        private static FoodItemModel Checked(Call c, FoodItemModel item, Guid id)
        {
            Api.Valid(item);
            c.Store.Tray(c.User, item.FridgeTrayId, Store.Use);
            var category = FoodCategorySource.GetTypeByCategoryId(item.FoodCategoryId);
            if (category == FoodCategoryTypes.Unknown || category == FoodCategoryTypes.All)
            {
                throw new ApiError(400);
            }

            return CodeUsed(c, item.FoodItemCode, item.FoodCategoryId, id) ? throw new ApiError(409) : item;
        }

        private static bool CodeUsed(Call c, string code, Guid? categoryId, Guid? excludeId) =>
            !string.IsNullOrWhiteSpace(code) && UsedCodes(c, categoryId, excludeId).Contains(code.Trim());

        private static HashSet<string> UsedCodes(Call c, Guid? categoryId, Guid? excludeId) =>
            c.Store.VisibleItems(c.User).Where(i => i.TakenDate == null && (categoryId == null || i.FoodCategoryId == categoryId) && i.Id != excludeId)
                .Select(i => i.FoodItemCode).ToHashSet();
    }
}
