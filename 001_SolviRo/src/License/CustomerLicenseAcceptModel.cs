/*
 * Records a customer's acceptance of a license version for one application, with creation time.
 * The application is held as an enum but is read and written as its name through
 * GalnotoApplicationType. The string setter parses the name, and text that does not parse falls
 * back to Undefined.
 */
using System;
using SolviRo.Attributes;
using SolviRo.Common;
using SolviRo.Enums;
using Newtonsoft.Json;

namespace SolviRo.License
{
    /// <summary>
    /// The enum is filled only through the GalnotoApplicationType string setter.
    /// </summary>
    public class CustomerLicenseAcceptModel : GalnotoModel
    {
        /// <summary>
        /// Leaves _appType at the enum's default value until GalnotoApplicationType is assigned.
        /// </summary>
        public CustomerLicenseAcceptModel()
        {
        }

        public CustomerLicenseAcceptModel(string licenseVersion, string galnotoApplicationType, DateTime created)
        {
            LicenseVersion = licenseVersion;
            GalnotoApplicationType = galnotoApplicationType;
            Created = created;
        }

        /// <summary>
        /// The range attribute spans ControlApp to WebPortal by their integer values.
        /// </summary>
        [JsonIgnore]
        [GalnotoRange((int)GalnotoApplication.ControlApp, (int)GalnotoApplication.WebPortal)]
        private GalnotoApplication _appType;

        /// <summary>
        /// Read-only view of the parsed enum, kept out of JSON so that only the string form is
        /// serialized.
        /// </summary>
        [JsonIgnore]
        [GalnotoRange((int)GalnotoApplication.ControlApp, (int)GalnotoApplication.WebPortal)]
        public GalnotoApplication AppType => _appType;

        [GalnotoRequired]
        public string LicenseVersion { get; set; }

        [GalnotoRequired(AllowEmptyStrings = false)]
        public string GalnotoApplicationType
        {
            get => _appType.ToString();
            set
            {
                try
                {
                    // Enum.TryParse matches member names case-sensitively and also accepts numeric
                    // strings; null or unparsable text such as "controlapp" leaves Undefined.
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

        [GalnotoRequired]
        [GalnotoNonDefaultValue]
        public DateTime Created { get; set; }
    }
}
