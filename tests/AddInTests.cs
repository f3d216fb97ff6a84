using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Office.Interop.Outlook;
using Microsoft.Office.Tools.Outlook;
using Xunit;

namespace Cynebex.Tests
{
    public class AddInTests
    {
        private readonly Microsoft.Office.Interop.Outlook.Application _outlook = new Microsoft.Office.Interop.Outlook.Application();

        static AddInTests()
        {
            // Binding to port 0 makes the OS pick a free port. The probe is stopped at once so
            // that the stub can bind that same port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            // Only the port is passed, so the stub reads reputation.json from its own base
            // directory. It is a background thread, so the endless serving loop does not keep the
            // test process alive.
            new Thread(() => WotApi.Program.Main(new[] { port.ToString() })) { IsBackground = true }.Start();
            Environment.SetEnvironmentVariable("WOT_API_URL", "http://127.0.0.1:" + port);
            // Waits for the stub to accept connections, sleeping 100 ms between tries. Once tries
            // reaches 100 the filter fails, so the SocketException escapes the static constructor
            // and every test in the class fails to initialise.
            for (var tries = 0; ; tries++)
            {
                try
                {
                    new TcpClient("127.0.0.1", port).Close();
                    return;
                }
                catch (SocketException) when (tries < 100)
                {
                    Thread.Sleep(100);
                }
            }
        }

        private ThisAddIn Load()
        {
            return (ThisAddIn)AddInRuntime.Load(typeof(ThisAddIn).Assembly, _outlook);
        }

        // Runs the action, closing each message box it shows, and returns the boxes' texts
        // (under Mono a box keeps its text in the private field msgbox_text).
        private static List<string> MessageBoxesShownBy(System.Action action)
        {
            var texts = new List<string>();
            // A Forms timer ticks only while a message loop runs. The modal loop of a shown
            // message box is what lets it fire and close the box.
            using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += (sender, e) =>
                {
                    // OpenForms is copied first, because closing a form while enumerating the live
                    // collection would change it.
                    foreach (var box in System.Windows.Forms.Application.OpenForms.Cast<Form>().ToList())
                    {
                        texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box));
                        box.Close();
                    }
                };
                timer.Start();
                action();
            }
            return texts;
        }

        private MailItem Select(string htmlBody)
        {
            var mail = new MailItem { HTMLBody = htmlBody };
            // Selecting the mail must not show any message box, which catches error boxes raised
            // by the add-in's handler.
            Assert.Empty(MessageBoxesShownBy(() => _outlook.ActiveExplorer().Select(mail)));
            return mail;
        }

        [Fact]
        public void LoadedAddInHandlesSelectionsUntilUnloaded()
        {
            var addIn = Load();
            var shutDown = false;
            addIn.Shutdown += (sender, e) => shutDown = true;
            // The counter is static and shared across tests, so only the change from this baseline
            // is checked.
            var handled = ThisAddIn.DebugCurrentExplorerEvent;

            // A non-mail selection must leave the counter unchanged.
            _outlook.ActiveExplorer().Select("not a mail");
            Assert.Equal(handled, ThisAddIn.DebugCurrentExplorerEvent);

            var mail = Select("<p>No links here.</p>");
            Assert.Equal(handled + 1, ThisAddIn.DebugCurrentExplorerEvent);
            Assert.Equal("<p>No links here.</p>", mail.HTMLBody);

            AddInRuntime.Unload(addIn);
            Assert.True(shutDown);
        }

        [Fact]
        public void SelectedMailHasEachLinkMarkedInItsHostsColourAndIsSaved()
        {
            Load();
            var mail = Select("<p>Bad links below. <a href=\"http://good.example/page?x=1\">Good site</a> <a href=\"http://bad.example/x\">Bad link</a> <a href=\"http://new.example/\">New</a> <a href=\"http://good.example/more\">More</a></p>");

            Assert.Equal("<p>Bad links below. <a href=\"http://good.example/page?x=1\"><font color=\"00ff00\"><b>Good site</b></font></a> "
                + "<a href=\"http://bad.example/x\"><font color=\"ff0000\"><b>Bad link</b></font></a> "
                + "<a href=\"http://new.example/\"><font color=\"00ff00\"><b>New</b></font></a> "
                + "<a href=\"http://good.example/more\"><font color=\"00ff00\"><b>More</b></font></a></p>", mail.HTMLBody);
            // MailItem.Saved turns false whenever HTMLBody is set and true only on Save, so this
            // shows that the add-in saved after rewriting the body.
            Assert.True(mail.Saved);
        }

        [Fact]
        public void EachSelectionIsCheckedAfterAThreatAndARelativeHref()
        {
            var addIn = Load();
            var threat = Select("<p><a href=\"http://threat.example/win\">Prize</a> <a href=\"http://mixed.example/\">Mixed</a></p>");
            var relative = Select("<p><a href=\"#top\">Top</a> <a href=\"http://good.example/\">Good</a></p>");
            var next = Select("<p><a href=\"http://good.example/\">Good</a></p>");

            Assert.Equal("<p><a href=\"http://threat.example/win\"><font color=\"ffff0000\"><b>Prize</b></font></a> "
                + "<a href=\"http://mixed.example/\"><font color=\"ffff0000\"><b>Mixed</b></font></a></p>", threat.HTMLBody);
            Assert.Equal("<p><a href=\"#top\">Top</a> <a href=\"http://good.example/\">Good</a></p>", relative.HTMLBody);
            Assert.Equal("<p><a href=\"http://good.example/\"><font color=\"00ff00\"><b>Good</b></font></a></p>", next.HTMLBody);
            // A threat category takes off 100 times its confidence share: 90 for threat.example, 80 for mixed.example.
            Assert.Equal(-170, addIn.CTI, 3);
        }

        [Fact]
        public void WoTReplyParseScoresTheReplyItIsGiven()
        {
            var addIn = Load();
            var mail = Select("<p><a href=\"http://new.example/\">New</a></p>");

            // The reply lists new.example in the phishing blacklist, so the link turns red even
            // though the stub holds no data for that host.
            Assert.Empty(MessageBoxesShownBy(() => addIn.WoTReplyParse("{\"new.example\": {\"target\": \"new.example\", \"blacklists\": {\"phishing\": 1}}}")));

            Assert.Contains("<font color=\"ff0000\"><b>New</b></font>", mail.HTMLBody);
        }

        [Fact]
        public void DisplayMembersShowsTheTagsOneALine()
        {
            var addIn = Load();

            var shown = MessageBoxesShownBy(() => addIn.DisplayMembers(new List<string> { "http://good.example/", "http://bad.example/x" }));

            // One box is expected, holding each tag followed by a CRLF, including the last one.
            Assert.Equal(new[] { "http://good.example/\r\nhttp://bad.example/x\r\n" }, shown);
        }
    }
}
