// Starts the Quanolor stand-in (see QuanolorSite.cs) until Enter is pressed. --deny: the user refuses every authorization;
// a line `<code> <price>` moves that symbol's price (quotes pushed, resting orders that become marketable fill).
using System;

namespace QuanolorSite
{
    static class Program
    {
        static void Main(string[] args)
        {
            using (var site = new QuanolorSite { Deny = args.Length > 0 && args[0] == "--deny" })
            {
                site.Start();
                Console.WriteLine("QuanolorSite: REST 127.0.0.1:{0}, authorize :{1}, token :{2}, gRPC orders :{3}, quotes :{4}; client {5}. Enter stops.",
                    QuanolorSite.RestPort, QuanolorSite.AuthPort, QuanolorSite.TokenPort, QuanolorSite.OrderPushPort, QuanolorSite.QuotesPushPort, site.ClientId);
                string line;
                while (!string.IsNullOrEmpty(line = Console.ReadLine()))
                    site.SetPrice(line.Split(' ')[0], decimal.Parse(line.Split(' ')[1]));
            }
        }
    }
}
