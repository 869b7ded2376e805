using System.Globalization;
using System.Linq;
using SolviRo.Const;
using Xunit;

namespace Foodmanager.Tests.SolviRo
{
    public class CountriesTests
    {
        /// <summary>
        /// Names are matched in the culture's language. For de-AT the English name is also found,
        /// but not for the neutral "de" culture, which gives null.
        /// </summary>
        [Theory]
        [InlineData("en-US", "Greenland", "gl")]
        [InlineData("de-DE", "Grönland", "gl")]
        [InlineData("en-US", "New Caledonia", "nc")]
        [InlineData("en-US", "Svalbard and Jan Mayen Islands", "sj")]
        [InlineData("de-AT", "Germany", "de")]
        [InlineData("de", "Germany", null)]
        public void CountryKeyIsFoundByItsNameInTheUiLanguage(string culture, string name, string key)
        {
            Assert.Equal(key, Countries.GetKeyByName(new CultureInfo(culture), name));
        }

        [Fact]
        public void EveryListedCountryReadsBackByItsKey()
        {
            // Every listed name maps to a key and back to the same name, in both languages.
            foreach (var name in Countries.GetCountryEnglishList())
            {
                Assert.Equal(name, Countries.GetNameByKeyEnglish(Countries.GetKeyByName(new CultureInfo("en"), name)));
            }
            foreach (var name in Countries.GetCountryGermanList())
            {
                Assert.Equal(name, Countries.GetNameByKeyGerman(Countries.GetKeyByName(new CultureInfo("de"), name)));
            }
            // A culture-style key such as "en-GL" also resolves to its country.
            Assert.Equal("Greenland", Countries.GetNameByKeyEnglish("en-GL"));
            // Both languages list exactly the same keys.
            Assert.Equal(Countries.GetCountriesEnglish().Keys.OrderBy(k => k), Countries.GetCountriesGerman().Keys.OrderBy(k => k));
        }
    }
}
