using System;
using System.Linq;
using System.Threading.Tasks;
using Foodmanager.Mapping;
using Foodmanager.Tests.Ralmero;
using Foodmanager.ViewModels.Foods;
using SolviRo.Foodmanager;
using Xunit;

namespace Foodmanager.Tests.App
{
    public class FoodItemTests : FormsTest
    {
        [Fact]
        public async Task TheCategoryMapperKnowsTheCategoriesAsTheServerDoes()
        {
            var mapper = new FoodCategoryMapper(null);
            var categories = await mapper.GetMappingModelsAsync();

            foreach (var category in FoodCategorySource.GetFoodCategories())
            {
                var mapped = await mapper.MappingModelForModel(new FoodItemModel { FoodCategoryId = category.Id });
                Assert.Equal(category.CategoryId, mapped.CategoryId);
                // Only a category whose CategoryId is 0 may map as not valid; every other server
                // category must map as valid.
                Assert.Equal(category.CategoryId != 0, mapped.IsValidFoodCategory);
            }
            // A category id the mapper does not know gives null, not a fallback category.
            Assert.Null(await mapper.MappingModelForModel(new FoodItemModel { FoodCategoryId = Guid.NewGuid() }));
            // The list order is fixed, with "All" first.
            Assert.Equal(new[] { "All", "Meat", "Fish", "Poultry", "Vegetables", "Soups", "Baked goods", "Other" }, categories.Select(c => c.Name));
        }

        [Fact]
        public void ARowShowsADashForEachValueNotSet()
        {
            // A weight or servings of 0 counts as not set and is shown as a dash.
            var row = new FoodItemContainer(new FoodItemModel { WeightInGrams = 0, Servings = 0 });

            Assert.Equal("- / -", row.LabeledAmount);
            Assert.Equal(new[] { "-", "-", "-", "-", "-", "No" },
                new[] { row.FormattedRememberDate, row.FormattedEatingDate, row.FormattedPackageDate, row.FormattedCode, row.FormattedNotes, row.FormattedVacuum });
            Assert.Null(row.ImageUrl);
        }

        [Fact]
        public void ARowShowsItsValuesWithUnitsItsCategoryAndItsImageInTheRowSize()
        {
            var date = new DateTime(2024, 3, 9);
            FoodItemContainer row = null;

            Run(() => row = new FoodItemContainer(new FoodItemModel
            {
                WeightInGrams = 250,
                Servings = 1.5,
                EatingDate = date,
                FoodItemCode = "0815",
                IsVacuum = true,
                FridgeName = "Cellar",
                FridgeTrayName = "Top",
                FoodCategoryId = Guid.Parse("2EBFA586-A1BD-489F-B479-73CDCB9C14DD"),
                ImageId = Guid.NewGuid(),
                ImageUri = "http://host/image?imageId=1"
            }, null, FoodItemContainer.ImageSize.Mini));

            // {1.5} and the "d" date format follow the current culture, so these expectations hold
            // under any culture.
            Assert.Equal($"250 g / {1.5} servings", row.LabeledAmount);
            Assert.Equal(new[] { date.ToString("d"), "0815", "Yes", "Cellar / Top", "Soups" },
                new[] { row.FormattedEatingDate, row.FormattedCode, row.FormattedVacuum, row.LabeledFridgeAndTray, row.TypeModel.Name });
            // The Mini size adds width=512, joined with "&" because the image URI already has a
            // query.
            Assert.Equal("http://host/image?imageId=1&width=512", row.ImageUrl);
        }
    }
}
