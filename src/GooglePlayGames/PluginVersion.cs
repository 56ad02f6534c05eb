namespace GooglePlayGames
{
    /// <summary>
    /// Details about the version of the plugin
    /// </summary>
    public class PluginVersion
    {
        /// <summary>
        /// The version of the client as an integer.
        /// </summary>
        public const int VersionInt = 2305;

        /// <summary>
        /// The major.minor.bld.rev version of the plugin as a string.
        /// </summary>
        public const string VersionString = "0.9.01";

        /// <summary>
        /// The minimum version of GMS Core version that works with this plugin.
        /// </summary>
        public const long MinGmsCoreVersionCode = 4323030;
    }
}
