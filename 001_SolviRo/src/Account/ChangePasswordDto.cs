/*
 * Carries a password change: the current password and the new one, each required and held to the
 * same five account password rules.
 */
using SolviRo.Common;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using SolviRo.Attributes;


namespace SolviRo.Account
{
    /// <summary>
    /// Change password-model
    /// </summary>
    /// <seealso cref="SolviRo.Common.GalnotoModel" />
    public class ChangePasswordDto : GalnotoModel
    {
        /// <summary>
        /// Rules: over 7 characters, a lowercase, an uppercase, a number and a non-letter-or-digit
        /// character.
        /// </summary>
        [GalnotoRequired]
        [GalnotoAccountValidateLowercase]
        [GalnotoAccountValidateUppercase]
        [GalnotoAccountValidateHasNumber]
        [GalnotoAccountValidatePasswordLength]
        [GalnotoAccountValidateSpecialChar]
        public string NewPassword { get; set; }

        /// <summary>
        /// Unlike the registration model, values here are not trimmed.
        /// </summary>
        [GalnotoRequired]
        [GalnotoAccountValidateLowercase]
        [GalnotoAccountValidateUppercase]
        [GalnotoAccountValidateHasNumber]
        [GalnotoAccountValidatePasswordLength]
        [GalnotoAccountValidateSpecialChar]
        public string Password { get; set; }
    }
}
