using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using EvleRel.Converters;
using Ralmero.Forms.Persistence;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace EvleRel.Localization
{
    /// <summary>
    /// Translates resource keys for the current locale and keeps a user-chosen locale in Settings
    /// across restarts.
    /// </summary>
    public class LocalizationService
    {
        private const string CurrentAppLocaleKey = "CurrentAppLocaleKey";

        private readonly Assembly _assembly;
        private readonly string _namespace;

        private CultureInfo _currentLocale;
        private readonly CultureInfo _systemLocale;

        private readonly System.Resources.ResourceManager _resourceManager;

        private readonly ILocale _platformLocale;

        public CultureInfo Locale => _currentLocale;

        public CultureInfo SystemLocale => _systemLocale;

        public string this[string key] => Translate(key);

        /// <summary>
        /// Resolved from the container on every access, not cached here.
        /// </summary>
        public static LocalizationService Instance => EvleRel.Resolve<LocalizationService>();

        #region Constructors

        public LocalizationService(Assembly assembly, string resourceNamespace) : this(assembly, resourceNamespace, null,
            EvleRel.Resolve<ILocale>())
        {
        }

        /// <summary>
        /// A null or empty name means no explicit locale. SetLocale then uses the persisted locale
        /// or the system locale.
        /// </summary>
        public LocalizationService(Assembly assembly, string resourceNamespace, string locale) : this(assembly,
            resourceNamespace, !string.IsNullOrEmpty(locale) ? new CultureInfo(locale) : null)
        {
        }

        public LocalizationService(Assembly assembly, string resourceNamespace, CultureInfo locale) : this(assembly,
            resourceNamespace, locale, EvleRel.Resolve<ILocale>())
        {
        }

        /// <summary>
        /// platformLocale must not be null despite its default, because it is used at once. The
        /// system locale is read first so that it can serve as the fallback.
        /// </summary>
        protected LocalizationService(Assembly assembly, string resourceNamespace, CultureInfo locale,
            ILocale platformLocale = null)
        {
            _assembly = assembly;
            _namespace = resourceNamespace;
            _platformLocale = platformLocale;

            _systemLocale = _platformLocale.GetCurrentCultureInfo();
            _currentLocale = locale;

            _resourceManager = new System.Resources.ResourceManager(_namespace, _assembly);

            // Not persisted at startup. Falling back to the system locale therefore stores
            // nothing, and the next start follows the system again.
            SetLocale(_currentLocale, false);
        }

        #endregion Constructors

        #region Public methods

        /// <summary>Sets the application's locale.</summary>
        /// <param name="locale">The locale to set.</param>
        /// <param name="persist">If set to <see langword="true" /> persists the chosen locale through application restarts.</param>
        public void SetLocale(string locale, bool persist)
        {
            // An unknown or null name throws from the CultureInfo constructor.
            SetLocale(new CultureInfo(locale), persist);
        }

        /// <summary>Sets the application's locale.</summary>
        /// <param name="locale">The locale to set.</param>
        /// <param name="persist">If set to <see langword="true" /> persists the chosen locale through application restarts.</param>
        public void SetLocale(CultureInfo locale, bool persist)
        {
            // Precedence: explicit locale, then persisted locale, then system locale. The platform
            // locale is updated every time.
            if (locale != null)
            {
                _currentLocale = locale;
            }
            else if (HasPersistedLocale())
            {
                _currentLocale = new CultureInfo(GetPersistedLocale());
            }
            else
            {
                _currentLocale = _systemLocale;
            }

            _platformLocale.SetLocale(_currentLocale);

            if (persist) SetPersistedLocale(_currentLocale.Name);
        }

        /// <summary>Determines if a user selected language is currently persisted.</summary>
        /// <returns><see langword="true" /> when a locale is persisted; otherwise <see langword="false" />.</returns>
        public bool HasPersistedLocale()
        {
            return Settings.Contains(CurrentAppLocaleKey);
        }

        /// <summary>Gets the current persistet locale or <see langword="null" />.</summary>
        /// <returns>If a locale was persisted returns the locale else returns <see langword="null" />.</returns>
        public string GetPersistedLocale()
        {
            return Settings.Get<string>(CurrentAppLocaleKey);
        }

        /// <summary>Removes the currents persisted locale so the system locale will be used upon next application start.</summary>
        /// <returns><see langword="true" /> if the persisted locale was removed; otherwise <see langword="false" />.</returns>
        public bool RemovePersistedLocale()
        {
            return Settings.Remove(CurrentAppLocaleKey);
        }

        /// <summary>Persists a custom locale.</summary>
        /// <param name="localeName">Custom locale name.</param>
        public void SetPersistedLocale(string localeName)
        {
            Settings.Store(CurrentAppLocaleKey, localeName);
        }

        /// <summary>
        /// A null key gives "" and a missing key gives the key itself. vars fills placeholders from
        /// comma-separated values: "{0} of {1}" with "5, 10" gives "5 of 10".
        /// </summary>
        public string Translate(string key, string vars = null, string prepend = null, string append = null)
        {
            if (key == null)
            {
                return "";
            }
            
            var translation = _resourceManager.GetString(key, _currentLocale) ?? key;

            // replace dynamic values in translation
            if (vars != null)
                try
                {
                    var values = vars.Split(',').Select(x => x.Trim()).ToArray();
                    // If formatting fails, for example because there are fewer values than
                    // placeholders, the unformatted translation is kept.
                    translation = string.Format(translation, values);
                }
                catch (Exception)
                {
                }

            if (prepend != null) translation = prepend + translation;

            if (append != null) translation += append;

            return translation;
        }

        #endregion public methods
    }

    /// <summary>
    /// XAML can give the key as element content.
    /// </summary>
    [ContentProperty("Text")]
    public class TranslateExtension : IMarkupExtension
    {
        public string Text { get; set; }
        public string Vars { get; set; }
        public string Prepend { get; set; }
        public string Append { get; set; }

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            // Gives null if no service is resolved.
            return LocalizationService.Instance?.Translate(Text, Vars, Prepend, Append);
        }
    }
}
