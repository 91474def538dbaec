// Stands in for third-party libraries the app names only in `using` directives (RT Bluetooth SDK binding, Nullpointer thermal
// printer, ZCS SDK, FanAva AAR binding, NPOS, Mellat poslib, Google Vision barcode sample, Altadex Rahyab models and hardware
// printer module): nothing of them is used, so each namespace holds one internal marker type only so that it exists.
namespace RTBluetoothSDKBinding { static class NamespaceMarker { } }
namespace Nullpointer.Thermal.Printer { static class NamespaceMarker { } }
namespace Com.Zcs.Sdk { static class NamespaceMarker { } }
namespace Com.Zcs.Sdk.Print { static class NamespaceMarker { } }
namespace AarBindingFanava { static class NamespaceMarker { } }
namespace NPOS.Communication { static class NamespaceMarker { } }
namespace Mellat.Pos.Poslib.Printer { static class NamespaceMarker { } }
namespace Android.Gms.Samples.Vision.Barcodereader { static class NamespaceMarker { } }
namespace Com.Altadex.Sdk.Rahpos.Rahyab.Models { static class NamespaceMarker { } }
namespace Com.Altadex.Sdk.Hardware.Modules.Printer { static class NamespaceMarker { } }
