// Stand-in for Android/Java namespaces the code imports but uses nothing from: one type each so the `using` lines resolve.
namespace Android.Animation { public abstract class Animator : Java.Lang.Object { } }
namespace Android.Hardware { public sealed class Sensor : Java.Lang.Object { Sensor () { } } }
namespace Android.Hardware.Fingerprints { public class FingerprintManager : Java.Lang.Object { FingerprintManager () { } } }
namespace Android.Database.Sqlite { public sealed class SQLiteDatabase : Java.Lang.Object { SQLiteDatabase () { } } }
namespace Android.Media.Audiofx { public class Equalizer : Java.Lang.Object { Equalizer () { } } }
namespace Android.Webkit { public class CookieManager : Java.Lang.Object { CookieManager () { } } }
namespace Android.Icu.Util { public sealed class ULocale : Java.Lang.Object { ULocale () { } } }
namespace Android.Telephony { public class TelephonyManager : Java.Lang.Object { TelephonyManager () { } } }
namespace Android.Transitions { public class TransitionManager : Java.Lang.Object { } }
namespace Java.Sql { public class Timestamp : Java.Lang.Object { Timestamp () { } } }
namespace Javax.Crypto.Interfaces { public interface IDHKey : Android.Runtime.IJavaObject { } }
