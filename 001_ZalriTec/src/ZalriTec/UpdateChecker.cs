using System;
using System.Net;
using System.Text;
using AsConfig;
using ZalriTec.Feedback;

namespace ZalriTec
{
    /// <summary>
    /// The automatic update check at start. It runs on its own thread (CheckUpdate is the thread
    /// start), reads the version file from the update server the way CheckForUpdatesForm does and
    /// posts MSG_UPDATE (= MainForm's MSG_END_UPDATE_CHECK) to the main window when the server
    /// has a newer version that the user has not chosen to skip. MainForm then shows UpdateForm
    /// with OnlineVersionStr.
    /// </summary>
    public class UpdateChecker
    {
        private string Version;
        private string VersionFile;

        private string User;
        private string Password;

        private string URI;

        // Set by RequestStop from the UI thread when the program closes.
        private volatile bool _shouldStop = false;

        /// <summary>
        /// The version read from the server, "" until it has been read.
        /// </summary>
        public string OnlineVersionStr = "";

        /// <summary>
        /// version is the running version, file the version file below the update directory
        /// (e.g. "/current_version.txt"). The server data are taken here, on the UI thread.
        /// </summary>
        public UpdateChecker(string version, string file, MainForm mf)
        {
            Version = version;
            VersionFile = file;

            User = mf.UpdateUser;
            Password = mf.UpdatePassword;

            URI = string.Format("ftp://{0}:{1}{2}", mf.UpdateServer, mf.UpdatePort, mf.UpdateDirectory);
        }

        /// <summary>
        /// A server that can't be reached ends the check silently; Help > Check for updates is the
        /// place that reports it.
        /// </summary>
        public void CheckUpdate()
        {
            var request = new WebClient();
            request.Credentials = new NetworkCredential(User, Password);

            if (ConfigManager.Instance.UseProxy)
            {
                WebProxy proxy = new WebProxy(ConfigManager.Instance.ProxyServer);

                if (ConfigManager.Instance.ProxyUser != "")
                    proxy.Credentials = new NetworkCredential(ConfigManager.Instance.ProxyUser, ConfigManager.Instance.ProxyPasswd);

                request.Proxy = proxy;
            }

            try
            {
                byte[] response = request.DownloadData(URI + VersionFile);
                OnlineVersionStr = Encoding.UTF8.GetString(response).Trim();
            }
            catch (WebException)
            {
                return;
            }
            finally
            {
                request.Dispose();
            }

            if (_shouldStop || !IsNewer(Version, OnlineVersionStr))
                return;

            // "Do not remind me of this version" in UpdateForm stores the version as SkipVersion.
            if (OnlineVersionStr == ConfigManager.Instance.SkipVersion)
                return;

            if (Globals.MainformHandle != IntPtr.Zero)
                Globals.PostMessage(Globals.MainformHandle, Globals.MSG_UPDATE, IntPtr.Zero, IntPtr.Zero);
        }

        public void RequestStop()
        {
            _shouldStop = true;
        }

        /// <summary>
        /// True when onlineVersion (a.b.c.d) is newer than version, by the rule of the manual
        /// check: an online version of fewer than four parts is never newer, a part that is no
        /// number counts as 0.
        /// </summary>
        public static bool IsNewer(string version, string onlineVersion)
        {
            if (onlineVersion.Split('.').Length < 4)
                return false;

            return CheckForUpdatesForm.IsNewer(VersionParts(version), VersionParts(onlineVersion));
        }

        private static int[] VersionParts(string s)
        {
            int[] v = new int[4];
            string[] sa = s.Split('.');

            for (int i = 0; (i < 4) && (i < sa.Length); i++)
                int.TryParse(sa[i], out v[i]);

            return v;
        }
    }
}
