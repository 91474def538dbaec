using Android.App;
using Android.Widget;

namespace SelveTor.Classes
{
    public static class FontHelper
    {
        /// <summary>
        /// Sets the <see cref="TextView.TextSize" /> dynamically based on available view size.
        /// </summary>
        /// <param name="textView">View target to adjust font size.</param>
        /// <param name="context">Current activity context.</param>
        /// <param name="maxFontSize">Additional maximum font size limit.</param>
        public static void SetDynamicFontSize(TextView textView, Activity context, float maxFontSize = 18)
        {
            // Total Screen Width
            float width = context.Resources.DisplayMetrics.WidthPixels;
            // Adjust TextSize to fit
            float fontSize = width / (30);
            // Width is in screen pixels divided by 30: 1080 px gives 36, which is capped to 18.
            // Only screens under 540 px stay below the default cap.
            if (fontSize > maxFontSize)
                fontSize = maxFontSize;

            textView.SetTextSize(Android.Util.ComplexUnitType.Sp, fontSize);
        }
    }
}
