using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using SolviRo.Account;
using SolviRo.Common;
using SolviRo.Foodmanager;
using SolviRo.License;
using Xunit;

namespace Foodmanager.Tests.SolviRo
{
    public class ValidationTests
    {
        /// <summary>
        /// Joins member and key pairs in the order the model reports them, so the expected strings
        /// depend on that order; a valid model gives an empty string.
        /// </summary>
        private static string Errors(GalnotoModel model) =>
            model.IsValid ? "" : string.Join(", ", model.ValidationErrors.Select(e => e.Member + ":" + e.Error));

        [Fact]
        public void AccountModelReturnsTranslationKeysPerMember()
        {
            Assert.True(new UserLoginModel("anna@example.com", "Secret#123").IsValid);

            var invalid = new UserLoginModel("not-a-mail", "");
            Assert.False(invalid.IsValid);
            var errors = invalid.ValidationErrors.ToDictionary(e => e.Member, e => e.Error);
            // Errors are translation keys, not display text.
            Assert.Equal("casousername", errors["Username"]);
            Assert.Equal("required", errors["Password"]);
        }

        /// <summary>
        /// ConfirmPassword carries the same rules as Password, so each weak password is reported on
        /// both members; a mismatch is reported only on ConfirmPassword.
        /// </summary>
        [Theory]
        [InlineData("Secret#123", "Secret#123", "")]
        [InlineData("SECRET#123", "SECRET#123", "Password:lowercase, ConfirmPassword:lowercase")]
        [InlineData("secret#123", "secret#123", "Password:uppercase, ConfirmPassword:uppercase")]
        [InlineData("Secret#abc", "Secret#abc", "Password:number, ConfirmPassword:number")]
        [InlineData("Sec#123", "Sec#123", "Password:length, ConfirmPassword:length")]
        [InlineData("Secret1234", "Secret1234", "Password:special, ConfirmPassword:special")]
        [InlineData("Secret#123", "Secret#124", "ConfirmPassword:match")]
        [InlineData(null, "Secret#123", "Password:required, ConfirmPassword:match")]
        public void RegisterPasswordRulesReturnTheirKeys(string password, string confirm, string errors)
        {
            var model = new RegisterUserModel { UserName = "anna@example.com", Password = password, ConfirmPassword = confirm };

            Assert.Equal(errors, Errors(model));
        }

        /// <summary>
        /// CategoryId must lie between 1001 and 1007. An empty code passes, and only a non-empty
        /// code shorter than 4 fails.
        /// </summary>
        [Theory]
        [InlineData(1001, "1234", "")]
        [InlineData(1007, "", "")]
        [InlineData(1000, "1234", "CategoryId:range")]
        [InlineData(1008, "1234", "CategoryId:range")]
        [InlineData(1004, "123", "FoodCode:minlength")]
        public void QrCodeScanChecksCategoryRangeAndCodeLength(int categoryId, string foodCode, string errors)
        {
            Assert.Equal(errors, Errors(new QrCodeScanModel { CategoryId = categoryId, FoodCode = foodCode }));
        }

        /// <summary>
        /// FoodItemCode must be digits only. An unplaced item fails because its tray, category and
        /// package date keep their default values.
        /// </summary>
        [Theory]
        [InlineData("Ham", "1234", true, "")]
        [InlineData("Ham", "12a4", true, "FoodItemCode:format")]
        [InlineData(" ", "", true, "FoodItemDetails:required")]
        [InlineData("Ham", "", false, "FridgeTrayId:nondefault, FoodCategoryId:nondefault, PackageDate:nondefault")]
        public void FoodItemNeedsNameTrayCategoryAndPackageDate(string details, string code, bool placed, string errors)
        {
            var item = new FoodItemModel { FoodItemDetails = details, FoodItemCode = code };
            if (placed)
            {
                item.FridgeTrayId = Guid.NewGuid();
                item.FoodCategoryId = Guid.NewGuid();
                item.PackageDate = DateTime.Today;
            }

            Assert.Equal(errors, Errors(item));
        }

        [Theory]
        [InlineData("en", "")]
        [InlineData("eng", "LicenseTextLanguage:maxlength")]
        public void LicenseTextLengthRuleAppliesToTheLanguage(string language, string errors)
        {
            var text = new LicenseTextModel
            {
                LicenseId = Guid.NewGuid(), LicenseTextLanguage = language, Text = "These are the licence terms.", Created = DateTime.UtcNow
            };
            var results = new List<ValidationResult>();
            // Passing true checks every property attribute, so the language's max length of 2
            // applies.
            Validator.TryValidateObject(text, new ValidationContext(text), results, true);

            Assert.Equal(errors, string.Join(", ", results.Select(r => r.MemberNames.Single() + ":" + r.ErrorMessage)));
        }
    }
}
