// Starts the SBI site stand-in (see SBISite.cs) until Enter is pressed.
using System;

namespace SBISite
{
    static class Program
    {
        static void Main()
        {
            using (var site = new SBISite())
            {
                // Mails that the real site would send by email are printed to the console here.
                site.Mail = Console.WriteLine;
                site.Start();
                Console.WriteLine("SBISite: www 127.0.0.1:{0}, site1 :{1}, m :{2}, login :{3}, futures API :{4}; login {5} / {6}, trade password {7}, futures account {8}. Enter stops.",
                    SBISite.WwwPort, SBISite.SitePort, SBISite.MobilePort, SBISite.LoginPort, SBISite.ApiPort, site.LoginId, site.LoginPassword, site.TradePassword, site.FutureAccountId);
                Console.ReadLine();
            }
        }
    }
}
