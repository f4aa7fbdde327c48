// Starts the Rakuten site stand-in (see RakutenSite.cs) until Enter is pressed.
using System;

namespace RakutenSite
{
    static class Program
    {
        static void Main()
        {
            using (var site = new RakutenSite())
            {
                site.Mail = Console.WriteLine;
                site.Start();
                Console.WriteLine("RakutenSite: www 127.0.0.1:{0}, member :{1}, {2} :{3}; login {4} / {5}, trade password {6}. Enter stops.",
                    RakutenSite.WwwPort, RakutenSite.MemberPort, site.NodeHost, RakutenSite.NodePort, site.LoginId, site.LoginPassword, site.TradePassword);
                Console.ReadLine();
            }
        }
    }
}
