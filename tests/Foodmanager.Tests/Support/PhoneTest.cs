using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Phone;
using Xamarin.Forms;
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
            ForgetTestServices();
        }

        protected ServerFixture Server { get; }

        protected Foodmanager.Server.Store Store => Server.App.Services.GetService(typeof(Foodmanager.Server.Store)) as Foodmanager.Server.Store;

        protected Handset Phone { get; } = new Handset();

        /// <summary>The e-mail address of this test's user.</summary>
        protected string UserName { get; } = Guid.NewGuid().ToString("N") + "@example.com";

        /// <summary>Launches the app and signs UserName in as a new user.</summary>
        protected void SignIn()
        {
            Phone.Launch();
            Register();
        }

        /// <summary>From the sign-in page, registers UserName (or another user) on the register page, which signs the user in.</summary>
        protected void Register(string userName = null)
        {
            Phone.Tap("button: Register");
            Phone.Type("(E-mail address)", userName ?? UserName);
            Phone.Type("(Password)", ServerFixture.Password);
            Phone.Type("(Repeat password)", ServerFixture.Password);
            Phone.Tap("I accept the terms of use");
            Phone.Tap("button: Register");
        }

        /// <summary>Takes the step with the server out of reach, as without a network.</summary>
        protected void Offline(Action step)
        {
            Environment.SetEnvironmentVariable("FOODMANAGER_API_URL", "http://127.0.0.1:1/");
            try
            {
                step();
            }
            finally
            {
                Environment.SetEnvironmentVariable("FOODMANAGER_API_URL", Server.BaseUrl);
            }
        }

        /// <summary>
        /// The phone's app is a new process: services that other tests registered (DependencyService singletons
        /// of this assembly) go, so the app resolves its own.
        /// </summary>
        private static void ForgetTestServices()
        {
            const BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Static;
            var implementations = (IDictionary)typeof(DependencyService).GetField("DependencyImplementations", flags).GetValue(null);
            var types = (List<Type>)typeof(DependencyService).GetField("DependencyTypes", flags).GetValue(null);
            foreach (var type in implementations.Keys.Cast<Type>().ToList())
            {
                var data = implementations[type];
                if (data?.GetType().GetProperty("GlobalInstance").GetValue(data)?.GetType().Assembly == typeof(PhoneTest).Assembly)
                {
                    implementations.Remove(type);
                    types.Remove(type);
                }
            }
        }

        public void Dispose() => Phone.Dispose();
    }
}
