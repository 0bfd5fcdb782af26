/*
 * Runs the real diagnostic form in-process and checks the text and colour of its status links.
 * Fixture setup copies the configured hosts into the settings singleton, and each test starts from
 * an empty registry key. A test may register fake RDP client entries or open a loopback listener,
 * and then calls RunChecks, which pumps messages until the latency row leaves "In progress" before
 * any assertion. Helpers find controls by name anywhere in the form, and Click raises a link's
 * click through reflection.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using NUnit.Framework;

namespace DiagnosticToolWin.Tests
{
    /// <summary>
    /// Runs the real form as the program does. App.config points WebHost and IpHost at 127.0.0.1
    /// and LatencyHost at 127.0.0.2; the registry is the folder MONO_REGISTRY_PATH names.
    /// </summary>
    [TestFixture]
    public class DiagnosticToolFormTests
    {
        /// <summary>
        /// Every fake RDP client is a subkey here, and ClearRegistry deletes the whole tree before
        /// each test, so registrations from one test never reach the next.
        /// </summary>
        private const string ClassesKey = @"SOFTWARE\Classes\CLSID";
        private static readonly string[] Links = { "lnkRdc", "lnkWeb", "lnkDomain", "lnkLatency" };

        /// <summary>
        /// Mono's settings provider reads the config of the entry assembly, which NUnit's test
        /// domain lacks, so the hosts of this project's App.config are copied in here.
        /// </summary>
        [TestFixtureSetUp]
        public void PointHostsAtLoopback()
        {
            // The settings singleton is fetched by type name through reflection; writes through
            // its indexer change the values every form created afterwards reads.
            var settings = (ApplicationSettingsBase)typeof(DiagnosticToolForm).Assembly
                .GetType("DiagnosticToolWin.Properties.Settings").GetProperty("Default").GetValue(null, null);
            var section = (ClientSettingsSection)ConfigurationManager.GetSection("applicationSettings/DiagnosticToolWin.Properties.Settings");
            foreach (SettingElement setting in section.Settings)
            {
                // ValueXml is the setting's value element, so InnerText yields just the host
                // string, for example 127.0.0.1.
                settings[setting.Name] = setting.Value.ValueXml.InnerText;
            }
        }

        [SetUp]
        public void ClearRegistry()
        {
            // Passing false means no exception when the key is absent, as on a first run or after
            // a test that registered nothing.
            Registry.LocalMachine.DeleteSubKeyTree(ClassesKey, false);
        }

        [Test]
        public void Start_ShowsFourRowsInProgress_ThenRunsTheChecksByItself()
        {
            using (var form = new DiagnosticToolForm())
            {
                Assert.AreEqual("Diagnostic Tool", form.Text);
                Assert.AreEqual("Remote Desktop Client Version", Find<Label>(form, "label5").Text);
                Assert.AreEqual("Internet access", Find<Label>(form, "label2").Text);
                Assert.AreEqual("Remote Desktop Access", Find<Label>(form, "label3").Text);
                Assert.AreEqual("Remote Desktop Latency", Find<Label>(form, "lblLatency").Text);
                foreach (var name in Links)
                {
                    Assert.AreEqual("In progress", Find<LinkLabel>(form, name).Text, name);
                }

                // Latency is the last row to get its result, so by the time RunChecks returns the
                // other three links should already show theirs.
                RunChecks(form);
                foreach (var name in Links)
                {
                    Assert.AreNotEqual("In progress", Find<LinkLabel>(form, name).Text, name);
                }
            }
        }

        [Test]
        public void Close_EndsTheProgram()
        {
            // No using block here, because clicking Close is expected to dispose the form itself.
            var form = RunChecks(new DiagnosticToolForm());
            Find<Button>(form, "Close").PerformClick();
            Assert.IsTrue(form.IsDisposed);
            Assert.AreEqual(0, Application.OpenForms.Count);
        }

        [Test]
        public void RdcVersion_HighestRegisteredVersionTenPasses()
        {
            // A name with no leading number counts as version 0 and doesn't stop the check.
            RegisterRdpClient("beta");
            // Registration order doesn't matter: "beta" counts as 0, and the highest of 0, 9 and
            // 10 is 10, which passes.
            RegisterRdpClient("9");
            RegisterRdpClient("10");
            using (var form = RunChecks(new DiagnosticToolForm()))
            {
                AssertRow(form, "lnkRdc", "Ok", Color.Green);
            }
        }

        [Test]
        public void RdcVersion_ReadsTheLeadingNumber_SoSixPointOneFails()
        {
            // The leading number of "6.1" is 6, below ten, so the row shows the failing "Read
            // more" link in red.
            RegisterRdpClient("6.1");
            using (var form = RunChecks(new DiagnosticToolForm()))
            {
                AssertRow(form, "lnkRdc", "Read more", Color.Red);
            }
        }

        [Test]
        public void PortAccess_ServiceAccepts_InternetOk_RemoteDesktopOkThroughIpFallback()
        {
            // Only 127.0.0.1 listens, so LatencyHost 127.0.0.2 refuses and IpHost has to answer.
            var listener = new TcpListener(IPAddress.Loopback, 443);
            listener.Start();
            try
            {
                using (var form = RunChecks(new DiagnosticToolForm()))
                {
                    AssertRow(form, "lnkWeb", "Ok", Color.Green);
                    AssertRow(form, "lnkDomain", "Ok", Color.Green);
                }
            }
            finally
            {
                // Stopping in finally frees port 443 for later tests even when an assertion above
                // fails.
                listener.Stop();
            }
        }

        [Test]
        public void PortAccess_NothingListens_InternetAndRemoteDesktopReadMore()
        {
            using (var form = RunChecks(new DiagnosticToolForm()))
            {
                AssertRow(form, "lnkWeb", "Read more", Color.Red);
                AssertRow(form, "lnkDomain", "Read more", Color.Red);
            }
        }

        [Test]
        public void Latency_AnsweredPingsShowTheirAverageInGreen()
        {
            using (var form = RunChecks(new DiagnosticToolForm()))
            {
                var latency = Find<LinkLabel>(form, "lnkLatency");
                // Only a whole number of milliseconds followed by " ms" matches.
                StringAssert.IsMatch(@"^\d+ ms$", latency.Text);
                Assert.AreEqual(Color.Green, latency.LinkColor);
            }
        }

        [Test]
        public void ReadMoreLinks_OpenTheAdvicePageOnlyOnRowsThatShowReadMore()
        {
            using (var form = RunChecks(new DiagnosticToolForm()))
            {
                // Nothing listens: Internet access reads "Read more" and latency passes. This
                // Mono answers any Process.Start(url) with "Cannot find the specified file".
                var opened = Assert.Throws<TargetInvocationException>(() => Click(Find<LinkLabel>(form, "lnkWeb")));
                Assert.IsInstanceOf<Win32Exception>(opened.InnerException);
                Assert.DoesNotThrow(() => Click(Find<LinkLabel>(form, "lnkLatency")));
            }
        }

        private static T Find<T>(Form form, string name) where T : Control
        {
            // Passing true searches nested containers as well; an unknown name gives an empty
            // array, and indexing it throws.
            return (T)form.Controls.Find(name, true)[0];
        }

        private static void AssertRow(Form form, string link, string text, Color color)
        {
            Assert.AreEqual(text, Find<LinkLabel>(form, link).Text, link);
            Assert.AreEqual(color, Find<LinkLabel>(form, link).LinkColor, link);
        }

        private static void RegisterRdpClient(string version)
        {
            // The "B" format gives a braced GUID, so each call creates a new subkey and several
            // versions can be registered side by side.
            using (var key = Registry.LocalMachine.CreateSubKey(ClassesKey + @"\" + Guid.NewGuid().ToString("B")))
            {
                // A null value name writes the key's default value, the description whose version
                // the form's check reads.
                key.SetValue(null, "Microsoft RDP Client Control (redistributable) - version " + version);
            }
        }

        /// <summary>
        /// Shows the form and handles its messages until latency, the last row, has its result.
        /// </summary>
        private static DiagnosticToolForm RunChecks(DiagnosticToolForm form)
        {
            form.Show();
            var latency = Find<LinkLabel>(form, "lnkLatency");
            // The 30-second cap stops a hung check from stalling the run; on timeout the method
            // still returns and the test's assertions fail.
            var deadline = DateTime.Now.AddSeconds(30);
            while (latency.Text == "In progress" && DateTime.Now < deadline)
            {
                // This loop runs on the form's own thread, so the form's pending messages,
                // including the updates that change the link text, are only processed through
                // DoEvents while it waits.
                Application.DoEvents();
                Thread.Sleep(20);
            }

            // The checks' thread sets the latency image and status right after the link.
            Thread.Sleep(200);
            Application.DoEvents();
            return form;
        }

        private static void Click(LinkLabel link)
        {
            // OnLinkClicked is protected, so it is invoked by reflection; any exception from the
            // click handler arrives wrapped in TargetInvocationException, which the read-more test
            // unwraps.
            typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
        }
    }
}
