/*
 * Stores the text of a license in one language, linked to the license by LicenseId. The language
 * is stored as a two-letter shortcut, enforced by both a minimum and a maximum length of 2. Text
 * and creation date must be set.
 */
using System;
using SolviRo.Attributes;
using SolviRo.Common;

namespace SolviRo.License
{
    public class LicenseTextModel
    {
        public Guid Id { get; set; }

        [GalnotoRequired]
        [GalnotoNonDefaultValue]
        public Guid LicenseId { get; set; }

        [GalnotoRequired(AllowEmptyStrings = false)]
        [GalnotoNonDefaultValue]
        [GalnotoMinLength(2)]
        [GalnotoMaxLength(2)]
        // Holds the text shortcut for example 'en'
        public string LicenseTextLanguage { get; set; }

        [GalnotoRequired(AllowEmptyStrings = false)]
        [GalnotoNonDefaultValue]
        public string Text { get; set; }
        
        [GalnotoRequired]
        [GalnotoNonDefaultValue]
        public DateTime Created { get; set; }

        public DateTime? Deleted { get; set; }
    }
}
