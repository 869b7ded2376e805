/*
 * Turns a model's validation state into one user-facing message. Only the first validation error
 * is reported: its type picks a localized message format, and the localized name of the failing
 * member is inserted into it.
 */
using System.Linq;
using EvleRel.Localization;
using SolviRo.Common;
using static EvleRel.Localization.LocalizationService;

namespace EvleRel.Utils
{
    public class ModelValidator
    {
        public (bool isValid, string validationError) ValidateModel(GalnotoModel model)
        {
            if (model.IsValid)
                return (true, null);

            var error = model.ValidationErrors.FirstOrDefault();

            // This branch covers a model that is invalid but lists no errors, so a generic message
            // is used.
            if (error == null)
                return (false, Instance["ValidationErrorMessage"]);

            // For example, Error "required" on Member "Email" formats the ValidationErrorRequired
            // text with Instance["FieldEmail"]; if a translation is missing, Translate returns the
            // key, so the key itself appears.
            return (false, string.Format(GetMessage(error.Error), GetFieldName(error.Member)));
        }

        private string GetMessage(string type)
        {
            // Matching is exact and case-sensitive, and unknown types get the generic message.
            switch (type)
            {
                case "required":
                case "nondefault":
                    return Instance["ValidationErrorRequired"];
                case "duplicate":
                    return Instance["ValidationErrorDuplicate"];
                case "range":
                    return Instance["ValidationErrorRange"];
                case "length":
                case "maxlength":
                    return Instance["ValidationErrorLengthMaximum"];
                case "minlength":
                    return Instance["ValidationErrorLengthMinimum"];
                case "casousername":
                    return Instance["EmailEmptyErrorMessage"];
                case "casopassword":
                    return Instance["PasswordInvalidErrorMessage"];
                case "format":
                    return Instance["ValidationErrorFormat"];
                default:
                    return Instance["ValidationErrorMessage"];
            }
        }

        private string GetFieldName(string member)
        {
            return Instance["Field" + member];
        }
    }
}
