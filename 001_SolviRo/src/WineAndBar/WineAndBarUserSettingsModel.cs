using System;
using System.Runtime.CompilerServices;
using SolviRo.Common;
using Newtonsoft.Json;

namespace SolviRo.WineAndBar
{
    /// <summary>
    /// Describes user settings.
    /// </summary>
    /// <remarks>Always used to ensure the consistency between Base and Details for user settings.</remarks>
    public class WineAndBarUserSettingsModel : GalnotoBusinessModelBase
    {
        /// <summary>
        /// Gets or sets the user based id.
        /// </summary>
        public string UserId { get; set; }

        /// <summary>
        /// Gets or sets the user settings application language preference using Enum approach.
        /// </summary>
        public WineAndBarLanguage Language
        {
            // This is read-only and derived from SelectedLanguage, whose default 0 maps to
            // whichever enum member has the value 0.
            get => (WineAndBarLanguage)this.SelectedLanguage;
        }


        /// <summary>
        /// Gets or sets a preference value indicating whether the push messaging is enabled for the device.
        /// </summary>
        public bool IsPushMessagingEnabled { get; set; } = false;


        /// <summary>
        /// Gets or sets a preference value indicating whether the push storing item dates are enabled for the device.
        /// </summary>
        public bool IsRememberingEnabled { get; set; } = false;

        /// <summary>
        /// Gets or sets the user settings application language preference.
        /// </summary>
        public int SelectedLanguage { get; set; } = default(int);
    }
}
