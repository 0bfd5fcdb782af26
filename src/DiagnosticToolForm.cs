/*
 * Runs a fixed sequence of connectivity checks on a background thread once the window is first
 * shown, and reports each one as a status icon and a link in its table row. StartDiagnose runs the
 * client version check, then the web and domain port checks, then the latency check. Each check
 * marks its row in progress, sleeps, runs its test and sets the result through
 * Utility.ControlSetting. The waits grow as the run goes on, because the checks keep adding
 * Utility.DefaultTime to the shared Utility.TimeOut, which the Shown handler resets first. A link
 * opens its help page only when its text reads "Read more", or, for latency, when the result is a
 * warning or a failure.
 */
using DiagnosticToolWin.Helper;
using DiagnosticToolWin.Properties;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Management;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace DiagnosticToolWin
{
    public partial class DiagnosticToolForm : Form
    {
        /// <summary>
        /// Win32 message that sets a window's icon; wParam picks the small icon (title bar) or the
        /// big icon (Alt+Tab and taskbar).
        /// </summary>
        private const uint WM_SETICON = 0x0080;
        private const int ICON_SMALL = 0;
        private const int ICON_BIG = 1;

        /// <summary>
        /// P/Invoke used only to send WM_SETICON, so the small and big icons can be two different
        /// images.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, int wParam, IntPtr lParam);

        /// <summary>
        /// Starts as InProgress, so the latency link does nothing until ValidateLatency has stored
        /// a result. It is written by the background thread and read by the UI click handler.
        /// </summary>
        private EnumHandler.Status _latencyStatus = EnumHandler.Status.InProgress;

        /// <summary>
        /// The window holds only the icons' handles, so the icons are kept for the form's lifetime.
        /// </summary>
        private readonly System.Drawing.Icon _smallIcon = Resources.brainBlack;
        private readonly System.Drawing.Icon _bigIcon = Resources.brainWhite;

        public DiagnosticToolForm()
        {
            InitializeComponent();

            // Subscribing to Shown rather than Load means the checks start only after the window
            // is first displayed.
            this.Shown  += DiagnosticToolForm_Shown;
            // Reading this.Handle creates the window handle if it does not exist yet. These
            // messages run after InitializeComponent, so they replace the icons set from the
            // designer's Icon.
            SendMessage(this.Handle, WM_SETICON, ICON_SMALL, _smallIcon.Handle);
            SendMessage(this.Handle, WM_SETICON, ICON_BIG, _bigIcon.Handle);
        }

        /// <summary>
        /// DiagnosticToolForm Shown Event Handler.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DiagnosticToolForm_Shown(object sender, EventArgs e)
        {
            // TimeOut is a shared static value that the checks keep increasing, so it is reset
            // here before every run.
            Utility.TimeOut = Utility.DefaultTime;
            // The checks sleep between steps, so they run off the UI thread to keep the form
            // responsive while results arrive, and in the background so that Close ends them too.
            new Thread(StartDiagnose) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Background activities start here.
        /// </summary>
        private void StartDiagnose()
        {
            // Method Calls to perform Diagnosis.
            ValidateRdcVersion();
            // The order matters. ValidatePortAccess raises Utility.TimeOut, and ValidateLatency's
            // wait is based on the raised value.
            ValidatePortAccess(); // Checking internet and Domain Port Access.
            ValidateLatency();
        }

        /// <summary>
        /// Close Form.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Close_Click(object sender, EventArgs e)
        {
            // Ends the message loop for the whole application, not just this form. The diagnosis
            // thread is a background thread, so it does not keep the process alive.
            Application.Exit();
        }

        /// <summary>
        /// Link to know web url.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lnkWeb_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The link acts only when Utility.ControlSetting has set its text to "Read more"; on
            // any other text the click is ignored.
            if (lnkWeb.Text == "Read more")
            {
                Process.Start("https://www.remote-support.example/connection-advice#Internet-Access");
            }
        }

        /// <summary>
        /// Link to Know about domain.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lnkDomain_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (lnkDomain.Text == "Read more")
            {
                Process.Start("https://www.remote-support.example/connection-advice#Remote-Desktop-Access");
            }
        }

        /// <summary>
        /// Link to RDC version.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lnkRdc_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (lnkRdc.Text == "Read more")
            {
                Process.Start("https://www.remote-support.example/connection-advice#RDP-Client-version");
            }
        }

        private void lnkLatency_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // This check uses the stored status instead of the text, because a latency result
            // shows milliseconds such as "142 ms" rather than "Read more".
            if (_latencyStatus == EnumHandler.Status.Fail ||
                _latencyStatus == EnumHandler.Status.Warning)
            {
                Process.Start("https://www.remote-support.example/connection-advice#Remote-Desktop-Latency");
            }
        }

        /// <summary>
        /// Check Rdp Client Version.
        /// </summary>
        private void ValidateRdcVersion()
        {
            var isFound = false;
            // With TimeOut reset to DefaultTime (D), the sleep below lasts 2D before the registry
            // scan starts.
            Utility.ControlSetting(RDCImage, EnumHandler.Status.InProgress);
            Thread.Sleep(Utility.TimeOut + Utility.DefaultTime);
            List<string> stringList = new List<string>();

            // Accessing Registry to find Rdp.
            using (RegistryKey classesroot = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Classes\CLSID"))
            {
                if (classesroot != null)
                {
                    // Walks every CLSID subkey and collects the default values that contain the
                    // RDP client control's display name; a subkey that cannot be opened is
                    // skipped.
                    foreach (string containersubkeyname in classesroot.GetSubKeyNames())
                    {
                        using (RegistryKey currentkey = classesroot.OpenSubKey(containersubkeyname))
                        {
                            if (currentkey == null)
                            {
                                continue;
                            }

                            // Convert.ToString turns a missing default value (null) into an empty
                            // string, so the check below skips it.
                            var keydefaultvalue = Convert.ToString(currentkey.GetValue(null));
                            if (string.IsNullOrEmpty(keydefaultvalue))
                            {
                                continue;
                            }

                            // Contains is case-sensitive, so only names with this exact casing are
                            // collected.
                            if (keydefaultvalue.Contains("Microsoft RDP Client Control (redistributable)"))
                            {
                                stringList.Add(keydefaultvalue);
                            }
                        }
                    }
                }
            }

            // String List need to be converted
            if (stringList.Any() && GetLatestRdpVersionNumber(stringList) >= 10)
            {
                // Passes only when the highest major version found is at least 10. For example,
                // entries for "6.3" and "10.0" give a maximum of 10 and a pass; "6.3" alone gives
                // a fail.
                isFound = true;
            }

            // Settings
            Utility.ControlSetting(lnkRdc, isFound ? EnumHandler.Status.Pass : EnumHandler.Status.Fail);
            Utility.ControlSetting(RDCImage,
                isFound ? EnumHandler.Status.Pass : EnumHandler.Status.Fail);
        }

        /// <summary>
        /// Validate OS details.
        /// </summary>
        private void ValidateOsDetails()
        {
            bool isFound = false;
            Thread.Sleep(Utility.TimeOut);
            var searcher = new ManagementObjectSearcher("SELECT * FROM Win32_OperatingSystem");
            ManagementObject os = searcher.Get().Cast<ManagementObject>().FirstOrDefault();
            if (os != null)
            {
                var osName = os.Properties["Caption"].Value.ToString();
                var osVersion = os.Properties["Version"].Value.ToString();
                var osBuildNo = os.Properties["BuildNumber"].Value.ToString();

                Utility.OsVersions.ForEach(t =>
                {
                    if (osName.Contains(t.Name))
                    {
                        isFound = true;
                    }
                });
            }
        }

        /// <summary>
        /// Validate Port Access.
        /// </summary>
        private void ValidatePortAccess()
        {
            // Only the first entry of each LinkType is used. With no WebUrl entry, internet access
            // stays false and is reported as a fail.
            var portAccesses = Utility.PortAccessList;
            bool isInternetAccess = false;

            // TimeOut goes from D to 2D here and to 3D before the domain test. A failed domain
            // test raises it to 4D before the IP retry.
            Utility.TimeOut += Utility.DefaultTime;
            // Internet
            ManagePortAccessIcons(EnumHandler.LinkType.WebUrl, EnumHandler.Status.InProgress);
            Thread.Sleep(Utility.TimeOut);
            var webAccess = portAccesses.FirstOrDefault(t => t.LinkType == EnumHandler.LinkType.WebUrl);
            if (webAccess != null)
            {
                isInternetAccess = Utility.IsPortAvailable(webAccess);
            }

            ManagePortAccessMessages(isInternetAccess, EnumHandler.LinkType.WebUrl);

            // Domain and Ip.
            bool isDomainAccess = false;
            Utility.TimeOut += Utility.DefaultTime;
            ManagePortAccessIcons(EnumHandler.LinkType.Domain, EnumHandler.Status.InProgress);
            Thread.Sleep(Utility.TimeOut);
            var domainAccess = portAccesses.FirstOrDefault(t => t.LinkType == EnumHandler.LinkType.Domain);
            if (domainAccess != null)
            {
                isDomainAccess = Utility.IsPortAvailable(domainAccess);
                // If the domain cannot be reached, the Ip entry is tried after a longer wait, and
                // its result is reported on the Domain row.
                if (!isDomainAccess)
                {
                    Utility.TimeOut += Utility.DefaultTime;
                    Thread.Sleep(Utility.TimeOut);
                    isDomainAccess = Utility.IsPortAvailable(portAccesses.FirstOrDefault(t => t.LinkType == EnumHandler.LinkType.Ip));
                }
            }

            ManagePortAccessMessages(isDomainAccess, EnumHandler.LinkType.Domain);
        }

        /// <summary>
        /// Mangae Icon and links.
        /// </summary>
        /// <param name="isAccess"></param>
        /// <param name="type"></param>
        private void ManagePortAccessMessages(bool isAccess, EnumHandler.LinkType type)
        {
            // Types other than WebUrl and Domain update no link, and ManagePortAccessIcons ignores
            // them as well.
            switch (type)
            {
                case EnumHandler.LinkType.WebUrl:
                    Utility.ControlSetting(lnkWeb, isAccess ? EnumHandler.Status.Pass : EnumHandler.Status.Fail);
                    break;
                case EnumHandler.LinkType.Domain:
                    Utility.ControlSetting(lnkDomain, isAccess ? EnumHandler.Status.Pass : EnumHandler.Status.Fail);
                    break;
            }

            // Rest of the work.
            ManagePortAccessIcons(type,
                isAccess ? EnumHandler.Status.Pass : EnumHandler.Status.Fail);
        }

        /// <summary>
        /// Manage icon.
        /// </summary>
        /// <param name="type"></param>
        /// <param name="status"></param>
        private void ManagePortAccessIcons(EnumHandler.LinkType type, EnumHandler.Status status)
        {
            // Only the web and domain rows have icons here; the client version and latency rows
            // set their images directly.
            switch (type)
            {
                case EnumHandler.LinkType.WebUrl:
                    Utility.ControlSetting(WebImage, status);
                    break;
                case EnumHandler.LinkType.Domain:
                    Utility.ControlSetting(DomainImage, status);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Find versions.
        /// </summary>
        /// <param name="versionStrings"></param>
        /// <returns></returns>
        private int GetLatestRdpVersionNumber(List<string> versionStrings)
        {
            int latestVersionNumber = 0;
            // An empty list gives 0, which the caller treats as a fail.
            if (!versionStrings.Any())
            {
                return latestVersionNumber;
            }

            // Removes the fixed prefix, leaving a version such as "10.0.19041". A name worded any
            // other way keeps its text and usually parses to 0.
            List<string> justVersionNumberList = versionStrings
            .Select(s => s.Replace("Microsoft RDP Client Control (redistributable) - version ", "")).ToList();

            if (!justVersionNumberList.Any())
            {
                return latestVersionNumber;
            }

            // The leading number of the version is read as its major version. For example,
            // "10.0.19041" gives 10 and "6.1" gives 6; a name with no leading number, or one too
            // large for an int, gives 0. The caller compares this value against 10.
            var versionNumberList = justVersionNumberList
            .Select(s => int.TryParse(
                Regex.Match(s.Trim(), "^[0-9]+").Value, out var version) ? version : 0
            ).ToList();

            if (versionNumberList.Any())
            {
                // The highest major version among all registered controls wins, so an older
                // control registered alongside a newer one does not cause a fail.
                latestVersionNumber = versionNumberList.Max(t => t);
            }

            return latestVersionNumber;
        }

        /// <summary>
        /// Validate Latency.
        /// </summary>
        private void ValidateLatency()
        {
            Utility.ControlSetting(latencyImage, EnumHandler.Status.InProgress);
            // The wait is TimeOut plus D: 4D after a successful domain test, or 5D after the IP
            // retry.
            Thread.Sleep(Utility.TimeOut + Utility.DefaultTime);
            // Averages four pings. A negative result is treated below as a failure to get any
            // reply.
            double pingAvgTime = Utility.PingTimeAverage(4);

            // Averages above 100 ms are warnings. Exactly 100 counts as a pass, and 120.4 shows as
            // "120 ms" because {0:F0} rounds to whole milliseconds.
            if (pingAvgTime > 100)
            {
                Utility.ControlSetting(lnkLatency, EnumHandler.Status.Warning, string.Format("{0:F0} ms", pingAvgTime));
                Utility.ControlSetting(latencyImage, EnumHandler.Status.Warning);
                _latencyStatus = EnumHandler.Status.Warning;
            }
            else if (pingAvgTime < 0)
            {
                Utility.ControlSetting(lnkLatency, EnumHandler.Status.Fail);
                Utility.ControlSetting(latencyImage, EnumHandler.Status.Fail);
                _latencyStatus = EnumHandler.Status.Fail;
            }
            else
            {
                Utility.ControlSetting(lnkLatency, EnumHandler.Status.Pass, string.Format("{0:F0} ms", pingAvgTime));
                Utility.ControlSetting(latencyImage, EnumHandler.Status.Pass);
                _latencyStatus = EnumHandler.Status.Pass;
            }
        }
    }
}
