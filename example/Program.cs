// The host's part, as Outlook would do it: loads the add-in through the stand-in VSTO runtime,
// selects each mail file named on the command line in turn, and prints the mail as the add-in left it.
using System;
using System.IO;
using Microsoft.Office.Interop.Outlook;
using Microsoft.Office.Tools.Outlook;

namespace Example
{
    internal static class Program
    {
        private static void Main(string[] args)
        {
            var outlook = new Application();
            var addIn = AddInRuntime.Load(typeof(Cynebex.ThisAddIn).Assembly, outlook);
            foreach (var file in args)
            {
                var mail = new MailItem { HTMLBody = File.ReadAllText(file) };
                try
                {
                    outlook.ActiveExplorer().Select(mail);
                }
                catch (System.Exception e)
                {
                    // Outlook keeps running when an add-in's handler throws; so does this host.
                    Console.Error.WriteLine(e.GetBaseException().Message);
                }
                Console.WriteLine(file);
                Console.WriteLine(mail.HTMLBody);
            }
            AddInRuntime.Unload(addIn);
        }
    }
}
