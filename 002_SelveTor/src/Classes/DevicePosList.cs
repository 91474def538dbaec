namespace SelveTor.Classes
{
    /// <summary>
    /// نوع کارتخوان اندرویدی؛ همان مقدار Params.UsedAndroidPos_Type (DeviceStatus در جدول FanAvaSetting)
    /// </summary>
    public enum DevicePosList
    {
        BradetoPOS1 = 0,
        FanAva = 1,
        NovinJam = 2,
        Tosan = 3,
        Parsian = 4,
        Sadad = 5,
        Pasargad = 6,
        Intech = 7,
        AsanPardakht = 8,
        NovinP3 = 9,
        Saman = 10,
        BMI = 11
    }

    /// <summary>
    /// با Params.UsedAndroidPos_Type (int) مقایسه می شود
    /// </summary>
    public static class Android_PosType
    {
        public const int None = 0;
    }

    /// <summary>
    /// با Params.StartActivityAs (int) مقایسه می شود؛ GSM یعنی از صفحه میزها (StartAs.TableActivity)
    /// </summary>
    public static class ActivityAs
    {
        public const int GSM = 0;
    }
}
