/*
 * Holds the username for a forgotten-password request; it is trimmed on set and get, and must be
 * non-blank and a valid email address.
 */
using System.ComponentModel.DataAnnotations;
using SolviRo.Attributes;
using SolviRo.Common;

namespace SolviRo.Account
{
    /// <summary>
    /// Forgot password model
    /// </summary>
    /// <seealso cref="SolviRo.Common.GalnotoModel" />
    public class ForgotPasswordDto : GalnotoModel
    {
        private string _userName;

        [GalnotoRequired]
        [EmailAddress(ErrorMessage = "email")]
        public string Username
        {
            get => _userName?.Trim();
            set => _userName = value?.Trim();
        }
    }
}
