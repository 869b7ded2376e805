/*
 * Records that a user accepted a given license by linking the user id to the license id. The
 * required and non-default markers reject empty Guids and a default Created, while Deleted stays
 * optional.
 */
using System;
using SolviRo.Attributes;
using SolviRo.Common;

namespace SolviRo.License
{
    public class LicenseAcceptanceModel : GalnotoModel
    {
        [GalnotoRequired]
        [GalnotoNonDefaultValue]
        public Guid Id { get; set; }

        [GalnotoRequired]
        [GalnotoNonDefaultValue]
        public Guid LicenseId { get; set; }

        [GalnotoRequired(AllowEmptyStrings = false)]
        public string UserId { get; set; }

        [GalnotoRequired]
        [GalnotoNonDefaultValue]
        public DateTime Created { get; set; }

        public DateTime? Deleted { get; set; }
    }
}
