/*
 * Converts an EAN scan result into a FoodItemModel. Both methods throw on a null source and return
 * null when the scanned name is blank. Otherwise they copy the trimmed text fields, servings and
 * weight, and set the dates from the local DateTime.Now. The obsolete method binds the item to
 * fixed user, fridge, tray and category ids and sets Deleted at once. MapFromEanScanResult leaves
 * the user and fridge ids empty and keeps the scanned category when one is set.
 */
using SolviRo.Foodmanager;
using System;

namespace SolviRo.Converters
{
    public static class EanResultToFoodItemMapper
    {
        [Obsolete("2020-06: We have another Endpoint to store EAN Products - not a hidden fridge anymore!")]
        public static FoodItemModel MapForStoringAsEanSource(EanScanResult src)
        {
            // Fixed id strings. Guid.Parse runs on each call and throws FormatException if one of
            // them is no longer a valid GUID.
            var hiddenFridgeEndpointUserId = "91837730-af17-48bf-8f35-030308e03761";
            var hiddenFridgeEndpointTrayId = "AEEFE955-886E-4B51-B71C-039808671456";
            var hiddenFridgeEndpointFridgeId = "15437548-DD89-4D08-9204-A31923A312CC";
            var unspecifiedFoodCategoryId = "524DF7C4-DB4A-41F5-9832-CB0C474128A4";

            if (src == null)
            {
                throw new ArgumentNullException(nameof(src), "input data required!");
            }

            // A blank or whitespace-only name means nothing is mapped, so callers must handle a
            // null result.
            if (string.IsNullOrWhiteSpace(src.Name) == true)
            {
                return null;
            }
            else
            {
                // Each DateTime.Now is read separately, so Created, Deleted and the other dates
                // can differ by a few ticks.
                return new FoodItemModel()
                {
                    UserId = hiddenFridgeEndpointUserId,
                    EANCode = src.EanCode?.Trim(),
                    Manufacturer = src.Manufacturer?.Trim(),
                    FoodItemDetails = src.Name?.Trim(),
                    Servings = src.Servings,
                    WeightInGrams = src.WeightInGrams,
                    Created = DateTime.Now,
                    Deleted = DateTime.Now,
                    TakenDate = DateTime.Now,
                    EatingDate = DateTime.Now,
                    PackageDate = DateTime.Now,
                    RememberDate = DateTime.Now,
                    FoodCategoryId = Guid.Parse(unspecifiedFoodCategoryId),
                    FridgeId = Guid.Parse(hiddenFridgeEndpointFridgeId),
                    FridgeTrayId = Guid.Parse(hiddenFridgeEndpointTrayId),
                    AdditionalDescription = src.Description?.Trim()
                };
            }
        }

        public static FoodItemModel MapFromEanScanResult(EanScanResult src)
        {
            var unspecifiedFoodCategoryId = "524DF7C4-DB4A-41F5-9832-CB0C474128A4";
            if (src == null)
            {
                throw new ArgumentNullException(nameof(src), "input data required!");
            }

            if (string.IsNullOrWhiteSpace(src.Name) == true)
            {
                return null;
            }
            else
            {
                var ret = new FoodItemModel();
                ret.UserId = string.Empty;
                // The ?. operator leaves a null field null instead of throwing on Trim.
                ret.EANCode = src.EanCode?.Trim();
                ret.Manufacturer = src.Manufacturer?.Trim();
                ret.FoodItemDetails = src.Name?.Trim();
                ret.Servings = src.Servings;
                ret.WeightInGrams = src.WeightInGrams;
                ret.Created = DateTime.Now;
                ret.EatingDate = DateTime.Now;
                ret.PackageDate = DateTime.Now;
                ret.RememberDate = DateTime.Now;
                // Deleted and TakenDate stay null here, while the obsolete mapper fills them with
                // the current time.
                ret.Deleted = null;
                ret.TakenDate = null;
                // Guid.Empty means no category came with the scan and is replaced by the fixed
                // unspecified-category id.
                ret.FoodCategoryId = src.FoodCategoryId != Guid.Empty ? src.FoodCategoryId : Guid.Parse(unspecifiedFoodCategoryId);
                ret.FridgeId = Guid.Empty;
                ret.FridgeTrayId = Guid.Empty;
                ret.AdditionalDescription = src.Description?.Trim();
                return ret;
            }
        }
    }

}
