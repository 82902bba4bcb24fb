/*
 * Holds one build's platform settings in a record whose internal setters let only this assembly
 * fill it, plus the enum whose values index PlatformHelper's table and the ad-free contract that
 * SoulcraftVersion queries.
 */
namespace SoulcraftVersionInfo {
    public interface IAdFree {
        bool IsAdFree { get;}
    }

    /// <summary>
    /// Values run from 0 without gaps and Last equals the count of the values before it, so
    /// PlatformHelper sizes its array with Last; new values go before Last.
    /// </summary>
    public enum Platform {
        Undefined = 0,
        Windows,
        Android,
        AndroidTHD,
        iOSPaid,
        Metro,
        AndroidS3,
        AndroidWT,
        MetroHP,
        AndroidSony,
        WP8Paid,
        AndroidLava,
        AndroidPaid,
        AndroidTHDPaid,
        iOS,
        MetroPaid,
        WP8,
        Amazon,
        AndroidWTA,
        Last
    }

    public class PlatformData { 
        /// <summary>
        /// Strings start empty rather than null; numbers start at 0 and both Platform properties at
        /// Undefined.
        /// </summary>
        public PlatformData() {
            PaidInclusiveGoldTableName = "";
            PackageName = "";
            StorePublicKey = "";
            ExpansionMainVersion = "";
            ExpansionPatchVersion = "";
            VersionCode = "";
        }

        public Platform Platform { get; internal set; }
        public Platform MainPlatform { get; internal set; }
        public bool     IsPaid { get; internal set; }
        public bool     HasInclusiveGoldCard { get; internal set; }
        public int      PaidInclusiveGoldPackageIndex { get; internal set; }
        public string   PaidInclusiveGoldTableName { get; internal set; }
        public string   PackageName { get; internal set; }
        public string   StorePublicKey { get; internal set; }
        public string   ExpansionMainVersion { get; internal set; }
        public string   ExpansionPatchVersion { get; internal set; }
        public long     ExpansionMainFileSizeBytes { get; internal set; }
        public long     ExpansionPatchFileSizeBytes { get; internal set; }
        public string   VersionCode { get; internal set; }

    }
}
