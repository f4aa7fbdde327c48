// Starts the Matsui servers' stand-in (see MatsuiSite.cs) until Enter is pressed.
using System;

namespace MatsuiSite
{
    static class Program
    {
        static void Main()
        {
            using (var site = new MatsuiSite())
            {
                site.Sms = Console.WriteLine;
                site.Start();
                Console.WriteLine("MatsuiSite: stock API 127.0.0.1:{0}, futures API :{1}, web :{2}; login {3} / {4}, trade password {5}. Enter stops.",
                    MatsuiSite.StockPort, MatsuiSite.FuturePort, MatsuiSite.WebPort, site.UserId, site.Password, site.TradePassword);
                Console.ReadLine();
            }
        }
    }
}
