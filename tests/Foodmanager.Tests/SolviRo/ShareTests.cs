using System;
using SolviRo.Enums;
using SolviRo.Utility;
using Xunit;

namespace Foodmanager.Tests.SolviRo
{
    public class ShareTests
    {
        /// <summary>
        /// A device type without a share enum gives an empty key, not null.
        /// </summary>
        [Theory]
        [InlineData(1001, 2, "SolviRo.Enums.CoolerShareControlLevel.AllowControl")]
        [InlineData(3001, 1, "SolviRo.Enums.SousVideShareControlLevel.ViewOnly")]
        [InlineData(2002, 1, "")]
        public void DeviceShareLevelsResolveToKeys(int deviceTypeId, int level, string key)
        {
            Assert.Equal(key, DeviceControlLevelResolver.GetControlRights(deviceTypeId, level));
        }

        [Fact]
        public void ShareLevelChoicesLeaveOutNoShare()
        {
            Assert.Equal(typeof(SousVideShareControlLevel), DeviceControlLevelResolver.GetEnumByDeviceTypeId(3001));
            Assert.Null(DeviceControlLevelResolver.GetMappingByDeviceTypeId(2002));
            // The full mapping holds all three cooler levels, but the UI list drops the no-share
            // level and keeps keys 1 and 2. The fridge works the same way, with four levels
            // becoming keys 1 to 3.
            Assert.Equal(3, DeviceControlLevelResolver.GetMappingByDeviceTypeId(1001).Count);
            var cooler = DeviceControlLevelResolver.GetMappingByDeviceTypeIdForUI(1001);
            Assert.Equal(new[] { 1, 2 }, cooler.Keys);
            Assert.Equal("SolviRo.Enums.CoolerShareControlLevel.ViewOnly", cooler[1]);

            Assert.Equal(FoodManagerFridgeControlLevel.AllowUsing, FridgeControlLevelResolver.GetControlRights(2));
            Assert.Equal(4, FridgeControlLevelResolver.GetMapping().Count);
            var fridge = FridgeControlLevelResolver.GetMappingForUI();
            Assert.Equal(new[] { 1, 2, 3 }, fridge.Keys);
            Assert.Equal("SolviRo.Enums.FoodManagerFridgeControlLevel.AllowManage", fridge[3]);
        }

        [Fact]
        public void ShareTokenMakesAConfirmLink()
        {
            var token = ShareTokenGenerator.GetToken();

            // The token is 32 lower-case hex characters, and two calls must differ.
            Assert.Matches("^[0-9a-f]{32}$", token);
            Assert.NotEqual(token, ShareTokenGenerator.GetToken());
            // The token is appended to the fixed confirm address as it stands.
            Assert.Equal("https://portal.devicecloud.example/Devices/ConfirmShare?shareToken=" + token,
                DeviceShareLinkGenerator.CreateShareLink(token));
        }

        /// <summary>
        /// A blank token throws ArgumentNullException like null does; a 33-character token throws
        /// ArgumentException.
        /// </summary>
        [Theory]
        [InlineData(null, typeof(ArgumentNullException))]
        [InlineData(" ", typeof(ArgumentNullException))]
        [InlineData("0123456789abcdef0123456789abcdef0", typeof(ArgumentException))]
        public void ShareLinkNeedsA32CharacterToken(string token, Type exception)
        {
            Assert.Throws(exception, () => DeviceShareLinkGenerator.CreateShareLink(token));
        }
    }
}
