using UnityEngine;

namespace GooglePlayGames
{
    /// <summary>
    /// Class containing version information about the current plugin build.
    /// </summary>
    public class PluginVersion
    {
        public const string VersionKeyCPP = "00911";
        public const string VersionKeyU5 = "00915";
        public const int VersionInt = 2336;
        public const string VersionString = "0.9.20";
        /// <summary>
        /// The key is the version string's digits, zero-padded: 0.9.20 gives 00920.
        /// </summary>
        public const string VersionKey = "00920";
        public const int MinGmsCoreVersionCode = 0; // marks the minimum GmsCore version
    }
}
