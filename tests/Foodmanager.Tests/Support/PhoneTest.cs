using System;
using Phone;
using Xunit;

namespace Foodmanager.Tests.Support
{
    /// <summary>
    /// A new phone (fresh app data) running the app against the test server, used as a user would.
    /// </summary>
    public abstract class PhoneTest : IClassFixture<ServerFixture>, IDisposable
    {
        protected PhoneTest(ServerFixture server)
        {
            Server = server;
        }

        protected ServerFixture Server { get; }

        protected Handset Phone { get; } = new Handset();

        /// <summary>The e-mail address of this test's user.</summary>
        protected string UserName { get; } = Guid.NewGuid().ToString("N") + "@example.com";

        /// <summary>Launches the app and signs UserName in as a new user.</summary>
        protected void SignIn()
        {
            Phone.Launch();
            Register();
        }

        /// <summary>From the sign-in page, registers UserName on the register page, which signs the user in.</summary>
        protected void Register()
        {
            Phone.Tap("button: Register");
            Phone.Type("(E-mail address)", UserName);
            Phone.Type("(Password)", ServerFixture.Password);
            Phone.Type("(Repeat password)", ServerFixture.Password);
            Phone.Tap("I accept the terms of use");
            Phone.Tap("button: Register");
        }

        public void Dispose() => Phone.Dispose();
    }
}
