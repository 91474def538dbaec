/*
 * Groups integer constants under many class and member names, each equal to 0 or 1. Callers can
 * use whichever name they like for ControlsForFont, and only the number reaches SetFontsAndStyle.
 */
namespace SelveTor.Classes
{
    // Values for ControlsForFont.FontName / FontStyle (int). PublicFuncs.SetFontsAndStyle uses
    // FontName 0 for Dana-FaNum-Light and any other value for Dana-FaNum-Bold, and FontStyle 1
    // (TypefaceStyle.Bold) for the bold style.

    public static class FontName { public const int Yekan = 0, IRANSans = 0, IranSanseMobile = 0, IranSansBold = 1, IranSanseMobileBold = 1; }
    public static class FontStyle { public const int Normal = 0, NormalType = 0, Bold = 1, BoldType = 1; }

    /// <summary>
    /// Which class a constant comes from does not matter. A value of 1 passed as FontName picks the
    /// same face however it is named.
    /// </summary>
    public static class Fonts { public const int Samim = 0, Dana = 0, B_Titr = 1, B_Yekan_Bold = 1; }
    public static class FontTypes { public const int Normal = 0, Bold = 1; }

    public static class FontNames { public const int FanumLight = 0, iransansmobile = 0, IranSansMedium = 1; }
    public static class FontStyles { public const int normal = 0, regular = 0, bold = 1; }

    /// <summary>
    /// FontsName.BYekan is 1, so as a FontName it picks the bold face and not an asset of its own.
    /// </summary>
    public static class FontsName { public const int Yekan = 0, BYekan = 1; }

    public static class FontsInApp { public const int Default = 0, IranSans = 0; }
    public static class TypeFaces { public const int Medium = 0, Bold = 1; }

    public static class TypeFont { public const int IranSansMoble = 0; }
    public static class TypeStyle { public const int regular = 0, Meduim = 0; }

    public static class FontManage
    {
        /// <summary>
        /// This nested FontsName has to be qualified as FontManage.FontsName to avoid the top-level
        /// FontsName with the same name.
        /// </summary>
        public static class FontsName { public const int IranSans = 0, IranSansBold = 1; }
        public static class FontsStyle { public const int Normal = 0; }
    }
}
