/*
 * Extension method that converts an AdSlotType to the integer the Android SDK expects, following
 * the constants named in the comments.
 */
namespace ByteDance.Union
{
    internal static class AdSlotTypeAndroid
    {
        public static int ToAndroid(this AdSlotType type)
        {
            // The integers are not consecutive: 6 is never returned, and Feed maps to the express
            // type.
            switch (type)
            {
                // Pangle.AdSlotType.TYPE_BANNER
                case AdSlotType.Banner: return 1;
                // Pangle.AdSlotType.TYPE_INTERACTION_AD
                case AdSlotType.InteractionAd: return 2;
                // Pangle.AdSlotType.TYPE_SPLASH
                case AdSlotType.Splash: return 3;
                // Pangle.AdSlotType.TYPE_CACHED_SPLASH
                case AdSlotType.CachedSplash: return 4;
                // Pangle.AdSlotType.TYPE_EXPRESS
                case AdSlotType.Feed: return 5;
                // Pangle.AdSlotType.TYPE_REWARD_VIDEO
                case AdSlotType.RewardVideo: return 7;
                // Pangle.AdSlotType.TYPE_FULLSCREEN_VIDEO
                case AdSlotType.FullScreenVideo: return 8;
                // Pangle.AdSlotType.TYPE_NATIVE_VIDEO
                case AdSlotType.DrawFeed: return 9;

                // Any enum value without a case throws here instead of sending an unknown code to
                // Java.
                default: throw new System.NotSupportedException($"Unknown AdSlotType: {type}");
            }
        }
    }
}
