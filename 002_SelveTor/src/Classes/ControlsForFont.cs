using Android.Widget;

namespace SelveTor.Classes
{
    /// <summary>
    /// کلاس نگهدارنده اطلاعات هر عنصر
    /// </summary>
    public class ControlsForFont
    {
        /// <summary>
        /// کنترلی که باید فونت برای آن تنظیم شود
        /// </summary>
        public TextView Control { get; set; }

        /// <summary>
        /// شماره فونتی که در پوشه فونت قرار دارد
        /// </summary>
        public int FontName { get; set; }

        /// <summary>
        /// سبک فونت بازگشتی از
        /// <see cref="Android.Graphics.TypefaceStyle" />
        /// می باشد
        /// </summary>
        public int FontStyle { get; set; }
    }
}
