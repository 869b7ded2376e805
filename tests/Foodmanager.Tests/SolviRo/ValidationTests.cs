using System.Linq;
using SolviRo.Account;
using Xunit;

namespace Foodmanager.Tests.SolviRo
{
    public class ValidationTests
    {
        [Fact]
        public void AccountModelReturnsTranslationKeysPerMember()
        {
            Assert.True(new UserLoginModel("anna@example.com", "Secret#123").IsValid);

            var invalid = new UserLoginModel("not-a-mail", "");
            Assert.False(invalid.IsValid);
            var errors = invalid.ValidationErrors.ToDictionary(e => e.Member, e => e.Error);
            Assert.Equal("casousername", errors["Username"]);
            Assert.Equal("required", errors["Password"]);
        }
    }
}
