// Starts the Quanolor stand-in (see QuanolorSite.cs) until Enter is pressed.
using System;

namespace QuanolorSite
{
    static class Program
    {
        static void Main()
        {
            using (var site = new QuanolorSite())
            {
                site.Start();
                Console.WriteLine("QuanolorSite: REST 127.0.0.1:{0}, authorize :{1}, token :{2}, gRPC orders :{3}, quotes :{4}; client {5}. Enter stops.",
                    QuanolorSite.RestPort, QuanolorSite.AuthPort, QuanolorSite.TokenPort, QuanolorSite.OrderPushPort, QuanolorSite.QuotesPushPort, site.ClientId);
                Console.ReadLine();
            }
        }
    }
}
