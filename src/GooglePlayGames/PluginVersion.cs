namespace GooglePlayGames
{
    /// <summary>
    /// Version number of the Play Games plugin.
    /// </summary>
    public class PluginVersion
    {
        /// <summary>Version key of the CPP code.</summary>
        public const string VersionKeyCPP = "00911";

        /// <summary>Version key of the Unity code.</summary>
        public const string VersionKeyU5 = "00915";

        /// <summary>Version key of the 27 patch.</summary>
        public const string VersionKey27Patch = "00927a";

        /// <summary>Version key of the java jar resolver.</summary>
        public const string VersionKeyJarResolver = "00928";

        /// <summary>Version key of the native CRM.</summary>
        public const string VersionKeyNativeCRM = "00930";

        /// <summary>Version key of the Jni Stats.</summary>
        public const string VersionKeyJNIStats = "00934";

        /// <summary>Version key of the DLL jar resolver.</summary>
        public const string VersionKeyJarResolverDLL = "00935";

        /// <summary>Version as an integer.</summary>
        public const int VersionInt = 2358;

        /// <summary>Version as a string.</summary>
        public const string VersionString = "0.9.36";

        /// <summary>The version key.</summary>
        public const string VersionKey = "00936";

        /// <summary>
        /// The minimum gms core version code required.
        /// </summary>
        public const int MinGmsCoreVersionCode = 8487000;

        /// <summary>
        /// The version constraint for the play services client to resolve.
        /// </summary>
        public const string PlayServicesVersionConstraint = "9+";
    }
}
