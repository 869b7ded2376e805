using System;
using SolviRo.Converters;
using SolviRo.Enums;
using SolviRo.Foodmanager;
using SolviRo.Utility;
using Xunit;

namespace Foodmanager.Tests.SolviRo
{
    public class FoodManagerHelperTests
    {
        /// <summary>
        /// Category id the mapper assigns when the scan result carries none; a category id given in
        /// the scan result is kept instead, as the meat case checks.
        /// </summary>
        private static readonly Guid OthersCategory = new Guid("524DF7C4-DB4A-41F5-9832-CB0C474128A4");

        [Fact]
        public void CategorySourceMapsEveryCategoryBothWays()
        {
            var categories = FoodCategorySource.GetFoodCategories();

            // Each of the eight categories must map to its type and back; a mismatch in either
            // direction fails inside the loop.
            Assert.Equal(8, categories.Count);
            foreach (var category in categories)
            {
                var type = FoodCategorySource.GetTypeByCategoryId(category.Id);
                Assert.Equal(category.CategoryId, (int)type);
                Assert.Equal(category.Id, FoodCategorySource.GetCategoryIdByType(type));
            }
            Assert.Equal(new Guid("8C23CF7D-8EE1-4F2C-8074-5DDFB7B1C247"), FoodCategorySource.GetCategoryIdByType(FoodCategoryTypes.Pastry));
            // Unknown maps to Guid.Empty and an unlisted id maps back to Unknown, so neither
            // lookup throws.
            Assert.Equal(Guid.Empty, FoodCategorySource.GetCategoryIdByType(FoodCategoryTypes.Unknown));
            Assert.Equal(FoodCategoryTypes.Unknown, FoodCategorySource.GetTypeByCategoryId(Guid.NewGuid()));
        }

        [Fact]
        public void EanResultBecomesAFoodItemNotYetPlaced()
        {
            // Name, code and manufacturer arrive padded with spaces; the mapper must trim all
            // three.
            var item = EanResultToFoodItemMapper.MapFromEanScanResult(new EanScanResult
            {
                Name = " Whole milk ", EanCode = "4001234567890 ", Manufacturer = " Dairy ", WeightInGrams = 1000, Servings = 4
            });

            Assert.Equal("Whole milk", item.FoodItemDetails);
            Assert.Equal("4001234567890", item.EANCode);
            Assert.Equal("Dairy", item.Manufacturer);
            Assert.Equal(1000, item.WeightInGrams);
            Assert.Equal(4, item.Servings);
            Assert.Equal(OthersCategory, item.FoodCategoryId);
            // Empty fridge and tray ids mean the item is not yet placed in a fridge.
            Assert.Equal(Guid.Empty, item.FridgeId);
            Assert.Equal(Guid.Empty, item.FridgeTrayId);
            Assert.Null(item.TakenDate);
            Assert.Null(item.Deleted);

            var meat = FoodCategorySource.GetCategoryIdByType(FoodCategoryTypes.Meat);
            Assert.Equal(meat, EanResultToFoodItemMapper.MapFromEanScanResult(new EanScanResult { Name = "Ham", FoodCategoryId = meat }).FoodCategoryId);
        }

        [Fact]
        public void EanResultWithoutNameGivesNoFoodItem()
        {
            Assert.Null(EanResultToFoodItemMapper.MapFromEanScanResult(new EanScanResult { Name = "  ", EanCode = "4001234567890" }));
            Assert.Throws<ArgumentNullException>(() => EanResultToFoodItemMapper.MapFromEanScanResult(null));
        }

        /// <summary>
        /// Missing fields add nothing, and a zero weight counts as missing, so an empty product
        /// scores 0 and a validated one with every field scores 14.
        /// </summary>
        [Theory]
        [InlineData(null, null, null, null, null, 0)]
        [InlineData("4001234567890", "Milk", 0, null, null, 6)]
        [InlineData("123", null, 500, 2.5, null, 5)]
        [InlineData("40012345", "Milk", 500, 2.0, "user-1", 14)]
        public void EanProductRankingScoresOnlyWhatIsThere(string eanCode, string name, int? weight, double? servings,
            string validatedBy, int score)
        {
            var product = new EanProductDataModel
            {
                EanCode = eanCode, ProductName = name, Manufacturer = name, WeightInGrams = weight, Servings = servings,
                ValidatedByUserId = validatedBy
            };

            Assert.Equal(score, product.RankingScore);
        }

        /// <summary>
        /// Both directions round to whole degrees: 4 °C is 39.2 °F, shown as 39, and 39 °F is 3.9
        /// °C, read back as 4.
        /// </summary>
        [Theory]
        [InlineData(60, 140)]
        [InlineData(4, 39)]
        [InlineData(-18, 0)]
        [InlineData(-40, -40)]
        public void TrayTemperatureIsShownInFahrenheit(int celsius, int fahrenheit)
        {
            Assert.Equal(fahrenheit, new FridgeTrayTypeModel { MaxTemperature = celsius }.MaxTemperatureFahrenheit);
            Assert.Equal(celsius, TemperatureCalculatorFahrenheit.CalculateCelsius(fahrenheit));
        }
    }
}
