using System;
using SolviRo.Attributes;
using SolviRo.Common;
using SolviRo.Converters;
using Newtonsoft.Json;

namespace SolviRo.Account
{
    /// <summary>
    /// User details
    /// </summary>
    public class UserDetailsModel : GalnotoModel
    {
        /// <summary>
        /// Left at default until set; the Created getter substitutes the current time for it.
        /// </summary>
        private DateTime _created;

        /// <summary>
        /// User id
        /// </summary>
        public string UserId { get; set; }

        /// <summary>
        /// Id when fetched from MS API
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// Firstname of user
        /// </summary>
        [GalnotoRequired]
        [GalnotoMinLength(1)]
        public string Firstname { get; set; } = string.Empty;

        /// <summary>
        /// Lastname of user
        /// </summary>
        [GalnotoRequired]
        [GalnotoMinLength(1)]
        public string Lastname { get; set; } = string.Empty;

        /// <summary>
        /// Birthdate of user (when exists)
        /// </summary>
        [JsonConverter(typeof(OnlyDateConverter))] 
        public DateTime? Birthday { get; set; }

        /// <summary>
        /// Address line of user
        /// </summary>
        public string Address1 { get; set; } = string.Empty;

        /// <summary>
        /// Address second line if exists
        /// </summary>
        public string Address2 { get; set; } = string.Empty;

        /// <summary>
        /// City of user
        /// </summary>
        [GalnotoRequired]
        [GalnotoMinLength(1)]
        public string City { get; set; } = string.Empty;

        /// <summary>
        /// Zipcode of user
        /// </summary>
        [GalnotoRequired]
        [GalnotoMinLength(1)]
        public string Zipcode { get; set; } = string.Empty;

        /// <summary>
        /// Country of user
        /// </summary>
        [GalnotoRequired]
        [GalnotoMinLength(2)]
        public string Country { get; set; } = string.Empty;

        /// <summary>
        /// User has newsletter enabled?
        /// </summary>
        public bool? ReceiveNewsletter { get; set; } = false;

        /// <summary>
        /// Created date
        /// </summary>
        public DateTime Created
        {
            get
            {
                // An unset or default value is reported as DateTime.Now, so each read can return a
                // different local time.
                if (_created.Equals(default(DateTime)))
                {
                    return DateTime.Now;
                }
                else
                    return _created;
            }
            // Setting default(DateTime) is indistinguishable from never setting it.
            set => _created = value;
        }

        /// <summary>
        /// Deleted date
        /// </summary>
        public DateTime? Deleted { get; set; }

        /// <summary>
        /// Only populated by SetImageLinks or a direct set; it is not derived on read.
        /// </summary>
        private string _userImageUri;
        public string UserImageUri
        {
            get => _userImageUri;
            set => _userImageUri = value;
        }

        /// <summary>
        /// Does nothing when UserId is empty or whitespace, leaving any previous value unchanged.
        /// </summary>
        public void SetImageLinks()
        {
            // UserId is appended unescaped, so characters reserved in query strings pass straight
            // into the link.
            if (!string.IsNullOrWhiteSpace(UserId))
            {
                // api uri
                _userImageUri = "https://api.appservice.example/api/v1/UserImage/GetUserImage?userId=" + UserId;
            }
        }
    }
}
