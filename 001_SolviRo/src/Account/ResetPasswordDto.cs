using System.ComponentModel.DataAnnotations;
using System.Linq;
using SolviRo.Attributes;
using SolviRo.Common;


namespace SolviRo.Account
{
    /// <summary>
    /// Reset password model
    /// </summary>
    /// <seealso cref="SolviRo.Common.GalnotoModel" />
    public class ResetPasswordDto : GalnotoModel
    {

        /// <summary>
        /// The user id given from client
        /// </summary>
        [Required]
        public string UserId { get; set; }

        /// <summary>
        /// The generated token from ms api.
        /// </summary>
        [Required]
        public string Token { get; set; }

        /// <summary>
        /// The users new desired password
        /// </summary>
        [Required]
        [GalnotoRequired]
        [GalnotoAccountValidateLowercase]
        [GalnotoAccountValidateUppercase]
        [GalnotoAccountValidateHasNumber]
        [GalnotoAccountValidatePasswordLength]
        [GalnotoAccountValidateSpecialChar]
        public string Password { get; set; }
    }
}
