/*
 * Collects a registration: an email username and a password entered twice. Each property trims its
 * value on set and get. Validation applies the required check and either the email rule or the
 * five password rules, and also compares the confirmation with the password.
 */
using System;
using System.ComponentModel.DataAnnotations;
using SolviRo.Attributes;
using SolviRo.Common;

namespace SolviRo.Account
{
    /// <summary>
    /// Register user model
    /// </summary>
    /// <seealso cref="SolviRo.Common.GalnotoModel" />
    public class RegisterUserModel : GalnotoModel
    {
        /// <summary>
        /// Starts each backing field as an empty string, so getters return empty rather than null
        /// until a value is set.
        /// </summary>
        public RegisterUserModel()
        {
            _userName = string.Empty;
            _password = string.Empty;
            _confirmPassword = string.Empty;
        }

        private string _userName;

        [GalnotoRequired]
        [EmailAddress(ErrorMessage = "email")] 
        public string UserName
        {
            get => _userName?.Trim();
            set => _userName = value?.Trim();
        }

        private string _password;

        [GalnotoRequired]
        [GalnotoAccountValidateLowercase]
        [GalnotoAccountValidateUppercase]
        [GalnotoAccountValidateHasNumber]
        [GalnotoAccountValidatePasswordLength]
        [GalnotoAccountValidateSpecialChar]
        public string Password
        {
            get => _password?.Trim();
            set => _password = value?.Trim();
        }

        private string _confirmPassword; 

        /// <summary>
        /// Besides the password rules, it must be non-empty and equal the trimmed Password, which
        /// is read by reflection through the property named here.
        /// </summary>
        [GalnotoRequired]
        [GalnotoAccountValidateLowercase]
        [GalnotoAccountValidateUppercase]
        [GalnotoAccountValidateHasNumber]
        [GalnotoAccountValidatePasswordLength]
        [GalnotoAccountValidateSpecialChar]
        [GalnotoAccountComparePassword("Password")]
        public string ConfirmPassword
        {
            get => _confirmPassword?.Trim();
            set => _confirmPassword = value?.Trim();
        }
    }
}
