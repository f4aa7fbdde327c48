// Starts the Okasan Online site stand-in (see OkasanSite.cs) until Enter is pressed.
using System;

namespace OkasanSite
{
    static class Program
    {
        static void Main()
        {
            using (var site = new OkasanSite())
            {
                site.Mail = Console.WriteLine;
                site.Start();
                Console.WriteLine("OkasanSite: stock 127.0.0.1:{0}, futures :{1}, restriction list :{2}; login {3} / {4}, trade password {5}, futures {6} / {7}. Enter stops.",
                    OkasanSite.StockPort, OkasanSite.FuturePort, OkasanSite.CdsPort, site.LoginId, site.LoginPassword, site.TradePassword, site.FutureLoginPassword, site.FutureTradePassword);
                Console.ReadLine();
            }
        }
    }
}
