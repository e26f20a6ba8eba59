// A stand-in for the company's back end, for running and testing WinPos here:
// the base path of each configured address, and the routing table built from the handler areas.
namespace Backend
{
    public static class Routes
    {
        // App.config / library / config.ini addresses point at http://127.0.0.1:PORT + one of these (only the served ones are listed).
        public const string Serverless = "/serverless";   // ApiUrl, ServerlessAPI:URL
        public const string PosWeb = "/posweb";           // POSWebAPI, POSWebAPI:URL
        public const string DropOff = "/dropoff";         // DropOffAPI:URL
        public const string FirstmilePos = "/firstmilepos"; // FirstmilePosAPI:URL
        public const string PosPrice = "/posprice";       // [POSPrice]
        // Also served, written in the handlers: /webapi ([WebAPI]), /cms ([WebCMSAPI]), /pgw ([WebAPIPaymentGateway]), /scltoken ([WebAPIGetTokenSCL]),
        // /customerio, /addressio, /loyalty (KeLoyaltyApiUrl), /firstmile (FirstmileMembers), /webstock, /scl, /kf (DRABENEXFrinedsAPI:URL), /otp (OTPAPI:URL).

        public static Router Build(Store store)
        {
            var router = new Router();
            MasterDataHandlers.Register(router, store);
            ShipmentHandlers.Register(router, store);
            DropOffHandlers.Register(router, store);
            PriceHandlers.Register(router, store);
            ReportHandlers.Register(router, store);
            CutoffHandlers.Register(router, store);
            PaymentHandlers.Register(router, store);
            LibraryHandlers.Register(router, store);
            MemberHandlers.Register(router, store);
            ServiceHandlers.Register(router, store);
            D2HHandlers.Register(router, store);
            ReceiptHandlers.Register(router, store);
            ImpHandlers.Register(router, store);
            return router;
        }
    }
}
