using System;
using System.Linq;
using System.Threading.Tasks;
using Foodmanager.Server;
using Foodmanager.Tests.Support;
using IxtaTia.Api;
using IxtaTia.Client;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;
using SolviRo.Account;
using SolviRo.Const;
using SolviRo.Dto;
using SolviRo.Enums;
using SolviRo.Foodmanager;
using SolviRo.License;
using SolviRo.UserFeedback;
using Xunit;

namespace Foodmanager.Tests.Client
{
    /// <summary>
    /// Calls go through the generated API client to the shared test server. Each test registers
    /// fresh users, so tests share the server but not its data.
    /// </summary>
    public class ClientTests : IClassFixture<ServerFixture>
    {
        /// <summary>
        /// Requests take the category Guid, while the scan model at 152 carries the enum's int
        /// value instead.
        /// </summary>
        private static readonly Guid Meat = FoodCategorySource.GetCategoryIdByType(FoodCategoryTypes.Meat);

        private readonly ServerFixture _server;

        public ClientTests(ServerFixture server)
        {
            _server = server;
        }

        // Built as the app builds its APIs: a configuration per call carrying the bearer token.
        private T Api<T>(string token, string basePath = null) where T : IApiAccessor
        {
            var configuration = new Configuration { BasePath = basePath ?? _server.BaseUrl };
            configuration.AddDefaultHeader("Authorization", "Bearer " + token);
            // Each API type is built by reflection with the Configuration argument, so a type
            // lacking that constructor fails only at run time.
            return (T) Activator.CreateInstance(typeof(T), configuration);
        }

        private async Task<FridgeTrayModel> AddFridgeWithTray(string token)
        {
            // Single throws if the server offers no four-star tray type, or more than one.
            var type = (await Api<FridgeTrayTypeApi>(token).FridgeTrayTypeGetTrayTypesAsync()).Single(t => t.Stars == 4);
            var fridge = await Api<FridgeApi>(token).FridgeAddFridgeAsync(new FridgeModel { FridgeName = "Cellar" });
            return await Api<FridgeTrayApi>(token).FridgeTrayAddFridgeTrayAsync(
                new FridgeTrayModel { FridgeId = fridge.Id, FridgeTrayTypeId = type.Id, TrayName = "Bottom", Stars = type.Stars });
        }

        [Fact]
        public async Task FridgeWithTrayIsSharedAndConfirmedByAnotherUser()
        {
            var owner = await _server.RegisterAndGetToken();
            var tray = await AddFridgeWithTray(owner);
            Assert.True(await Api<FridgeApi>(owner).FridgeHasFridgeWithTraysAsync());
            Assert.Equal(tray.Id, (await Api<FridgeTrayApi>(owner).FridgeTrayGetTraysOfFridgeAsync(tray.FridgeId)).Single().Id);

            // The share call returns a JSON string literal, quotes included. It is deserialized
            // first, then the confirm URI prefix is cut off, leaving the bare share token.
            var link = JsonConvert.DeserializeObject<string>(await Api<FridgeSharingApi>(owner)
                .FridgeSharingCreateShareAsync(new CreateFridgeShareDto { FridgeId = tray.FridgeId, ControlLevel = 2 }));
            var shareToken = link.Substring(PublicConstants.FridgeShareConfirmUri.Length);
            var receiver = await _server.RegisterAndGetToken();
            await Api<FridgeSharingApi>(receiver).FridgeSharingConfirmShareAsync(shareToken);

            Assert.Equal(tray.FridgeId, (await Api<FridgeSharingApi>(owner).FridgeSharingGetSharesOfFridgeAsync(tray.FridgeId)).Single().FridgeId);
            Assert.Equal("Cellar", (await Api<FridgeApi>(receiver).FridgeGetFridgesOfUserAsync()).Single().FridgeName);
        }

        [Fact]
        public async Task FoodItemIsStoredFoundSharedAndTakenOut()
        {
            var token = await _server.RegisterAndGetToken();
            var tray = await AddFridgeWithTray(token);
            var code = JsonConvert.DeserializeObject<string>(await Api<FoodCodeApi>(token).FoodCodeGetUnusedFoodItemCodeAsync(Meat));
            // The item is packed 60 days ago and due the next day, so it is already overdue when
            // checked at 153.
            var stored = DateTime.Today.AddDays(-60);
            var proposal = (await Api<FoodManagerDateProposalApi>(token).FoodManagerDateProposalGetProposalsAsync(stored, Meat))
                .Single(p => p.FridgeTrayStars == tray.Stars && !p.IsVacuum);
            Assert.True(proposal.EatingProposalDate > stored);

            var api = Api<FoodItemApi>(token);
            var item = await api.FoodItemAddFoodItemAsync(new FoodItemModel
            {
                FridgeTrayId = tray.Id, FoodCategoryId = Meat, FoodItemDetails = "Steak", FoodItemCode = code,
                PackageDate = stored, EatingDate = stored.AddDays(1)
            });
            // Without an item id the code counts as used. Passing the id of the item that holds it
            // excludes that item, so editing the item keeps its own code.
            Assert.True(await Api<FoodCodeApi>(token).FoodCodeIsCodeAlreadyUsedAsync(code, null, Meat));
            Assert.False(await Api<FoodCodeApi>(token).FoodCodeIsCodeAlreadyUsedAsync(code, item.Id, Meat));
            Assert.Equal(item.Id, (await api.FoodItemGetItemByScanResultAsync(new QrCodeScanModel { CategoryId = (int) FoodCategoryTypes.Meat, FoodCode = code })).Id);
            Assert.True((await api.FoodItemGetDueAndOverdueFoodItemsOfUserAsync()).Single().IsOverdue);

            item.FoodItemDetails = "Rump steak";
            await api.FoodItemEditFoodItemAsync(item.Id, item);
            Assert.Equal("Rump steak", (await api.FoodItemGetFoodItemAsync(item.Id)).FoodItemDetails);

            var link = JsonConvert.DeserializeObject<string>(await Api<FoodItemSharingApi>(token)
                .FoodItemSharingCreateShareAsync(new CreateFoodItemShareDto { FoodItemId = item.Id }));
            var share = await Api<FoodItemSharingApi>(token)
                .FoodItemSharingGetShareByShareTokenAsync(link.Substring(PublicConstants.FoodItemShareConfirmUri.Length));
            Assert.Equal(item.Id, share.FoodItemId);

            // A taken item leaves the fridge's list but stays findable in the history search used
            // for cloning.
            await api.FoodItemTakeFoodItemAsync(item.Id);
            Assert.Empty(await api.FoodItemGetFoodItemsOfUserAsync(fridgeId: tray.FridgeId));
            Assert.Equal(item.Id, (await api.FoodItemGetFoodItemsOfUserForCloningAsync(searchInHistory: true)).Single().Id);
        }

        [Fact]
        public async Task UserProfileSettingsFeedbackAndPushTokenAreKept()
        {
            var token = await _server.RegisterAndGetToken();
            var details = Api<UserDetailsApi>(token);
            var profile = await details.UserDetailsGetAsync();
            // A fresh user has no details record, so Id stays null until the first post.
            Assert.Null(profile.Id);
            profile.Firstname = "Anna";
            profile.Lastname = "Berg";
            profile.City = "Ulm";
            profile.Zipcode = "89073";
            profile.Country = "DE";
            profile = await details.UserDetailsPostAsync(profile);
            profile.City = "Bonn";
            await details.UserDetailsPutAsync(profile);
            Assert.Equal("Bonn", (await details.UserDetailsGetAsync()).City);
            await Api<UserImageApi>(token).UserImageDeleteUserImageAsync();

            var settingsApi = Api<FoodManagerUserSettingsApi>(token);
            var settings = await settingsApi.FoodManagerUserSettingsGetUserSettingsAsync();
            settings.DueDays = 5;
            await settingsApi.FoodManagerUserSettingsSetUserSettingsAsync(settings);
            Assert.Equal(5, (await settingsApi.FoodManagerUserSettingsGetUserSettingsAsync()).DueDays);

            var feedback = await Api<FeedbackApi>(token).FeedbackAddUserFeedbackAsync(new UserFeedbackModel { SatisfactionLevel = 4, FeedbackText = "Fine" });
            Assert.Equal(profile.UserId, feedback.UserId);

            var push = Api<FoodManagerPushTokenApi>(token);
            await push.FoodManagerPushTokenAddPushTokenAsync(new FoodManagerPushTokenModel { UserId = "me", PushUserId = "player", Token = "push-1" });
            await push.FoodManagerPushTokenRemovePushTokenAsync("push-1");
            // The second removal of the same token must fail with 404.
            Assert.Equal(404, (await Assert.ThrowsAsync<ApiException>(() => push.FoodManagerPushTokenRemovePushTokenAsync("push-1"))).ErrorCode);
        }

        [Fact]
        public async Task EanResultsComeFromTheServersProductTable()
        {
            var results = await Api<EanDataApi>(await _server.RegisterAndGetToken()).EanDataGetEanResultsAsync("4260123450014");
            Assert.Equal(new[] { "Hähnchenbrustfilet", "Haehnchenbrust" }, results.Select(r => r.Name));
        }

        [Fact]
        public async Task AcceptedLicenseLeavesNoContentAndNoData()
        {
            var api = Api<LicenseApi>(await _server.RegisterAndGetToken());
            // A new version in the server store makes a license offer pending for this user.
            _server.App.Services.GetRequiredService<Store>().LicenseVersion = Guid.NewGuid().ToString();
            var offer = await api.LicenseIsNewLicenseAvailableAsyncWithHttpInfo("de");
            Assert.Equal(200, offer.StatusCode);
            await api.LicenseAcceptNewLicenseAsync(new CustomerLicenseAcceptModel(offer.Data.Version, offer.Data.GalnotoApplicationType, DateTime.Now));

            var none = await api.LicenseIsNewLicenseAvailableAsyncWithHttpInfo("de");
            // Once the offer is accepted, the check answers 204 with no content, and Data stays
            // null.
            Assert.Equal(204, none.StatusCode);
            Assert.Null(none.Data);
        }

        [Fact]
        public async Task StringResultIsTheRawJsonContent()
        {
            var code = await Api<FoodCodeApi>(await _server.RegisterAndGetToken()).FoodCodeGetUnusedFoodItemCodeAsync(Meat);
            // String results arrive as raw JSON, so a code 1234 comes back with its surrounding
            // quotes. That is why callers above deserialize them.
            Assert.Matches("^\"[0-9]{4}\"$", code);
        }

        [Theory]
        [InlineData(false, 401)]
        [InlineData(true, 0)]
        public async Task FailedCallBecomesApiExceptionWithItsStatus(bool noServer, int status)
        {
            // Nothing listens on loopback port 1, so the call fails without any HTTP status and
            // ErrorCode is 0. Against the real server, the unknown token gives 401.
            var api = Api<FridgeApi>("unknown-token", noServer ? "http://127.0.0.1:1/" : null);
            Assert.Equal(status, (await Assert.ThrowsAsync<ApiException>(() => api.FridgeGetFridgesOfUserAsync())).ErrorCode);
        }

        [Fact]
        public void QueryValuesAreFormattedAsTheGeneratedClientDoes()
        {
            var client = new ApiClient();
            var id = Guid.NewGuid();
            // Guids use the D format, booleans become "True", and UTC dates use round-trip format
            // with seven fraction digits and a trailing Z.
            Assert.Equal(id.ToString("D"), client.ParameterToString(id));
            Assert.Equal("True", client.ParameterToString(true));
            Assert.Equal("2024-05-01T08:30:00.0000000Z", client.ParameterToString(new DateTime(2024, 5, 1, 8, 30, 0, DateTimeKind.Utc)));
        }
    }
}
