using SolviRo.Attributes;
using SolviRo.Common;

namespace SolviRo.Account
{
    /// <summary>
    /// User login model
    /// </summary>
    /// <seealso cref="SolviRo.Common.GalnotoModel" />
    public class UserLoginModel : GalnotoModel
    {
	    /// <summary>
	    /// Initializes a new instance of the <see cref="UserLoginModel"/> class.
	    /// </summary>
	    public UserLoginModel()
	    {
	    }

	    /// <summary>
	    /// Initializes a new instance of the <see cref="UserLoginModel"/> class.
	    /// </summary>
	    /// <param name="username">The username.</param>
	    /// <param name="password">The password.</param>
	    public UserLoginModel(string username, string password)
	    {
		    // Assigned through the properties so both values are trimmed.
		    Username = username;
		    Password = password;
	    }

	    private string _userName;

        /// <summary>
        /// The username must be an address accepted by the GalnotoUsername pattern.
        /// </summary>
        [GalnotoRequired]
        [GalnotoUsername]
        public string Username { get => _userName?.Trim(); set => _userName = value?.Trim(); }
        private string _password;

        [GalnotoRequired]
	    [GalnotoPassword]
	    public string Password
	    {
		    // Trimmed before validation, so a password padded with spaces is checked without them.
		    get => _password?.Trim();
		    set => _password = value?.Trim();
	    }
    }
}
