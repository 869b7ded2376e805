using System.Collections.Generic;
using SolviRo.Common;


namespace SolviRo.Interface
{
    /// <summary>
    /// Casoaap extension to validate model and list errors if validation fails
    /// </summary>
    internal interface IGalnotoModelValidation
    {
        /// <summary>
        /// Implementations report failures through ValidationErrors.
        /// </summary>
        bool IsValid { get; }

        List<GalnotoValidationError> ValidationErrors { get; set; }
    }
}
