// Starts the Rakuten site stand-in (see RakutenSite.cs) until Enter is pressed.
// Run alone: mono RakutenSite.exe [--2fa] [--riskbase]
// --2fa: the login asks for the two mailed images (printed); --riskbase: orders ask for the risk-based auth,
// and a line `dial` on the console dials the number the program shows from the registered phone.
using System;
using System.Linq;

namespace RakutenSite
{
    static class Program
    {
        static void Main(string[] args)
        {
            using (var site = new RakutenSite { Require2FA = args.Contains("--2fa"), RequireRiskBaseAuth = args.Contains("--riskbase") })
            {
                site.Mail = Console.WriteLine;
                site.Start();
                Console.WriteLine("RakutenSite: www 127.0.0.1:{0}, member :{1}, {2} :{3}; login {4} / {5}, trade password {6}. Enter stops.",
                    RakutenSite.WwwPort, RakutenSite.MemberPort, site.NodeHost, RakutenSite.NodePort, site.LoginId, site.LoginPassword, site.TradePassword);
                if (site.Require2FA) Console.WriteLine("2FA: each login mails two image numbers, 0-9 in the window's order (picture N has N+1 dots).");
                if (site.RequireRiskBaseAuth) Console.WriteLine("Risk-based auth: when the program shows {0}, type dial + Enter here, then press 認証完了.", site.Phone);
                string line;
                while (!string.IsNullOrEmpty(line = Console.ReadLine()))
                    if (line.Trim() == "dial") Console.WriteLine(site.Dial(site.Phone) ? "Dialed {0}." : "No dial requested.", site.Phone);
            }
        }
    }
}
