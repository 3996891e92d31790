using System;
using System.Globalization;

namespace melveLia.pSystemClr
{
    /// <summary>
    /// Language and country of the user interface, taken from the current UI culture of the
    /// calling thread. Every read looks at the culture again, so a changed culture is seen at once.
    /// </summary>
    public static class Localize
    {
        /// <summary>
        /// The language part of the UI culture, e.g. "de" for "de-AT" or "zh" for "zh-Hant-TW".
        /// Empty for the invariant culture.
        /// </summary>
        public static string TwoLetterLanguageName
        {
            get
            {
                CultureInfo culture = CultureInfo.CurrentUICulture;
                // The invariant culture has no name; its ISO language name ("iv") is no language.
                if (culture == null || string.IsNullOrEmpty(culture.Name))
                    return string.Empty;
                return culture.TwoLetterISOLanguageName;
            }
        }

        /// <summary>
        /// The region part of the UI culture name, e.g. "AT" for "de-AT" or "TW" for "zh-Hant-TW".
        /// Empty when the name has no region, as in "de", "zh-Hans" or the invariant culture.
        /// </summary>
        public static string TwoLetterCountryName
        {
            get
            {
                CultureInfo culture = CultureInfo.CurrentUICulture;
                if (culture == null)
                    return string.Empty;
                return RegionOf(culture.Name);
            }
        }

        /// <summary>
        /// Language and country joined by a hyphen, e.g. "de-AT" or "zh-TW". Only the language
        /// when there is no country, and empty for the invariant culture.
        /// </summary>
        public static string TwoLetterISOName
        {
            get
            {
                string language = TwoLetterLanguageName;
                string country = TwoLetterCountryName;
                if (string.IsNullOrEmpty(language) || string.IsNullOrEmpty(country))
                    return language;
                return language + "-" + country;
            }
        }

        /// <summary>
        /// Finds the two-letter region subtag of a culture name. The first subtag is the language;
        /// a four-letter subtag is a script and anything longer a variant, so neither is taken.
        /// </summary>
        private static string RegionOf(string cultureName)
        {
            if (string.IsNullOrEmpty(cultureName))
                return string.Empty;
            string[] parts = cultureName.Split('-', '_');
            for (int index = 1; index < parts.Length; index++)
            {
                string part = parts[index];
                if (part.Length == 2 && char.IsLetter(part[0]) && char.IsLetter(part[1]))
                    return part.ToUpperInvariant();
            }
            return string.Empty;
        }
    }
}
