/*
 * Describes one license version and its URL for an application, storing the application as an enum
 * that is set through its name. The constructor starts the enum at Undefined, and the string
 * setter parses assigned names. Text that does not parse resets it to Undefined.
 */
using System;
using SolviRo.Attributes;
using SolviRo.Common;
using SolviRo.Enums;
using Newtonsoft.Json;

namespace SolviRo.License
{
    public class LicenseInformationModel : GalnotoModel
    {
        [JsonIgnore]
        [GalnotoRange((int)GalnotoApplication.ControlApp, (int)GalnotoApplication.WebPortal)]
        private GalnotoApplication _appType;

        [JsonIgnore]
        [GalnotoRange((int)GalnotoApplication.ControlApp, (int)GalnotoApplication.WebPortal)]
        public GalnotoApplication AppType => _appType;

        /// <summary>
        /// Setting Undefined explicitly keeps an instance that never receives
        /// GalnotoApplicationType from depending on which enum member has value 0.
        /// </summary>
        public LicenseInformationModel()
        {
            _appType = GalnotoApplication.Undefined;
        }

        [GalnotoRequired(AllowEmptyStrings = false)]
        public string GalnotoApplicationType
        {
            get => _appType.ToString();
            set
            {
                try
                {
                    // Names are matched case-sensitively and numeric strings are accepted; null or
                    // text that does not parse sets Undefined.
                    if (Enum.TryParse(value, out _appType) == false)
                    {
                        _appType = GalnotoApplication.Undefined;
                    }
                }
                catch (Exception)
                {
                    throw;
                }
            }
        }

        [GalnotoRequired(AllowEmptyStrings = false)]
        public string Version { get; set; }

        [GalnotoRequired(AllowEmptyStrings = false)]
        public string Url { get; set; }
    }
}
