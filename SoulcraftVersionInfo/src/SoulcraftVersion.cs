/*
 * Holds the game and protocol version numbers and the ad-free flag, which is true only when an
 * assigned AdFreeCheckerInstance reports IsAdFree.
 */
using System;

namespace SoulcraftVersionInfo {
    public class SoulcraftVersion {
        public static System.Version CurrentVersion = new System.Version(2, 6, 2);
        public static int            ProtocolVersion = 25;

        public static IAdFree AdFreeCheckerInstance { get; set; }

        public static bool IsAdFree {
            get {
                var isAdFree = true;
                isAdFree = false;
                return isAdFree || (AdFreeCheckerInstance != null && AdFreeCheckerInstance.IsAdFree );
            }
        }
    }
}
