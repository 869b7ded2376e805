/*
 * Describes one sharing of a device from a sharing user to a receiving user, with both users'
 * names, the device id, type and control level, and a thumbnail link for each user. The two links
 * are stored fields that can be set directly or rebuilt from the user ids by the Set methods.
 * Those methods must run after the matching user id is assigned.
 */
using System;

namespace SolviRo.Device
{
    public class GalnotoDeviceShareModel
    {
        #region Members

        private string _sharingUserThumbnailLink;
        private string _receivingUserThumbnailLink;
        #endregion

        #region Public Properties
        public Guid Id { get; set; }

        public string ShareToken { get; set; }

        public string SharingUserId { get; set; }

        public string ReceivingUserId { get; set; }

        public string SharingUserName { get; set; }

        public string ReceivingUserName { get; set; }

        public string TechnicalDeviceId { get; set; }

        public string DeviceName { get; set; }

        public int DeviceTypeId { get; set; }

        public int ControlLevel { get; set; }

        public string SharingUserThumbnailLink
        {
            get => _sharingUserThumbnailLink;
            set => _sharingUserThumbnailLink = value;
        }

        public string ReceivingUserThumbnailLink
        {
            get => _receivingUserThumbnailLink;

            set => _receivingUserThumbnailLink = value;
        }
        public DateTime Created { get; set; }
        #endregion

        #region Public Methods

        /// <summary>
        /// Builds the link by putting ReceivingUserId into a fixed thumbnail address as its userId
        /// query value. A null, empty or whitespace id sets the link to null instead, which
        /// overwrites any value set earlier.
        /// </summary>
        public void SetReceiverThumbnailLink()
        {
            if (!string.IsNullOrWhiteSpace(ReceivingUserId))
            {
                _receivingUserThumbnailLink = string.Format("https://api.kitchenhub.example/api/v1/UserImage/GetUserImageThumbnail?userId={0}", ReceivingUserId);
            }
            else
            {
                _receivingUserThumbnailLink = null;
            }
        }

        /// <summary>
        /// Follows the same rule as SetReceiverThumbnailLink, but uses SharingUserId and writes the
        /// sharing user's link.
        /// </summary>
        public void SetSharingUserThumbnailLink()
        {
            if (!string.IsNullOrWhiteSpace(SharingUserId))
            {
                _sharingUserThumbnailLink = string.Format("https://api.kitchenhub.example/api/v1/UserImage/GetUserImageThumbnail?userId={0}", SharingUserId);
            }
            else
            {
                _sharingUserThumbnailLink = null;
            } 
        }
        #endregion
    }
}
