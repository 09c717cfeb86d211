/*
 * Checks every five seconds whether a fixed web resource can be downloaded and reports the result
 * as HasInternetConnection. Init must be called to start the timer. Each tick pauses the timer,
 * downloads on a pool thread, updates the property and restarts the timer. The change event fires
 * only when the value flips. Dispose stops and clears the timer under the same lock the tick uses,
 * so a probe that finishes afterwards does not restart it.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Timers;
using Ixdalin.Operational;
using Timer = System.Timers.Timer;

namespace Ixdalin.Dcnm.UserInterfaces.DcnmActivation.ViewModel
{
    public class InternetStatusEventArgs : EventArgs
    {
        public bool HasInternetConnection { get; set; }
    }

    public class ProxyConfigurationHelper : BaseClass
    {
        #region Private Members

        /// <summary>
        /// Static, so all instances share one lock.
        /// </summary>
        private static object _mutex = new object();
        private Timer _timer = null;
        /// <summary>
        /// Starts as true, so the first event fires only when a probe first fails.
        /// </summary>
        private bool _hasInternetConnection = true;

        #endregion

        #region Events

        public event EventHandler<InternetStatusEventArgs> InternetConnectionChanged;

        #endregion

        #region Constructors

        public ProxyConfigurationHelper()
        {
        }

        #endregion

        #region Public Methods

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            if (_timer != null)
            {
                lock (_mutex)
                {
                    _timer.Enabled = false;
                    _timer.Dispose();
                    _timer = null;
                }
            }
        }

        #endregion

        #region Init

        public void Init()
        {
            // setup timer for transition automation
            _timer = new Timer
            {
                Interval = 5000,
                Enabled = true
            };

            _timer.Elapsed += OnTimerElapsed;
        }

        #endregion

        #region HasInternetConnection

        /// <summary>
        /// Determines whether Internet is connected or unreachable (i.e. inside an intranet).
        /// </summary>
        public bool HasInternetConnection
        {
            get { return _hasInternetConnection; }
            private set
            {
                if (_hasInternetConnection != value)
                {
                    _hasInternetConnection = value;
                    // Raised from a thread-pool thread with a null sender, not on the UI thread.
                    InternetConnectionChanged?.Invoke(null, new InternetStatusEventArgs { HasInternetConnection = value });
                }
            }
        }
        #endregion

        #region OpenProxySettingDialog

        public void OpenProxySettingDialog()
        {
            using (Process process = new Process())
            {
                // Starts control.exe with the Internet Properties applet and its Connections
                // argument. Disposing the Process releases only the handle; the window stays open.
                process.StartInfo = new ProcessStartInfo("control.exe", "Inetcpl.cpl,Connections,4 ");
                process.Start();
            }
        }

        #endregion

        #endregion

        private async void OnTimerElapsed(object sender, ElapsedEventArgs e)
        {
            lock (_mutex)
            {
                if (_timer != null)
                {
                    // Stopped while probing so a slow download cannot overlap the next tick.
                    _timer.Enabled = false;
                }
            }

            await Task.Run(() =>
                        {
                            string address = "https://activation-portal.example/favicon.ico";
                            try
                            {
                                using (var client = new WebClient())
                                {
                                    byte[] data = client.DownloadData(address);
                                    // Any non-empty body counts as connected; a failed download or
                                    // any other exception counts as disconnected.
                                    HasInternetConnection = (data.Length != 0);
                                }
                            }
                            catch (Exception)
                            {
                                HasInternetConnection = false;
                            }

                        });

            lock (_mutex)
            {
                // Null here means Dispose ran during the probe, so the timer stays stopped.
                if (_timer != null)
                {
                    _timer.Start();
                }
            }

        }
    }
}
