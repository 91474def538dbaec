// Namespaces (and two types) that the app's files import with "using" but from which nothing
// else is used; declared here so those using directives resolve.
namespace SelveTor.NovinPos_Classes { }
namespace SelveTor.TableReservation { }
namespace SelveTor.PersonPart { }
namespace SelveTor.Adapter { }
namespace SelveTor.Adapters { }
namespace SelveTor.FactorInfo { }
namespace SelveTor.CogFanava { }
namespace SelveTor.MangoPayment
{
    public static class MangoMerchantTransactionResult { }
}
namespace SelveTor.MangoPayment.MangoMerchantHeaders { }
namespace SelveTor.LoadingProgressCustom { }
namespace SelveTor.PrintHelpers { }
namespace SelveTor.Source.Classes { }
namespace SelveTor.Classes
{
    public static class WsArgument { }
}
namespace SelveTor.Classes.ApiResult { }
namespace SelveTor.Classes.Dto { }
namespace SelveTor.Classes.JsonResponses { }
namespace SelveTor.Classes.SQL { }
namespace SelveTor.Wallet.Melat { }
namespace SelveTor.Resources.values { }
namespace SelveTor.Utils { }
namespace SelveTor1 { }
