/*
 * Holds process-wide setup: Init stores the app and debug flag, registers a LocalizationService
 * singleton with Xamarin.Forms DependencyService and puts the client credentials into
 * AuthApi.Settings, so it must run before either is used. Resolve then fetches registered services
 * and turns a missing one into an ArgumentNullException.
 */
using SolviRo.Enums;
using EvleRel.Connect;
using EvleRel.Localization;
using System;
using System.Reflection;
using Xamarin.Forms;

namespace EvleRel
{
    public class EvleRel
    {
        public static GalnotoApplication App { get; private set; }
        public static bool Debug { get; set; }
        public static void Init(
            GalnotoApplication app,
            string clientId,
            string clientSecret,
            Assembly localizationAssembly,
            string localizationNamespace,
            string locale,
            bool debug = false
        )
        {
            EvleRel.App = app;
            EvleRel.Debug = debug;
            DependencyService.RegisterSingleton(new LocalizationService(
                localizationAssembly,
                localizationNamespace,
                locale
            ));
            AuthApi.Settings.ClientId = clientId;
            AuthApi.Settings.ClientSecret = clientSecret;
        }

        public static TService Resolve<TService>() where TService : class
        {
            try
            {
                var service = DependencyService.Get<TService>();

                // This exception is caught by the catch below, so callers see only the binding
                // message and never this one.
                if (service == null)
                {
                    throw new ArgumentNullException(typeof(TService).Name, typeof(TService).FullName + " can not be null.");
                }

                return service;
            }
            catch (Exception)
            {
                // Any failure from Get, including a null result, comes out as an
                // ArgumentNullException whose ParamName is the service's short type name.
                throw new ArgumentNullException(typeof(TService).Name, "Make sure you bind the " + typeof(TService).FullName + " interface using Xamarin.Forms DependencyService!");
            }
        }
    }

}
