/*
 * Answers locale, client-id, menu, routing and error-reporting requests from one object, so a test
 * can register a single instance under each interface. Routes and errors are appended to lists
 * that tests read afterwards, and every locale getter reads one culture field that SetLocale
 * replaces.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using EvleRel;
using EvleRel.Localization;
using EvleRel.Router;
using EvleRel.Utils;
using Ralmero.Forms;
using Xamarin.Forms;

namespace Foodmanager.Tests.EvleRel
{
    /// <summary>
    /// The services EvleRel resolves from the platform and the app: an en-US locale, a client id, an empty menu,
    /// and a route dispatcher and error reporter that record what reaches them.
    /// </summary>
    public class TestPlatform : ILocale, IClientIdHelper, IMenuBuilder, IRouteDispatcher, IErrorReporter
    {
        /// <summary>
        /// Both GetCurrent and GetCurrentLocaleCountryName return this culture's Name, so after
        /// SetLocale(new CultureInfo("de-DE")) each gives "de-DE".
        /// </summary>
        private CultureInfo _culture = new CultureInfo("en-US");

        /// <summary>
        /// Each HandleUriAsync call appends one entry in call order, duplicates included.
        /// </summary>
        public List<(string Path, INavigation Context, Dictionary<string, string> Arguments)> Routes { get; } =
            new List<(string, INavigation, Dictionary<string, string>)>();

        /// <summary>
        /// Filled by both HandleError and Report.
        /// </summary>
        public List<Exception> Errors { get; } = new List<Exception>();

        public string GetCurrent() => _culture.Name;

        public CultureInfo GetCurrentCultureInfo() => _culture;

        public void SetLocale(CultureInfo ci) => _culture = ci;

        public string GetCurrentLocaleCountryName() => _culture.Name;

        public string GetClientId() => "FoodManagerAndroidClient";

        public List<IMenuItem> BuildMenuItems(IMenuConsumer navigation) => new List<IMenuItem>();

        public Task<bool> HandleUriAsync(string path, INavigation context, Dictionary<string, string> arguments)
        {
            Routes.Add((path, context, arguments));
            // Reports every route as handled without navigating anywhere.
            return Task.FromResult(true);
        }

        public Task HandleError(Exception ex)
        {
            Errors.Add(ex);
            return Task.CompletedTask;
        }

        public void Report(Exception ex) => Errors.Add(ex);

        /// <summary>
        /// Every exception is accepted, so Report sees all of them.
        /// </summary>
        public bool ShouldReport(Exception ex) => true;
    }
}
