/*
 * Checks through reflection how the Krypton Localize class picks its text table from the current
 * thread's UI culture, and how pSystemClr.Localize reports that culture's language and country.
 * CreateTable calls a private static CreateTextArray_ factory by table name. TextArrayFor clears
 * the private cached array and then reads the private TextArray property under a chosen culture,
 * so the table choice is made again on every call. Each test that changes the thread's UI culture
 * restores it in a finally block, so later tests on the same thread see the culture they started
 * with.
 */
using System;
using System.Globalization;
using System.Reflection;
using System.Threading;
using Xunit;
using KryptonLocalize = melveLia.MedullaClr.MediaClr.Krypton.Localize;

namespace melveLia.Tests
{
    public class LocalizeTests
    {
        /// <summary>
        /// Reflection finds nothing unless Static or Instance is also given, so NonPublic alone
        /// would not be enough to reach the private members.
        /// </summary>
        private const BindingFlags PrivateStatic = BindingFlags.NonPublic | BindingFlags.Static;

        /// <summary>
        /// Each name is the suffix of one CreateTextArray_ factory; "NULL" is the table the
        /// invariant culture is expected to get.
        /// </summary>
        private static readonly string[] TableNames =
        {
            "en", "es", "nl", "pl", "fr", "it", "pt", "ja", "kokr", "zhtw", "zhcn",
            "tr", "ru", "sv", "no", "da", "fi", "NULL"
        };

        private static string[] CreateTable(string name)
        {
            // Assert.NotNull turns a missing factory into a clear test failure instead of a
            // NullReferenceException at Invoke.
            MethodInfo method = typeof(KryptonLocalize).GetMethod("CreateTextArray_" + name, PrivateStatic);
            Assert.NotNull(method);
            return (string[])method.Invoke(null, null);
        }

        /// <summary>
        /// Empties the cached table and reads TextArray again under the given UI culture, so the
        /// dispatcher runs once more. The culture and an empty cache are restored afterwards.
        /// </summary>
        private static string[] TextArrayFor(CultureInfo culture)
        {
            FieldInfo cache = typeof(KryptonLocalize).GetField("mTextArray", PrivateStatic);
            PropertyInfo textArray = typeof(KryptonLocalize).GetProperty("TextArray", PrivateStatic);
            CultureInfo saved = Thread.CurrentThread.CurrentUICulture;
            try
            {
                Thread.CurrentThread.CurrentUICulture = culture;
                // Without clearing first, a table cached by an earlier read would come back
                // whatever the culture, and the selection would never run.
                cache.SetValue(null, null);
                return (string[])textArray.GetValue(null);
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = saved;
                // The cache is cleared again so that the table chosen for the test culture is not
                // what later reads under the restored culture get.
                cache.SetValue(null, null);
            }
        }

        /// <summary>
        /// Assert.Equal compares the two arrays element by element, so a single differing text
        /// shows up as a failure.
        /// </summary>
        [Theory]
        [InlineData("zh-TW", "zhtw")]   // language + country
        [InlineData("sv-SE", "sv")]     // language only
        [InlineData("nb-NO", "no")]
        [InlineData("zh-SG", "zhcn")]   // bare "zh" with another country
        [InlineData("de-DE", "en")]     // no table of its own: English
        public void PicksTheTableForTheUICulture(string culture, string table)
        {
            Assert.Equal(CreateTable(table), TextArrayFor(new CultureInfo(culture)));
        }

        [Fact]
        public void InvariantCultureGetsTheMarkerTable()
        {
            string[] texts = TextArrayFor(CultureInfo.InvariantCulture);
            Assert.Equal(CreateTable("NULL"), texts);
            // In the marker table the entry at index 58 is expected to be "?58?", its own index
            // between question marks.
            Assert.Equal("?58?", texts[58]);
        }

        [Fact]
        public void EveryTableHas300TextsAndRedoDiffersFromUndo()
        {
            foreach (string name in TableNames)
            {
                string[] table = CreateTable(name);
                // The message names the table and its count, so the failing table shows up in the
                // test output.
                Assert.True(table.Length == 300, name + " has " + table.Length + " entries");
                Assert.DoesNotContain(table, text => string.IsNullOrEmpty(text));
                // Index 58 is Button_Redo, index 234 Button_Undo.
                Assert.True(table[58] != table[234], name + ": Redo and Undo share the text " + table[58]);
            }
        }

        [Fact]
        public void SystemLocalizeFollowsTheUICulture()
        {
            CultureInfo saved = Thread.CurrentThread.CurrentUICulture;
            try
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("de-AT");
                // For "de-AT" the language is "de", the country "AT", and the ISO name joins them
                // with a hyphen.
                Assert.Equal("de", pSystemClr.Localize.TwoLetterLanguageName);
                Assert.Equal("AT", pSystemClr.Localize.TwoLetterCountryName);
                Assert.Equal("de-AT", pSystemClr.Localize.TwoLetterISOName);

                Thread.CurrentThread.CurrentUICulture = new CultureInfo("fr");
                Assert.Equal("fr", pSystemClr.Localize.TwoLetterLanguageName);
                // "fr" is a neutral culture with no country, so the country is empty and the ISO
                // name is just the language.
                Assert.Equal("", pSystemClr.Localize.TwoLetterCountryName);
                Assert.Equal("fr", pSystemClr.Localize.TwoLetterISOName);

                Thread.CurrentThread.CurrentUICulture = CultureInfo.InvariantCulture;
                // The invariant culture has neither language nor country, so all three names are
                // expected to be empty.
                Assert.Equal("", pSystemClr.Localize.TwoLetterLanguageName);
                Assert.Equal("", pSystemClr.Localize.TwoLetterCountryName);
                Assert.Equal("", pSystemClr.Localize.TwoLetterISOName);
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = saved;
            }
        }
    }
}
