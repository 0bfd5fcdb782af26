/*
 * Supplies the shared helpers of a Windows Forms diagnostic tool: a table of OS versions, a list
 * of hosts to probe on port 443, a TCP reachability check, extension methods that show pass,
 * warning or fail states on link labels and picture boxes, and an averaged ping. Both list
 * properties build a new list on every read. Hosts come from application settings at the moment
 * they are read. The UI setters work out their values first and then apply them on the control's
 * own thread, so worker threads running checks can call them directly.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Management;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Windows.Forms;
using DiagnosticToolWin.Properties;
using static DiagnosticToolWin.Helper.EnumHandler;

namespace DiagnosticToolWin.Helper
{
    public static class Utility
    {
        #region Constants
        /// <summary>
        /// Reads the setting on each access, so the port list and every ping use whatever value the
        /// setting holds at that moment.
        /// </summary>
        public static string LatencyHost => Settings.Default.LatencyHost;
        public const string PassText = "Ok";
        public const string FailText = "Read more";

        public static int TimeOut { get; set; }
        public static int DefaultTime => 350;

        /// <summary>
        /// Expression-bodied, so each read builds a new list; a caller that reads it repeatedly
        /// should keep the result in a local.
        /// </summary>
        public static List<WindowVersions> OsVersions => SetWindowVersion();

        private static List<WindowVersions> SetWindowVersion()
        {
            // Level rises by one per entry in list order, from 20 to 26, so a lookup by Level
            // finds at most one entry.
            return new List<WindowVersions>
            {
                new WindowVersions
                {
                    Level = 20,
                    Name = "Windows XP",
                    ReleaseDate = "25 October 2001",
                    ReleaseVersion = "NT 5.1",
                    LatestBuild = "2600"
                },
                new WindowVersions
                {
                    Level = 21,
                    Name = "Windows XP Professional x64",
                    ReleaseDate = "25 April 2005",
                    ReleaseVersion = "NT 5.2",
                    LatestBuild = "3790"
                },
                new WindowVersions
                {
                    Level = 22,
                    Name = "Windows Vista",
                    ReleaseDate = "30 January 2007",
                    ReleaseVersion = "NT 6.0",
                    LatestBuild = "6002"
                },
                new WindowVersions
                {
                    Level = 23,
                    Name = "Windows 7",
                    ReleaseDate = "22 October 2009",
                    ReleaseVersion = "NT 6.1",
                    LatestBuild = "7601"
                },
                new WindowVersions
                {
                    Level = 24,
                    Name = "Windows 8",
                    ReleaseDate = "26 October 2012",
                    ReleaseVersion = "NT 6.2",
                    LatestBuild = "9200"
                },
                new WindowVersions
                {
                    Level = 25,
                    Name = "Windows 8.1",
                    ReleaseDate = "17 October 2013",
                    ReleaseVersion = "NT 6.3",
                    LatestBuild = "9600"
                },
                new WindowVersions
                {
                    Level = 26,
                    Name = "Windows 10",
                    ReleaseDate = "29 July 2015",
                    ReleaseVersion = "NT 10.0",
                    LatestBuild = "15063"
                }
            };
        }
        #endregion

        #region Port access test
        /// <summary>
        /// Like OsVersions, this is rebuilt on every read, which also rereads the three host
        /// settings.
        /// </summary>
        public static List<PortAccessModel> PortAccessList => SetPortListItems();
        private static List<PortAccessModel> SetPortListItems()
        {
            // All three entries use port 443 and differ only in host and LinkType, so the check
            // compares reaching that port through a web address, a domain name and a bare IP.
            return new List<PortAccessModel>
            {
                new PortAccessModel
                {
                    Host = Settings.Default.WebHost,
                    LinkType = LinkType.WebUrl,
                    Port = 443
                },
                new PortAccessModel
                {
                    Host = LatencyHost,
                    LinkType = LinkType.Domain,
                    Port = 443
                },
                new PortAccessModel
                {
                    Host = Settings.Default.IpHost,
                    LinkType = LinkType.Ip,
                    Port = 443
                },
            };
        }
        /// <summary>
        /// Returns true only if the TCP connection to Host and Port completes. Any exception, such
        /// as a refused connection, an unresolvable name or a null host, gives false. Connect is
        /// synchronous and no timeout is set here, so the call blocks until the connection succeeds
        /// or the operating system gives up. The using block disposes the client either way,
        /// closing the connection right after the test.
        /// </summary>
        public static bool IsPortAvailable(PortAccessModel model)
        {
            bool isSuccess;
            using (var client = new TcpClient())
            {
                try
                {
                    client.Connect(model.Host, model.Port);
                    isSuccess = true;
                }
                catch (Exception)
                {
                    isSuccess = false;
                }
            }
            return isSuccess;
        }
        #endregion

        #region For Diagnostic Change
        /// <summary>
        /// Pass shows PassText in green with no underline. Warning and every other status show
        /// FailText underlined on hover, in orange for Warning and red otherwise.
        /// </summary>
        public static void ControlSetting(this LinkLabel lnklabel, Status status, string textOverride = null)
        {
            string labelText;
            Color labelColor;
            LinkBehavior behavior;

            switch (status)
            {
                case Status.Pass:
                    labelText = PassText;
                    labelColor = Color.Green;
                    behavior = LinkBehavior.NeverUnderline;
                    break;
                case Status.Warning:
                    labelText = FailText;
                    labelColor = Color.DarkOrange;
                    behavior = LinkBehavior.HoverUnderline;
                    break;
                default:
                    labelText = FailText;
                    labelColor = Color.Red;
                    behavior = LinkBehavior.HoverUnderline;
                    break;
            }

            // A non-null override replaces only the text and keeps the colour and underline, so
            // even an empty string replaces the status text.
            if (textOverride != null)
            {
                labelText = textOverride;
            }

            // Off the UI thread, the update is queued with BeginInvoke and the method returns
            // before it is applied. The locals are settled beforehand, so the lambda only assigns
            // them.
            if (lnklabel.InvokeRequired)
            {
                lnklabel.BeginInvoke(new MethodInvoker(() =>
                {
                    lnklabel.Text = labelText;
                    lnklabel.LinkColor = labelColor;
                    lnklabel.LinkBehavior = behavior;
                }));
            }
            else
            {
                lnklabel.Text = labelText;
                lnklabel.LinkColor = labelColor;
                lnklabel.LinkBehavior = behavior;
            }
        }
        /// <summary>
        /// Unlike the label overload, InProgress has its own loading image here. Any status not
        /// listed shows the cancel image.
        /// </summary>
        public static void ControlSetting(this PictureBox picBox, Status status)
        {
            Bitmap img;
            switch (status)
            {
                case Status.Pass:
                    img = Resources.tick;
                    break;
                case Status.InProgress:
                    img = Resources.loading;
                    break;
                case Status.Warning:
                    img = Resources.warning;
                    break;
                default:
                    img = Resources.cancel;
                    break;
            }

            // Uses the same thread handling as the label overload: a queued update when called
            // from another thread, a direct assignment otherwise.
            if (picBox.InvokeRequired)
            {
                picBox.BeginInvoke(new MethodInvoker(() =>
                {
                    picBox.Image = img;
                }));
            }
            else
            {
                picBox.Image = img;
            }
        }
        /// <summary>
        /// With echoNum zero or below, no echo is sent and the result is -1.
        /// </summary>
        public static double PingTimeAverage(int echoNum)
        {
            long avgTime = 0;
            var replies = 0;
            const int packetSize = 120;

            // The timeout of Ping.Send(host); a shorter one drops slow echoes from the mean.
            const int timeout = 5000;

            using (var pingSender = new Ping())
            {
                for (var i = 0; i < echoNum; i++)
                {
                    // Sends synchronously, so a caller on the UI thread blocks for every echo in
                    // turn.
                    var response = pingSender.Send(LatencyHost, timeout, new byte[packetSize]);

                    // Only answered echoes count: a timed-out or otherwise failed echo adds
                    // nothing.
                    if (response != null && response.Status == IPStatus.Success)
                    {
                        // RoundtripTime is in milliseconds; the sum is kept as a long and divided
                        // only once at the end.
                        avgTime += response.RoundtripTime;
                        replies++;
                    }
                }
            }

            // The mean round-trip time of the answered echoes, so with 4 echoes where 2 succeed at
            // 40 ms and 2 time out, the result is 40. With no answer at all it is -1, which the
            // caller reads as a failed ping.
            return replies == 0 ? -1 : (double)avgTime / replies;
        }
        #endregion
    }

    /// <summary>
    /// One row of the OsVersions table. Everything except Level is stored as text, so comparing
    /// builds or versions needs parsing.
    /// </summary>
    public class WindowVersions
    {
        public int Level { get; set; }
        public string Name { get; set; }
        public string ReleaseVersion { get; set; }
        public string LatestBuild { get; set; }
        public string ReleaseDate { get; set; }
    }
    /// <summary>
    /// One target for IsPortAvailable: Host and Port go to TcpClient.Connect unchanged, while
    /// LinkType only labels the kind of host.
    /// </summary>
    public class PortAccessModel
    {
        public string Host { get; set; }
        public LinkType LinkType { get; set; }
        public int Port { get; set; }
    }
}
