// Stand-in for the app's backend: its data, held in memory (users and tokens, fridges, trays, food
// items, shares, images, settings, licence terms), and the access rules on fridges.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using SolviRo.Account;
using SolviRo.Auth;
using SolviRo.Enums;
using SolviRo.Foodmanager;
using SolviRo.UserFeedback;

namespace Foodmanager.Server
{
    public class User
    {
        public string Id { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }

        public string AcceptedLicenseVersion { get; set; }

        public UserDetailsModel Details { get; set; }

        public byte[] Image { get; set; }

        public FoodManagerUserSettingsModel Settings { get; set; }
    }

    public class Store
    {
        /// <summary>
        /// Control levels of a fridge share; an owner has Manage and more.
        /// </summary>
        public const int View = (int)FoodManagerFridgeControlLevel.ViewOnly,
            Use = (int)FoodManagerFridgeControlLevel.AllowUsing,
            Manage = (int)FoodManagerFridgeControlLevel.AllowManage;

        private readonly int _tokenLifetimeSeconds;
        private readonly Dictionary<string, (User User, DateTime Expires)> _accessTokens = new Dictionary<string, (User, DateTime)>();
        private readonly Dictionary<string, User> _refreshTokens = new Dictionary<string, User>();

        public Store(int tokenLifetimeSeconds, string licenseVersion, List<EanProductDataModel> eanProducts)
        {
            _tokenLifetimeSeconds = tokenLifetimeSeconds;
            LicenseVersion = licenseVersion;
            EanProducts = eanProducts;
            // The cooling levels: 0 stars is the fridge, 1-4 stars the freezer levels.
            TrayTypes = new[] { (7, 3, 8), (-6, 14, 30), (-12, 30, 60), (-18, 120, 240), (-24, 180, 365) }
                .Select((t, stars) => new FridgeTrayTypeModel
                {
                    Id = new Guid($"5e0c3a7d-2b1f-4c6e-9d8a-7f3b1c0e6a2{stars}"),
                    Stars = stars,
                    MaxTemperature = t.Item1,
                    StorageDaysAdvice = t.Item2,
                    StorageDaysAdviceVacuum = t.Item3,
                    Created = new DateTime(2020, 1, 1)
                }).ToList();
        }

        /// <summary>
        /// The version of the current licence terms; setting a new one publishes it.
        /// </summary>
        public string LicenseVersion { get; set; }

        /// <summary>
        /// Every mail the server sent: the address and the kind ("PasswordReset", "Confirmation").
        /// </summary>
        public List<(string To, string Kind)> SentMails { get; } = new List<(string, string)>();

        public List<User> Users { get; } = new List<User>();
        public List<FridgeModel> Fridges { get; } = new List<FridgeModel>();
        public List<FridgeTrayModel> Trays { get; } = new List<FridgeTrayModel>();
        public List<FoodItemModel> Items { get; } = new List<FoodItemModel>();
        public List<FridgeShareModel> FridgeShares { get; } = new List<FridgeShareModel>();
        public List<FoodItemSharingModel> FoodShares { get; } = new List<FoodItemSharingModel>();

        /// <summary>
        /// Users who opened a food item share and may therefore view that item.
        /// </summary>
        public HashSet<(Guid ItemId, string UserId)> FoodViewers { get; } = new HashSet<(Guid, string)>();

        public Dictionary<Guid, byte[]> Images { get; } = new Dictionary<Guid, byte[]>();
        public List<FoodManagerPushTokenModel> PushTokens { get; } = new List<FoodManagerPushTokenModel>();
        public List<UserFeedbackModel> Feedback { get; } = new List<UserFeedbackModel>();
        public List<EanProductDataModel> EanProducts { get; }
        public List<FridgeTrayTypeModel> TrayTypes { get; }

        public User FindUser(string userName) =>
            Users.FirstOrDefault(u => string.Equals(u.UserName, userName?.Trim(), StringComparison.OrdinalIgnoreCase));

        /// <summary>
        /// A registered user has accepted the terms current at registration.
        /// </summary>
        public User AddUser(string userName, string password)
        {
            var user = new User { Id = Guid.NewGuid().ToString(), UserName = userName, Password = password, AcceptedLicenseVersion = LicenseVersion };
            Users.Add(user);
            return user;
        }

        public AuthServerResponseModel IssueTokens(User user)
        {
            var response = new AuthServerResponseModel
            {
                access_token = NewToken(),
                token_type = "Bearer",
                expires_in = _tokenLifetimeSeconds,
                refresh_token = NewToken()
            };
            _accessTokens[response.access_token] = (user, DateTime.UtcNow.AddSeconds(_tokenLifetimeSeconds));
            _refreshTokens[response.refresh_token] = user;
            return response;
        }

        /// <summary>
        /// A refresh token is good for one use; it is replaced by the next pair.
        /// </summary>
        public User RedeemRefreshToken(string refreshToken)
        {
            if (refreshToken == null || !_refreshTokens.Remove(refreshToken, out var user))
            {
                return null;
            }

            return user;
        }

        /// <summary>
        /// The user of a "Bearer" authorization header, or null when the token is missing, unknown or expired.
        /// </summary>
        public User Authenticate(string authorization)
        {
            const string scheme = "Bearer ";
            if (authorization == null || !authorization.StartsWith(scheme, StringComparison.OrdinalIgnoreCase)
                || !_accessTokens.TryGetValue(authorization.Substring(scheme.Length).Trim(), out var entry))
            {
                return null;
            }

            return entry.Expires > DateTime.UtcNow ? entry.User : null;
        }

        public FoodManagerUserSettingsModel Settings(User user) =>
            user.Settings ??= new FoodManagerUserSettingsModel
            {
                Id = Guid.NewGuid(),
                UserId = Guid.Parse(user.Id),
                DueDays = 3,
                OverdueDays = 1,
                PushMessagesEnabled = true,
                Created = DateTime.Now
            };

        /// <summary>
        /// The name shown for a user on shares: the profile name, else the user name.
        /// </summary>
        public string DisplayName(string userId)
        {
            var user = Users.FirstOrDefault(u => u.Id == userId);
            var name = $"{user?.Details?.Firstname} {user?.Details?.Lastname}".Trim();
            return name.Length > 0 ? name : user?.UserName;
        }

        public int Level(User user, FridgeModel fridge) =>
            fridge.UserId == user.Id
                ? Manage
                : FridgeShares.Where(s => s.FridgeId == fridge.Id && s.ReceivingUserId == user.Id).Select(s => s.ControlLevel).DefaultIfEmpty(0).Max();

        /// <summary>
        /// The fridge, if the user has at least the level needed: 404 when unknown, 403 when not allowed.
        /// </summary>
        public FridgeModel Fridge(User user, Guid? id, int need) =>
            Require(Fridges.FirstOrDefault(f => f.Id == id), f => Level(user, f), need);

        public FridgeTrayModel Tray(User user, Guid? id, int need) =>
            Require(Trays.FirstOrDefault(t => t.Id == id), t => Level(user, FridgeOf(t)), need);

        /// <summary>
        /// Food follows the rights on its fridge; a user who opened a share of it may also view it.
        /// </summary>
        public FoodItemModel Item(User user, Guid? id, int need) =>
            Require(Items.FirstOrDefault(i => i.Id == id), i => ItemLevel(user, i), need);

        public int ItemLevel(User user, FoodItemModel item) =>
            Math.Max(Level(user, FridgeOf(TrayOf(item))), FoodViewers.Contains((item.Id, user.Id)) ? View : 0);

        public FridgeTrayModel TrayOf(FoodItemModel item) => Trays.First(t => t.Id == item.FridgeTrayId);

        public FridgeModel FridgeOf(FridgeTrayModel tray) => Fridges.First(f => f.Id == tray.FridgeId);

        /// <summary>
        /// The food in fridges the user may view, taken items included.
        /// </summary>
        public IEnumerable<FoodItemModel> VisibleItems(User user) => Items.Where(i => Level(user, FridgeOf(TrayOf(i))) >= View);

        public int FoodItemCount(Func<FridgeTrayModel, bool> trays) => Items.Count(i => i.TakenDate == null && trays(TrayOf(i)));

        /// <summary>
        /// Removes the trays and the food in them.
        /// </summary>
        public void RemoveTrays(Func<FridgeTrayModel, bool> trays)
        {
            Items.RemoveAll(i => trays(TrayOf(i)));
            Trays.RemoveAll(t => trays(t));
        }

        private static T Require<T>(T entity, Func<T, int> level, int need) where T : class
        {
            if (entity == null)
            {
                throw new ApiError(404);
            }

            return level(entity) >= need ? entity : throw new ApiError(403);
        }

        private static string NewToken() => Convert.ToHexString(RandomNumberGenerator.GetBytes(32)).ToLowerInvariant();
    }
}
