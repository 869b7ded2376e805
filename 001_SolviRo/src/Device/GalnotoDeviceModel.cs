/*
 * Extends GalnotoDevice with a record id, creation time, user id, control level and ownership and
 * sharing flags, trimming Id and UserId on write and read. GalnotoDevice.ToModel and FromModel
 * drop these extras.
 */
using System;
using SolviRo.Common;

namespace SolviRo.Device
{
    public class GalnotoDeviceModel : GalnotoDevice
    {
        #region Private Members

        private string _id;
        private string _userId;
        #endregion

        #region Properties

        public string Id
        {
            get => _id?.Trim();
            set => _id = value?.Trim();
        }

        public DateTime Created { get; set; }

        public string UserId
        {
            get => _userId?.Trim();
            set => _userId = value?.Trim();
        }

        public int ControlAuthorizationLevel { get; set; }

        public bool IsOwnedByMe { get; set; }

        public bool IsSharedToOthers { get; set; }
        #endregion


    }
}
