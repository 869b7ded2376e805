// Stand-in for the app's backend: the sign-in server (connect/token, Account) and the per-user API
// (UserDetails, UserImage, License, Feedback, FoodManagerUserSettings, FoodManagerPushToken).
using System;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.WebUtilities;
using Newtonsoft.Json;
using SolviRo.Account;
using SolviRo.Enums;
using SolviRo.Foodmanager;
using SolviRo.License;
using SolviRo.UserFeedback;

namespace Foodmanager.Server
{
    public static class AccountEndpoints
    {
        public static void Map(WebApplication app)
        {
            // OAuth2 token endpoint: grant_type password (username, password) or refresh_token.
            Api.Map(app, "POST", "connect/token", c =>
            {
                var form = QueryHelpers.ParseQuery(c.Text);
                string Field(string name) => form.TryGetValue(name, out var value) ? value.ToString() : null;
                User user;
                switch (Field("grant_type"))
                {
                    case "password":
                        user = c.Store.FindUser(Field("username"));
                        user = user?.Password == Field("password")?.Trim() ? user : null;
                        break;
                    case "refresh_token":
                        user = c.Store.RedeemRefreshToken(Field("refresh_token"));
                        break;
                    default:
                        throw new ApiError(400, new { error = "unsupported_grant_type" });
                }

                return user == null ? throw new ApiError(400, new { error = "invalid_grant" }) : Api.Json(c.Store.IssueTokens(user));
            }, anonymous: true);

            Api.Map(app, "POST", "api/v1/Account/Register", c =>
            {
                var model = Api.Valid(c.Read<RegisterUserModel>());
                if (c.Store.FindUser(model.UserName) != null)
                {
                    return Results.StatusCode(409);
                }

                c.Store.AddUser(model.UserName, model.Password);
                return Results.StatusCode(201);
            }, anonymous: true);

            Api.Map(app, "POST", "api/v1/Account/ForgotPassword", c =>
            {
                var user = KnownUser(c, Api.Valid(c.Read<ForgotPasswordDto>()).Username);
                c.Store.SentMails.Add((user.UserName, "PasswordReset"));
                return Api.Done;
            }, anonymous: true);

            // The body is the user name as a JSON string.
            Api.Map(app, "POST", "api/v1/Account/RequestConfirmationEmail", c =>
            {
                var user = KnownUser(c, JsonConvert.DeserializeObject<string>(c.Text));
                c.Store.SentMails.Add((user.UserName, "Confirmation"));
                return Api.Done;
            }, anonymous: true);

            // A user without a profile gets an empty one that carries the UserId and no Id (a save then POSTs).
            Api.Map(app, "GET", "api/v1/UserDetails/Get", c =>
                Api.Json(DetailsView(c, c.User.Details ?? new UserDetailsModel { UserId = c.User.Id, ReceiveNewsletter = false })));

            Api.Map(app, "POST", "api/v1/UserDetails/Post", c =>
            {
                if (c.User.Details != null)
                {
                    throw new ApiError(409);
                }

                return SaveDetails(c, Guid.NewGuid().ToString(), DateTime.Now);
            });

            Api.Map(app, "PUT", "api/v1/UserDetails/Put", c =>
            {
                var stored = c.User.Details ?? throw new ApiError(404);
                return SaveDetails(c, stored.Id, stored.Created);
            });

            Api.Map(app, "POST", "api/v1/UserImage/AddUserImage", c =>
            {
                c.User.Image = c.Body.Length > 0 ? c.Body : throw new ApiError(400);
                return Api.Done;
            });

            // Any signed-in user may see a user's picture (share partners show it); no userId means the caller.
            Api.Map(app, "GET", "api/v1/UserImage/GetUserImage", c => Api.Image(ImageOwner(c).Image));
            Api.Map(app, "GET", "api/v1/UserImage/GetUserImageThumbnail", c => Api.Image(ImageOwner(c).Image));

            Api.Map(app, "DELETE,POST", "api/v1/UserImage/DeleteUserImage", c =>
            {
                var userId = c.Query("userId");
                if (userId != null && userId != c.User.Id)
                {
                    throw new ApiError(403);
                }

                c.User.Image = null;
                return Api.Done;
            });

            // 200 with the current terms while the user has not accepted them, else 204.
            Api.Map(app, "GET", "api/v1/License/IsNewLicenseAvailable", c =>
            {
                if (c.User.AcceptedLicenseVersion == c.Store.LicenseVersion)
                {
                    return Results.NoContent();
                }

                var language = LanguageShortcutResolver.GetLanguageByShortcut(c.Query("languageShortcut"));
                return Api.Json(new LicenseInformationModel
                {
                    GalnotoApplicationType = GalnotoApplication.FoodManager.ToString(),
                    Version = c.Store.LicenseVersion,
                    Url = LicenseLinks.GetLicenseLink(GalnotoApplication.FoodManager, language)
                });
            });

            Api.Map(app, "POST", "api/v1/License/AcceptNewLicense", c =>
            {
                var model = Api.Valid(c.Read<CustomerLicenseAcceptModel>());
                if (model.AppType != GalnotoApplication.FoodManager || model.LicenseVersion != c.Store.LicenseVersion)
                {
                    throw new ApiError(400);
                }

                c.User.AcceptedLicenseVersion = model.LicenseVersion;
                return Api.Done;
            });

            Api.Map(app, "POST", "api/v1/Feedback/AddUserFeedback", c =>
            {
                var model = Api.Valid(c.Read<UserFeedbackModel>());
                model.UserId = c.User.Id;
                c.Store.Feedback.Add(model);
                return Api.Json(model);
            });

            // The first call creates the user's settings with their defaults.
            Api.Map(app, "GET", "api/v1/FoodManagerUserSettings/GetUserSettings", c => Api.Json(c.Store.Settings(c.User)));

            Api.Map(app, "POST,PUT", "api/v1/FoodManagerUserSettings/SetUserSettings", c =>
            {
                var stored = c.Store.Settings(c.User);
                var model = c.Read<FoodManagerUserSettingsModel>();
                model.Id = stored.Id;
                model.UserId = stored.UserId;
                model.Created = stored.Created;
                c.User.Settings = Api.Valid(model);
                return Api.Json(model);
            });

            // A push token belongs to the user who registered it last.
            Api.Map(app, "POST", "api/v1/FoodManagerPushToken/AddPushToken", c =>
            {
                var model = c.Read<FoodManagerPushTokenModel>();
                model.UserId = c.User.Id;
                Api.Valid(model);
                model.Id = Guid.NewGuid();
                model.Created = DateTime.Now;
                c.Store.PushTokens.RemoveAll(t => t.Token == model.Token);
                c.Store.PushTokens.Add(model);
                return Api.Json(model);
            });

            Api.Map(app, "DELETE,POST", "api/v1/FoodManagerPushToken/RemovePushToken", c =>
                c.Store.PushTokens.RemoveAll(t => t.UserId == c.User.Id && t.Token == c.Query("pushtoken")) > 0 ? Api.Done : throw new ApiError(404));
        }

        /// <summary>
        /// Image links point at this server, and only when the user has a picture.
        /// </summary>
        public static string ThumbnailLink(Call c, string userId) =>
            c.Store.Users.Any(u => u.Id == userId && u.Image != null) ? c.Url("api/v1/UserImage/GetUserImageThumbnail?userId=" + userId) : null;

        private static User KnownUser(Call c, string userName) => c.Store.FindUser(userName) ?? throw new ApiError(404);

        private static User ImageOwner(Call c)
        {
            var userId = c.Query("userId") ?? c.User.Id;
            return c.Store.Users.FirstOrDefault(u => u.Id == userId) ?? throw new ApiError(404);
        }

        private static UserDetailsModel DetailsView(Call c, UserDetailsModel details)
        {
            var view = Api.Copy(details);
            view.UserImageUri = c.User.Image != null ? c.Url("api/v1/UserImage/GetUserImage?userId=" + c.User.Id) : null;
            return view;
        }

        private static IResult SaveDetails(Call c, string id, DateTime created)
        {
            var model = Api.Valid(c.Read<UserDetailsModel>());
            model.Id = id;
            model.UserId = c.User.Id;
            model.Created = created;
            c.User.Details = model;
            return Api.Json(DetailsView(c, model));
        }
    }
}
