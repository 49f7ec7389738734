namespace PopcornLib
{
    using System;

    /// <summary>
    /// A version of a Popcorn file, as the Popcorn service sends it
    /// </summary>
    public class PopcornVersion
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PopcornVersion"/> class for the serializer.
        /// </summary>
        public PopcornVersion()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PopcornVersion"/> class.
        /// </summary>
        public PopcornVersion(int major, int minor, int build, int revision)
        {
            this.Major = major;
            this.Minor = minor;
            this.Build = build;
            this.Revision = revision;
        }

        public int Major { get; set; }

        public int Minor { get; set; }

        public int Build { get; set; }

        public int Revision { get; set; }

        /// <summary>
        /// Checks whether the local version is the same as or newer than the online one.
        /// </summary>
        /// <param name="local">The local version.</param>
        /// <param name="online">The online version.</param>
        /// <returns><c>false</c> when the online version is newer.</returns>
        public static bool CheckVersions(PopcornVersion local, PopcornVersion online)
        {
            var localVersion = new Version(local.Major, local.Minor, local.Build, local.Revision);
            return localVersion >= new Version(online.Major, online.Minor, online.Build, online.Revision);
        }

        /// <summary>
        /// Returns the version as major.minor.build.revision
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0}.{1}.{2}.{3}", this.Major, this.Minor, this.Build, this.Revision);
        }
    }
}
