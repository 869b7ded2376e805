/*
 * Describes one sharing of a fridge from a sharing user to a receiving user, with both users'
 * names, the fridge id and name, the control level and a thumbnail link for each user. The links
 * are stored fields that the Set methods rebuild from the user ids, so those ids must be assigned
 * first.
 */
using System;

namespace SolviRo.Foodmanager
{
    public class FridgeShareModel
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

        public Guid FridgeId { get; set; }

        public string FridgeName { get; set; }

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
        /// Puts ReceivingUserId into a fixed thumbnail address as its userId query value. A null,
        /// empty or whitespace id sets the link to null instead, which replaces any earlier value.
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
        /// Works like SetReceiverThumbnailLink, but uses SharingUserId and sets the sharing user's
        /// link.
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
