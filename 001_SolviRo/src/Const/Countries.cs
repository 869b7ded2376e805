/*
 * Maps lowercase two-letter country codes to display names in English and German. The names are
 * held in two static dictionaries built once, when the class is first used. Callers can take a
 * whole map or its list of names, turn a culture-style string such as "en-US" or "de" into a name,
 * or turn a displayed name back into its code. The lookups scan the entries one by one instead of
 * using keyed access, and they compare with exact, case-sensitive string equality. A lookup that
 * finds nothing returns null, not an exception or an empty string.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SolviRo.Const
{
    public static class Countries
    {
        /// <summary>
        /// English names keyed by lowercase two-letter codes, read by GetNameByKeyEnglish,
        /// GetCountryEnglishList and the non-German case of GetKeyByName. The collection
        /// initializer calls Add for each pair, so a repeated key throws ArgumentException while
        /// the static fields are being initialized. That surfaces as a TypeInitializationException
        /// on the first use of any Countries member and leaves the class unusable. Keys must stay
        /// lowercase because GetNameByKeyEnglish lowercases only the part after an "en-" prefix
        /// before comparing. GetKeyByName returns the first entry with a matching name, so names
        /// should stay unique for it to give a predictable code.
        /// </summary>
        private static Dictionary<string, string> _countriesEnglish = new Dictionary<string, string>
        {
            {"ad", "Andorra"},
            {"af", "Afghanistan"},
            {"ai", "Anguilla"},
            {"al", "Albania"},
            {"an", "the Netherlands Antilles"},
            {"ao", "Angola"},
            {"ag", "Antigua and Barbuda"},
            {"ar", "Argentina"},
            {"am", "Armenia"},
            {"aw", "Aruba"},
            {"au", "Australia"},
            {"as", "American Samoa"},
            {"at", "Austria"},
            {"az", "Azerbaijan"},
            {"bs", "Bahamas"},
            {"bh", "Bahrain"},
            {"bd", "Bangladesh"},
            {"bb", "Barbados"},
            {"by", "Belarus"},
            {"be", "Belgium"},
            {"bz", "Belize"},
            {"bj", "Benin"},
            {"bm", "Bermudas"},
            {"bt", "Bhutan"},
            {"bo", "Bolivia"},
            {"ba", "Bosnia and Herzegovina"},
            {"bw", "Botswana"},
            {"br", "Brazil"},
            {"vg", "Virgin Island"},
            {"bn", "Brunei Darussalam"},
            {"bg", "Bulgaria"},
            {"bf", "Burkina Faso"},
            {"bi", "Burundi"},
            {"kh", "Cambodia"},
            {"cm", "Cameroon"},
            {"ca", "Canada"},
            {"cv", "Cape Verde"},
            {"ky", "Cayman Islands"},
            {"cf", "Central African Republic"},
            {"td", "Chad"},
            {"ck", "Cook Islands" },
            {"cs", "Serbia and Montenegro"},
            {"cl", "Chile"},
            {"cn", "China"},
            {"co", "Colombia"},
            {"km", "Comoros"},
            {"cg", "Congo"},
            {"cd", "Democratic Republic of the Congo"},
            {"cr", "Costa Rica"},
            {"ci", "Côte D’Ivoire"},
            {"hr", "Croatia"},
            {"cu", "Cuba"},
            {"cy", "Cyprus"},
            {"cz", "Czech Republic"},
            {"dk", "Denmark"},
            {"dj", "Djibouti"},
            {"dm", "Dominica"},
            {"do", "Dominican Republic"},
            {"dz", "Algeria"},
            {"ec", "Ecuador"},
            {"eg", "Egypt"},
            {"sv", "El Salvador"},
            {"gq", "Equatoral Guinea"},
            {"er", "Eritrea"},
            {"ee", "Estonia"},
            {"et", "Ethiopia"},
            {"fk", "Falkland Islands"},
            {"fo", "Faeroe Islands"},
            {"fj", "Fiji"},
            {"fi", "Finland"},
            {"fr", "France"},
            {"gf", "French Guyana"},
            {"gu", "Guam" },
            {"pf", "French Polynesia"},
            {"ga", "Gabon"},
            {"gm", "Gambia"},
            {"ge", "Georgia"},
            {"de", "Germany"},
            {"gh", "Ghana"},
            {"gi", "Gibraltar"},
            {"gr", "Greece"},
            {"gl", "Greenland"},
            {"gd", "Grenada"},
            {"gp", "Guadeloupe"},
            {"gt", "Guatemala"},
            {"gg", "Guernsey"},
            {"gn", "Guinea"},
            {"gw", "Guinea Bissau"},
            {"gy", "Guyana"},
            {"ht", "Haiti"},
            {"hn", "Honduras"},
            {"hk", "Hong Kong"},
            {"hu", "Hungary"},
            {"is", "Iceland"},
            {"in", "India"},
            {"id", "Indonesia"},
            {"ir", "Islamic Republic of Iran"},
            {"iq", "Iraq"},
            {"ie", "Ireland"},
            {"im", "Isle of Man"},
            {"il", "Israel"},
            {"it", "Italy"},
            {"jm", "Jamaica"},
            {"jp", "Japan"},
           
            {"je", "Jersey"},
            {"jo", "Jordan"},
            {"kz", "Kazakhstan" },
            {"ke", "Kenya"},
            {"ki", "Kiribati"},
            {"kv", "Kosovo"},
            {"kw", "Kuwait"},
            {"kg", "Kyrgyzstan"},
            {"la", "Lao People’s Democratic Republic"},
            {"lv", "Latvia"},
            {"lb", "Lebanon"},
            {"ls", "Lesotho"},
            {"lr", "Liberia"},
            {"ly", "Libyan Arab Jamahiriya"},
            {"li", "Liechtenstein"},
            {"lt", "Lithuania"},
            {"lu", "Luxembourg"},
            {"mo", "Macao"},
            {"mk", "Former Yugoslav Republic of Macedonia"},
            {"mg", "Madagascar"},
            {"mw", "Malawi"},
            {"my", "Malaysia"},
            {"mv", "Maldives"},
            {"ml", "Mali"},
            {"mt", "Malta"},
            {"mh", "Marshall Islands"},
            {"mq", "Martinique"},
            {"mp", "Northern Mariana Islands"},
            {"ms", "Montserrat"},
            {"mr", "Mauritania"},
            {"mu", "Mauritius"},
            {"yt", "Mayotte"},
            {"mx", "Mexico"},
            {"fm", "Micronesia" },
            {"md", "Moldova"},
            {"mc", "Monaco"},
            {"mn", "Mongolia"},
            {"me", "Montenegro"},
            {"ma", "Morocco"},
            {"mz", "Mozambique"},
            {"mm", "Burma"},
            {"na", "Namibia"},
            {"nf", "Norfolk Island"},
            {"nr", "Nauru"},
            {"np", "Nepal"},
            {"nl", "Netherlands"},
            {"nc", "New Caledonia" },
            {"nz", "New Zealand"},
            {"ni", "Nicaragua"},
            {"ne", "Niger"},
            {"ng", "Nigeria"},
            {"kp", "Democratic Peoples Republic of Korea"},
            {"no", "Norway"},
            {"om", "Oman"},
            {"pk", "Pakistan"},
            {"pw", "Palau"},
            {"pa", "Panama" },
            {"pg", "Papua New Guinea"},
            {"py", "Paraguay"},
            {"pe", "Peru"},
            {"ph", "Philippines"},
            {"pl", "Poland"},
            {"pn", "Pitcairn Islands"},
            {"ps", "Palestinian territories"},
            {"pt", "Portugal"},
            {"pr", "Puerto Rico"},
            {"qa", "Qatar"},
            {"re", "Reunion"},
            {"ro", "Romania"},
            {"ru", "Russia"},
            {"rw", "Rwanda"},
            {"bl", "Saint Barthelemy"},
            {"kn", "Saint Kitts and Nevis"},
            {"lc", "Saint Lucia"},
            {"mf", "Saint Martin"},
            {"pm", "St. Pierre and Miquelon"},
            {"vc", "Saint Vincent"},
            {"ws", "Samoa"},
            {"sm", "San Marino"},
            {"st", "Sao Tome"},
            {"sa", "Saudi Arabia"},
            {"sn", "Senegal"},
            {"rs", "Serbia"},
            {"sc", "Seychelles"},
            {"sl", "Sierra Leone"},
            {"sg", "Singapore"},
            {"sk", "Slovakia"},
            {"sh", "St. Helena"},
            {"si", "Slovenia"},
            {"sb", "Solomon Islands"},
            {"so", "Somalia"},
            {"za", "South Africa"},
            {"kr", "Republic of Korea"},
            {"ss", "South Sudan"},
            {"es", "Spain"},
            {"lk", "Sri Lanka"},
            {"sd", "Sudan"},
            {"sr", "Suriname"},
            {"sj", "Svalbard and Jan Mayen Islands" },
            {"sz", "Swaziland"},
            {"se", "Sweden"},
            {"ch", "Switzerland"},
            {"sy", "Syrian Arab Republic"},
            {"tw", "Taiwan"},
            {"tj", "Tajikistan"},
            {"tz", "Tanzania"},
            {"th", "Thailand"},
            {"tk", "Tokelau" },
            {"tl", "Timor-Leste"},
            {"tg", "Togo"},
            {"to", "Tonga"},
            {"tt", "Trinidad and Tobago"},
            {"tn", "Tunisia"},
            {"tr", "Turkey"},
            {"tm", "Turkmenistan"},
            {"tc", "Turks and Caicos Islands"},
            {"tv", "Tuvalu"},
            {"ug", "Uganda"},
            {"ua", "Ukraine"},
            {"ae", "United Arab Emirates"},
            {"gb", "Great Britain"},
            {"us", "USA"},
            {"uy", "Uruguay"},
            {"uz", "Uzbekistan"},
            {"vu", "Vanuatu"},
            {"va", "Vatikan City"},
            {"ve", "Venezuela"},
            {"vi", "American Virgin Islands"},
            {"vn", "Vietnam"},
            {"wf", "Wallis and Futuna Islands"},
            {"eh", "Saharawi"},
            {"ye", "Yemen"},
            {"zm", "Zambia"},
            {"zw", "Zimbabwe"},
        };

        /// <summary>
        /// German names under the same kind of lowercase codes, read by GetNameByKeyGerman,
        /// GetCountryGermanList and GetKeyByName when the culture is German. GetKeyByName can
        /// choose either map, so a code added to only one dictionary makes that country resolvable
        /// in only one language. The duplicate-key rule of the English map applies here too: a
        /// repeated key throws while the class initializes.
        /// </summary>
        private static Dictionary<string, string> _countriesGerman = new Dictionary<string, string>
        {
            {"ad", "Andorra"},
            {"af", "Afghanistan"},
            {"ai", "Anguilla"},
            {"al", "Albanien"},
            {"an", "Niederländische Antillen"},
            {"ao", "Angola"},
            {"ag", "Antigua und Barbuda"},
            {"ar", "Argentinien"},
            {"am", "Armenien"},
            {"aw", "Aruba"},
            {"au", "Australien"},
            {"as", "Amerikanisch-Samoa"},
            {"at", "Österreich"},
            {"az", "Aserbaidschan"},
            {"bs", "Bahamas"},
            {"bh", "Bahrain"},
            {"bd", "Bangladesh"},
            {"bb", "Barbados"},
            {"by", "Weissrussland"},
            {"be", "Belgien"},
            {"bz", "Belize"},
            {"bj", "Benin"},
            {"bm", "Bermudas"},
            {"bt", "Bhutan"},
            {"bo", "Bolivien"},
            {"ba", "Bosnien-Herzegowina"},
            {"bw", "Botswana"},
            {"br", "Brasilien"},
            {"vg", "Virgin Island (Brit.)"},
            {"bn", "Brunei"},
            {"bg", "Bulgarien"},
            {"bf", "Burkina Faso"},
            {"bi", "Burundi"},
            {"kh", "Kambodscha"},
            {"cm", "Kamerun"},
            {"ca", "Kanada"},
            {"cv", "Kap Verde"},
            {"ky", "Kaiman Inseln"},
            {"cf", "Zentralafrikanische Republik"},
            {"td", "Tschad"},
            {"ck", "Cookinseln"},
            {"cs", "Serbien und Montenegro"},
            {"cl", "Chile"},
            {"cn", "China"},
            {"co", "Kolumbien"},
            {"km", "Komoren"},
            {"cg", "Kongo"},
            {"cd", "Kongo, Demokratische Republik"},
            {"cr", "Costa Rica"},
            {"ci", "Elfenbeinküste"},
            {"hr", "Kroatien"},
            {"cu", "Kuba"},
            {"cy", "Zypern"},
            {"cz", "Tschechische Republik"},
            {"dk", "Dänemark"},
            {"dj", "Djibuti"},
            {"dm", "Dominika"},
            {"do", "Dominikanische Republik"},
            {"dz", "Algerien"},
            {"ec", "Ecuador"},
            {"eg", "Ägypten"},
            {"sv", "El Salvador"},
            {"gq", "Äquatorial Guinea"},
            {"er", "Eritrea"},
            {"ee", "Estland"},
            {"et", "Äthiopien"},
            {"fk", "Falkland Inseln"},
            {"fo", "Färör̦er Inseln"},
            {"fj", "Fidschi"},
            {"fi", "Finnland"},
            {"fr", "Frankreich"},
            {"gf", "Französisch Guyana"},
            {"gu", "Guam"},
            {"pf", "Französisch Polynesien"},
            {"ga", "Gabun"},
            {"gm", "Gambia"},
            {"ge", "Georgien"},
            {"de", "Deutschland"},
            {"gh", "Ghana"},
            {"gi", "Gibraltar"},
            {"gr", "Griechenland"},
            {"gl", "Grönland"},
            {"gd", "Grenada"},
            {"gp", "Guadeloupe"},
            {"gt", "Guatemala"},
            {"gg", "Guernsey"},
            {"gn", "Guinea"},
            {"gw", "Guinea Bissau"},
            {"gy", "Guyana"},
            {"ht", "Haiti"},
            {"hn", "Honduras"},
            {"hk", "Hong Kong"},
            {"hu", "Ungarn"},
            {"is", "Island"},
            {"in", "Indien"},
            {"id", "Indonesien"},
            {"ir", "Iran"},
            {"iq", "Irak"},
            {"ie", "Irland"},
            {"im", "Isle of Man"},
            {"il", "Israel"},
            {"it", "Italien"},
            {"jm", "Jamaika"},
            {"jp", "Japan"},
            {"je", "Jersey"},
            {"jo", "Jordanien"},
            {"kz", "Kasachstan"},
            {"ke", "Kenia"},
            {"ki", "Kiribati"},
            {"kv", "Kosovo"},
            {"kw", "Kuwait"},
            {"kg", "Kirgisistan"},
            {"la", "Laos"},
            {"lv", "Lettland"},
            {"lb", "Libanon"},
            {"ls", "Lesotho"},
            {"lr", "Liberia"},
            {"ly", "Libyen"},
            {"li", "Liechtenstein"},
            {"lt", "Litauen"},
            {"lu", "Luxemburg"},
            {"mo", "Macao"},
            {"mk", "Mazedonien"},
            {"mg", "Madagaskar"},
            {"mw", "Malawi"},
            {"my", "Malaysia"},
            {"mv", "Malediven"},
            {"ml", "Mali"},
            {"mt", "Malta"},
            {"mh", "Marshall Inseln"},
            {"mq", "Martinique"},
            {"mp", "Nördliche Marianen"},
            {"ms", "Montserrat"},
            {"mr", "Mauretanien"},
            {"mu", "Mauritius"},
            {"yt", "Mayotte"},
            {"mx", "Mexiko"},
            {"fm", "Mikronesien"},
            {"md", "Moldavien"},
            {"mc", "Monaco"},
            {"mn", "Mongolei"},
            {"me", "Montenegro"},
            {"ma", "Marokko"},
            {"mz", "Mosambik"},
            {"mm", "Birma"},
            {"na", "Namibia"},
            {"nf", "Norfolkinsel"},
            {"nr", "Nauru"},
            {"np", "Nepal"},
            {"nl", "Niederlande"},
            {"nc", "Neukaledonien"},
            {"nz", "Neuseeland"},
            {"ni", "Nicaragua"},
            {"ne", "Niger"},
            {"ng", "Nigeria"},
            {"kp", "Nord Korea"},
            {"no", "Norwegen"},
            {"om", "Oman"},
            {"pk", "Pakistan"},
            {"pw", "Palau"},
            {"pa", "Panama"},
            {"pg", "Papua Neuguinea"},
            {"py", "Paraguay"},
            {"pe", "Peru"},
            {"ph", "Philippinen"},
            {"pl", "Polen"},
            {"pn", "Pitcairninseln"},
            {"ps", "Palästinensische Autonomiegebiete"},
            {"pt", "Portugal"},
            {"pr", "Puerto Rico"},
            {"qa", "Qatar"},
            {"re", "Reunion"},
            {"ro", "Rumänien"},
            {"ru", "Russland"},
            {"rw", "Ruanda"},
            {"bl", "Saint Barthelemy"},
            {"kn", "St. Kitts Nevis Anguilla"},
            {"lc", "Saint Lucia"},
            {"mf", "Saint Martin"},
            {"pm", "St. Pierre und Miquelon"},
            {"vc", "St. Vincent"},
            {"ws", "Samoa"},
            {"sm", "San Marino"},
            {"st", "Sao Tome"},
            {"sa", "Saudi Arabien"},
            {"sn", "Senegal"},
            {"rs", "Serbien"},
            {"sc", "Seychellen"},
            {"sl", "Sierra Leone"},
            {"sg", "Singapur"},
            {"sk", "Slowakei"},
            {"sh", "St. Helena"},
            {"si", "Slowenien"},
            {"sb", "Solomon Inseln"},
            {"so", "Somalia"},
            {"za", "Südafrika"},
            {"kr", "Süd Korea"},
            {"ss", "Süd Sudan"},
            {"es", "Spanien"},
            {"lk", "Sri Lanka"},
            {"sd", "Sudan"},
            {"sr", "Surinam"},
            {"sj","Svalbard und Jan Mayen Islands" },
            {"sz", "Swasiland"},
            {"se", "Schweden"},
            {"ch", "Schweiz"},
            {"sy", "Syrien"},
            {"tw", "Taiwan"},
            {"tj", "Tadschikistan"},
            {"tz", "Tansania"},
            {"th", "Thailand"},
            {"tk", "Tokelau" },
            {"tl", "Timor-Leste"},
            {"tg", "Togo"},
            {"to", "Tonga"},
            {"tt", "Trinidad Tobago"},
            {"tn", "Tunesien"},
            {"tr", "Türkei"},
            {"tm", "Turkmenistan"},
            {"tc", "Turks und Kaikos Inseln"},
            {"tv", "Tuvalu"},
            {"ug", "Uganda"},
            {"ua", "Ukraine"},
            {"ae", "Vereinigte Arabische Emirate"},
            {"gb", "Vereinigtes Königreich"},
            {"us", "Vereinigte Staaten von Amerika"},
            {"uy", "Uruguay"},
            {"uz", "Usbekistan"},
            {"vu", "Vanuatu"},
            {"va", "Vatikan"},
            {"ve", "Venezuela"},
            {"vi", "Amerikanische Jungferninseln"},
            {"vn", "Vietnam"},
            {"wf", "Wallis et Futuna"},
            {"eh", "Westsahara"},
            {"ye", "Jemen"},
            {"zm", "Sambia"},
            {"zw", "Zimbabwe"},
        };

        /// <summary>
        /// Returns the shared static instance, not a copy. Any Add, Remove or assignment a caller
        /// makes changes the map for every other caller, and for the lookup methods below, for the
        /// rest of the process.
        /// </summary>
        public static Dictionary<string, string> GetCountriesEnglish() => _countriesEnglish;

        /// <summary>
        /// Shared in the same way as the English getter: this is the same dictionary that
        /// GetNameByKeyGerman and GetKeyByName read.
        /// </summary>
        public static Dictionary<string, string> GetCountriesGerman() => _countriesGerman;

        /// <summary>
        /// Copies only the values into a new list on each call, so a caller can change the list
        /// without touching the map. The order follows the dictionary's enumeration order, which
        /// Dictionary does not formally promise to match the order of the declarations.
        /// </summary>
        public static List<string> GetCountryEnglishList()
        {
            return _countriesEnglish
                .Select(x => x.Value)
                .ToList();
        }

        /// <summary>
        /// German counterpart of GetCountryEnglishList, with the same new list on each call and the
        /// same ordering behavior.
        /// </summary>
        public static List<string> GetCountryGermanList()
        {
            return _countriesGerman
                .Select(x => x.Value)
                .ToList();
        }

        /// <summary>
        /// Turns a culture-style string into an English country name. With an "en-" prefix, the
        /// part after the first hyphen is lowercased and used as the code, so "en-US" gives "us"
        /// and then "USA". Any other input uses the part before the first hyphen unchanged, so
        /// "de-DE" gives "de" and then "Germany", while "DE" finds nothing because the keys are
        /// lowercase. A plain "en" has only one part, so it takes the second branch, looks up "en"
        /// and finds no entry.
        /// </summary>
        public static string GetNameByKeyEnglish(string key)
        {
            // Split on a null key throws NullReferenceException, and an empty key gives one empty
            // part that matches no code. Parts after the second are ignored, so "en-GB-x" still
            // resolves through "gb" to "Great Britain".
            string[] cultureSplit = key.Split('-');
            // Both branches overwrite this value, so the method returns null, not an empty string,
            // when no code matches.
            string ret = "";
            // The prefix test is case-sensitive: "EN-us" fails it and falls through to a lookup of
            // "EN", which misses. "en-" passes the test with an empty second part and returns
            // null.
            if (cultureSplit[0] == "en" && cultureSplit.Length > 1)
            {
                string keyLowerCase = cultureSplit[1].ToLower();
                // FirstOrDefault on a sequence of strings yields null when no key is equal.
                ret = _countriesEnglish
                    .Where(x => x.Key == keyLowerCase)
                    .Select(x => x.Value)
                    .FirstOrDefault();
            }
            else
            {
                // The first part is compared as given, with no lowercasing.
                ret = _countriesEnglish
                  .Where(x => x.Key == cultureSplit[0])
                  .Select(x => x.Value)
                  .FirstOrDefault();
            }
            return ret;
        }

        /// <summary>
        /// Parses the key the same way as GetNameByKeyEnglish but returns the German name, and it
        /// also tests for the "en" prefix. "en-US" returns "Vereinigte Staaten von Amerika", while
        /// "de-AT" takes the else branch, looks up "de" and returns "Deutschland".
        /// </summary>
        public static string GetNameByKeyGerman(string key)
        {
            string[] cultureSplit = key.Split('-');
            string ret = "";
            // Split never produces null elements, so the null check passes whenever a second part
            // exists. "en-" therefore looks up "" and returns null.
            if (cultureSplit[0] == "en" && cultureSplit.Length > 1 && cultureSplit[1] != null)
            {
                string keyLowerCase = cultureSplit[1].ToLower();
                ret = _countriesGerman
                    .Where(x => x.Key == keyLowerCase)
                    .Select(x => x.Value)
                    .FirstOrDefault();
            }
            else
            {
                // Case-sensitive lookup of the part before the first hyphen; no match gives null.
                ret = _countriesGerman
                  .Where(x => x.Key == cultureSplit[0])
                  .Select(x => x.Value)
                  .FirstOrDefault();
            }

            return ret;
        }

        /// <summary>
        /// Turns a displayed name back into its code, choosing the map by culture. Only the exact
        /// culture names "de-DE" and "de" select German. "de-AT", "de-CH" or the invariant culture
        /// fall back to English, so under "de-AT" "Deutschland" returns null while "Germany"
        /// returns "de". A null culture throws when Name is read.
        /// </summary>
        public static string GetKeyByName(System.Globalization.CultureInfo current, string country)
        {
            // English is the default for any culture the test below does not match.
            System.Collections.Generic.Dictionary<string, string> languages = _countriesEnglish;
            if (current.Name == "de-DE" || current.Name == "de")
            {
                languages = _countriesGerman;
            }
          // The match is exact and case-sensitive; an unknown name returns null.
          return languages
                    .Where(x => x.Value == country)
                    .Select(x => x.Key)
                    .FirstOrDefault();
        }
    }
}
