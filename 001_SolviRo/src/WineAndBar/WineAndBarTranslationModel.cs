using SolviRo.Attributes;
using SolviRo.Common;
using Newtonsoft.Json;
using System;
using System.Runtime.CompilerServices;

namespace SolviRo.WineAndBar
{
    /// <summary>
    /// Describes a model for translations.
    /// </summary>
    public class WineAndBarTranslationModel : GalnotoBusinessModelBase
    {
        /// <summary>
        /// Gets or sets the ContextId.
        /// </summary>
        /// <remarks> References to:
        /// <see cref="WineAndBarLabelEntity.Id"/> or
        /// <see cref="WineAndBarBeverageTypeEntity.Id"/> or
        /// <see cref="WineAndBarBeverageSubTypeEntity.Id"/>.
        /// </remarks>
        [GalnotoNonDefaultValue]
        public Guid ReferenceId { get; set; }

        /// <summary>
        /// Gets or sets the <see cref="WineAndBarLanguage"/>.
        /// </summary>
        [JsonIgnore]
        public WineAndBarLanguage Language
        {
            // The cast does not check the id, so an unknown LanguageId gives an enum value with no
            // name.
            get => (WineAndBarLanguage)this.LanguageId;
        }

        /// <summary>
        /// Gets or sets the language id <see cref="WineAndBarTranslationModel"/>.
        /// </summary>
        public int LanguageId { get; set; }

        /// <summary>
        /// Gets or sets the <see cref="WineAndBarEntity"/>
        /// </summary>
        [JsonIgnore]
        public WineAndBarEntity EntityType
        {
            // The cast does not check the id, so an unknown EntityTypeId gives an enum value with
            // no name.
            get => (WineAndBarEntity)this.EntityTypeId;
        }

        /// <summary>
        /// Gets or sets the entity type name integer value.
        /// </summary>
        public int EntityTypeId { get; set; }

        /// <summary>
        /// Gets or sets the translation text.
        /// </summary>
        [GalnotoRequired]
        public string Text { get; set; }
    }
}
