/*
 * License record where AppType is kept as a plain string, unlike the models that parse it into an
 * enum. The version is required, and the validity and creation dates must not be default values.
 */
using System;
using SolviRo.Attributes;
using SolviRo.Common;
using SolviRo.Enums;
using Newtonsoft.Json;

namespace SolviRo.License
{
    public class LicenseModel
    {
        public Guid Id { get; set; }

        [GalnotoRequired(AllowEmptyStrings = false)]
        public string AppType { get; set; }

        [GalnotoRequired(AllowEmptyStrings = false)]
        public string Version { get; set; }

        [GalnotoRequired]
        [GalnotoNonDefaultValue]
        public DateTime LicenseValidityDate { get; set; }

        [GalnotoRequired]
        [GalnotoNonDefaultValue]
        public DateTime Created { get; set; }

        public DateTime? Deleted { get; set; }
    }
}
