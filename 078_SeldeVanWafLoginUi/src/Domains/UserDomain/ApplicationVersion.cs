/*
 * Holds a version string and keeps its first two dot-separated parts as integers. Only those two
 * parts decide equality and the hash. The constructor and the Version setter both reparse before
 * storing, so a null string throws before any field changes. Setting MajorVersion or MinorVersion
 * directly leaves Version unchanged.
 */
using System;

namespace SeldeVan.Waf.Login.Ui.Domains.UserDomain
{
    public class ApplicationVersion
    {
        private string version;

        public ApplicationVersion(string version)
        {
            PopulateMajorMinor(version);
            Version = version;
        }

        public int MajorVersion { get; set; }

        public int MinorVersion { get; set; }

        public string Version
        {
            get { return version; }
            set
            {
                PopulateMajorMinor(value);
                version = value;
            }
        }

        private void PopulateMajorMinor(string fullVersion)
        {
            // A missing or unparsable part becomes 0: "2.5.1" gives 2 and 5, "3" gives 3 and 0,
            // and "x.y" gives 0 and 0.
            string[] ver = fullVersion.Split('.');

            int major = 0;
            if (ver.Length > 0)
            {
                int.TryParse(ver[0], out major);
            }
            MajorVersion = major;

            int minor = 0;
            if (ver.Length > 1)
            {
                int.TryParse(ver[1], out minor);
            }
            MinorVersion = minor;
        }

        public override bool Equals(object obj)
        {
            if (obj == null || GetType() != obj.GetType())
            {
                return false;
            }
            ApplicationVersion otherVersion = (ApplicationVersion)obj;

            // Parts after the minor are ignored, so "2.5.1" equals "2.5.9". Equal objects also get
            // the same XOR hash below.
            return MajorVersion == otherVersion.MajorVersion && MinorVersion == otherVersion.MinorVersion;
        }

        public override int GetHashCode()
        {
            return MajorVersion ^ MinorVersion;
        }
    }
}
