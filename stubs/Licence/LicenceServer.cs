/*
 * Stand-in for the maker's licence server, which cannot be had here. It refuses every activation
 * code, and it knows of no unlocked or extended licence on any machine: the program stays the
 * demo version.
 */
namespace melveLia.Licence
{
    public static class LicenceServer
    {
        /// <summary>
        /// Asks the server to activate the code; always refused.
        /// </summary>
        public static bool Activate(string activationCode)
        {
            return false;
        }

        /// <summary>
        /// The full version is activated; never.
        /// </summary>
        public static bool IsUnlocked
        {
            get { return false; }
        }

        /// <summary>
        /// The extended version is activated; never.
        /// </summary>
        public static bool IsExtended
        {
            get { return false; }
        }
    }
}
