/*
 * Extension method that converts an AdOrientation to the Android SDK's integer: Vertical becomes 1
 * and Horizontal becomes 2.
 */
using UnityEngine.Advertisements;

namespace ByteDance.Union
{
    internal static class AdOrientationAndroid
    {
        public static int ToAndroid(this AdOrientation orientation)
        {
            /// Pangle.AdSlot.AD_VERTICAL_IMG_WIDTH
            /// Pangle.AdSlot.AD_HORIZONTAL_IMG_WIDTH
            switch (orientation)
            {
                case AdOrientation.Vertical: return 1;
                case AdOrientation.Horizontal: return 2;
                // Any other value throws NotSupportedException rather than passing an undefined
                // code on.
                default: throw new System.NotSupportedException($"Unknown AdOrientation: {orientation}");
            }
        }
    }
}
