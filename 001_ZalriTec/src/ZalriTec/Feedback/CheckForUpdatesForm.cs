/*
 * Checks an FTP update server for a newer build of the running program and lets the user download
 * the setup file. The constructor splits the running version string into four integers. The Shown
 * handler builds the base URI and credentials from MainForm settings, reads current_version.txt,
 * compares it with IsNewer and opens the release notes when it is newer. The setup button builds a
 * file name from NewVersion; LoadUpdate finds that name in the server listing, and LoadZipFile
 * saves the file while advancing the progress bar. Every download reads URI, User and Password,
 * which only the Shown handler sets, so it must run first.
 */
using System;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Net;
using System.IO;
using System.Text;
using System.Windows.Forms;


namespace ZalriTec.Feedback
{
    public partial class CheckForUpdatesForm : Form
    {
        /// <summary>
        /// Running version as four parts; parts that are missing or not numeric stay 0.
        /// </summary>
        int[] Version = new int[4];
        /// <summary>
        /// Server version parsed from current_version.txt, also used to build the setup file name.
        /// </summary>
        int[] NewVersion = new int[4];

        string User;
        string Password;

        /// <summary>
        /// Base FTP address of the update directory, with no trailing file name; file names are
        /// appended after a "/".
        /// </summary>
        string URI;

        public CheckForUpdatesForm()
        {
            string         s = MainForm.Instance.VersionString;
            string[] sa = s.Split('.');

            InitializeComponent();

            // Stops at four parts or at the end of the string, so "1.2" gives {1,2,0,0}. TryParse
            // writes 0 into a part it cannot read.
            for(int i=0; (i < 4) && (i < sa.Count()); i++)
                int.TryParse(sa[i], out Version[i]);

            this.LbResult.ForeColor = Color.Black;
            this.BtnLoadSetup.Enabled = false;
            BtnReleaseNotes.Visible = false;
        }

        private void CheckForUpdatesForm_Shown(object sender, EventArgs e)
        {
            byte[] response;
            string cv;
            string[] vs;
            bool n = false;

            // The handler runs on the UI thread, so DoEvents lets the form paint before the
            // blocking network calls.
            Application.DoEvents();

            try
            {
                User     = MainForm.Instance.UpdateUser;
                Password = MainForm.Instance.UpdatePassword;

                URI = string.Format("ftp://{0}:{1}{2}", MainForm.Instance.UpdateServer,
                                                        MainForm.Instance.UpdatePort,
                                                        MainForm.Instance.UpdateDirectory);
            }
            catch
            {
                // If reading the settings throws, the form stays open with its initial label and
                // the setup button disabled.
                return;
            }

            Application.DoEvents();

            var request = new WebClient();
            request.Credentials = new NetworkCredential(User, Password);
            Application.DoEvents();

            try
            {
                response = request.DownloadData(URI + "/current_version.txt");
                // Trim removes a trailing newline or spaces so that the last part still parses as
                // a number.
                cv       = Encoding.UTF8.GetString(response).Trim();

                vs      = cv.Split('.');
                Application.DoEvents();

                // A version with fewer than four parts is reported as "no new version" rather than
                // as an error.
                if(vs.Count() >= 4)
                {
                    for(int i=0; i < 4; i++)
                    {
                        int n0;
                        // A part that does not parse keeps its previous value, which is 0 on the
                        // first check.
                        if(int.TryParse(vs[i], out n0))
                            this.NewVersion[i] = n0;
                    }

                    n = IsNewer(Version, NewVersion);

                    // The setup download is enabled whenever a full version was read, even when it
                    // is not newer.
                    BtnLoadSetup.Enabled = true;
                    BtnReleaseNotes.Visible = true;
                    BtnCancel.Text = MainForm.rm.GetString("close");

                    if(n == true)
                    {
                        LbResult.Text = string.Format(MainForm.rm.GetString("update_new_version", MainForm.cul), 
                                                                             MainForm.Instance.VersionString, cv);
                        LbResult.ForeColor = Color.Green;
                        // Called directly so that the release notes open automatically for a newer
                        // version.
                        BtnReleaseNotes_Click(this, new EventArgs());
                    }
                    else
                        LbResult.Text = MainForm.rm.GetString("update_no_new_version", MainForm.cul);
                }
                else
                {
            		LbResult.Text = MainForm.rm.GetString("update_no_new_version", MainForm.cul);
                }
            }
            catch(WebException)
            {
            	// Only WebException is caught here; it covers a failed connection, failed login or
            	// missing file.
            	LbResult.Text      = MainForm.rm.GetString("update_error", MainForm.cul);
                LbResult.ForeColor = Color.DarkRed;
            }
        }

        /// <summary>
        /// The first of the four parts that differs decides. The automatic check (UpdateChecker)
        /// compares by this rule too.
        /// </summary>
        internal static bool IsNewer(int[] Version, int[] NewVersion)
        {
            bool n = false;

            // Example: {1,2,3,4} against {1,3,0,0} is equal at part 0 and 2<3 at part 1, so the
            // result is true. {1,4,0,0} against {1,3,9,9} stops at part 1 with false. Equal
            // versions give false.
            for(int i=0; i < 4; i++)
            {
                if(Version[i] > NewVersion[i])
                    break;

                if(Version[i] < NewVersion[i])
                {
                    n = true;
                    break;
                }
            }

            return n;
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void BtnLoad_Click(object sender, EventArgs e)
        {
        }

        private void BtnLoadFull_Click(object sender, EventArgs e)
        {
        }

        private void BtnLoadSetup_Click(object sender, EventArgs e)
        {
            string           pattern = "KIDE-Setup-{0}.{1}.{2}.{3}.exe";
            string           Name;

            // With NewVersion {2,1,0,5}, the four parts fill the pattern's placeholders in order.
            Name = string.Format(pattern, NewVersion[0], NewVersion[1], NewVersion[2], NewVersion[3]);    
            
            this.LoadUpdate(Name);
        }

        private void BtnLoadSetup32_Click(object sender, EventArgs e)
        {
        }

        private void BtnLoadFull32_Click(object sender, EventArgs e)
        {
        }

        private void BtnLoadUpdate32_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Lists the update directory and downloads the first entry whose name contains upd_name,
        /// ignoring case. It then offers to run a saved .exe and closes the main form if the user
        /// agrees.
        /// </summary>
        private void LoadUpdate(string upd_name)
        {
            FtpWebResponse Response   = null;
            Stream         ResStream  = null;
            StreamReader   RListReader = null;

            // True once a matching entry was handled or the listing failed partway, so the "file
            // not found" box is shown only when no entry matched.
            bool           b          = false;
            string         dc         = "";
            // Upper-cased once here; each listing line is upper-cased too, which makes the match
            // case-insensitive.
            string         upd        = upd_name.ToUpper();
            int            res        = -1;

            Cursor.Current = Cursors.WaitCursor;

            PgbDownload.Value   = 0;
            PgbDownload.Visible = true;

            Uri uri = new Uri(URI);
            var request = WebRequest.Create(uri) as FtpWebRequest;

            request.Method      = WebRequestMethods.Ftp.ListDirectory;
            request.Credentials = new NetworkCredential(User, Password);
            request.UsePassive   = true;
            request.UseBinary   = true;
            request.KeepAlive   = false;

            Application.DoEvents();

            try
            {
                Response   = request.GetResponse() as FtpWebResponse;
                ResStream  = Response.GetResponseStream();
                RListReader = new StreamReader(ResStream);
            }
            catch
            {
                // If the connection or listing fails, whatever was opened is closed and the method
                // returns without a message.
                if(RListReader != null)
                    RListReader.Close();

                if(ResStream != null)
                    ResStream.Close();

                if(Response != null)
                    Response.Close();

                Cursor.Current = Cursors.Default;
                                
                PgbDownload.Visible = false;
                
                return;
            }

            try
            {
                while(RListReader.EndOfStream != true)
                {
                    Application.DoEvents();

                    dc = RListReader.ReadLine();

                    // Contains rather than equality, so a listing line with extra text around the
                    // name still matches.
                    if((string.IsNullOrEmpty(dc) == false) && (dc.ToUpper().Contains(upd) == true))
                    {
                        // On success dc becomes the local path chosen in the save dialog, which
                        // the run check below uses.
                        res  = LoadZipFile(ref dc);
                        b = true;

                        break;
                    }
                }
            }
            catch(Exception)
            {
                LbResult.Text      = MainForm.rm.GetString("update_error", MainForm.cul);
                LbResult.ForeColor = Color.DarkRed;
                // Marked as handled with a failed result, so the error shown in the label replaces
                // the "not found" box.
                res = -1;
                b   = true;
            }

            RListReader.Close();
		    ResStream.Close();
		    Response.Close();

            PgbDownload.Visible = false;

            Application.DoEvents();
            Cursor.Current = Cursors.Default;

            if(b == true)
            {
                if(res == 0)
                {
                    // Only a file that exists locally and whose path contains ".EXE" is offered to
                    // run. If the user cancelled the save dialog, res is -1 and nothing is
                    // offered.
                    if((File.Exists(dc) == true) && (dc.ToUpper().Contains(".EXE") == true))
                    {
                        DialogResult dr;
                         
                        dr = MessageBox.Show(MainForm.rm.GetString("update_run_install_txt"), 
                                             MainForm.rm.GetString("update_run_install_title"), 
                                             MessageBoxButtons.YesNo, 
                                             MessageBoxIcon.Question);

                        if(dr == System.Windows.Forms.DialogResult.Yes)
                        {
                            System.Diagnostics.Process.Start(dc); 
                            // Closes the main form so the started setup program runs on its own.
                            MainForm.Instance.Close();
                        }
                    }
                }
            }
            else
                MessageBox.Show(string.Format(MainForm.rm.GetString("update_file_not_found"), upd_name), 
                                MainForm.rm.GetString("information_info"), 
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Downloads fname from the update directory to a path chosen in the save dialog. On return
        /// fname holds that local path. Returns 0 when the file was saved and -1 when the dialog
        /// was cancelled.
        /// </summary>
        private int LoadZipFile(ref string fname)
        {
            FtpWebRequest ftpReq = (FtpWebRequest)WebRequest.Create(new Uri(URI + "/" + fname));
                          ftpReq.Credentials = new NetworkCredential(User, Password);
                          ftpReq.Method      = WebRequestMethods.Ftp.DownloadFile;

            int res = -1;
            
            SaveFileDlg.FileName = fname;

            if(SaveFileDlg.ShowDialog() == DialogResult.OK)
            {
                fname = SaveFileDlg.FileName;

                using(Stream res_stream = ftpReq.GetResponse().GetResponseStream())
                using(Stream file_stream = File.Create(SaveFileDlg.FileName))
                {
                    byte[] buffer = new byte[10 * 1024];
                    int rd;
                    int length = (int)ftpReq.GetResponse().ContentLength;
                    
                    PgbDownload.Value   = 0;
                    // The maximum is at least 100. If ContentLength is unknown (-1), the maximum
                    // starts at 100 and grows with the data.
                    PgbDownload.Maximum = (length >= 100) ? length : 100;

                    while((rd = res_stream.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        file_stream.Write(buffer, 0, rd);
                        
                        // Grows the maximum when more bytes arrive than expected, because setting
                        // Value above Maximum would throw. Example: maximum 100 and a first read
                        // of 10240 bytes raise the maximum to 10240.
                        if(PgbDownload.Value + rd > PgbDownload.Maximum)
                            PgbDownload.Maximum = PgbDownload.Value + rd;

                        PgbDownload.Value += rd;

                        Application.DoEvents();
                    }
                
                    // Fills the bar at the end even if the reported length was larger than the
                    // bytes received.
                    PgbDownload.Value = PgbDownload.Maximum;
                    Application.DoEvents();

                    res_stream.Close();
                    file_stream.Close();

                    res = 0;
                }
            }

            return res;
        }

        /// <summary>
        /// Downloads releasenotes.txt and shows it in a modal ReleaseNotesForm. Network errors are
        /// ignored, so nothing is shown when the file cannot be read.
        /// </summary>
        private void BtnReleaseNotes_Click(object sender, EventArgs e)
        {
            byte[] response;
            string rn;

            var request = new WebClient();
            request.Credentials = new NetworkCredential(User, Password);

            try
            {
                response = request.DownloadData(URI + "/releasenotes.txt");
                rn       = Encoding.UTF8.GetString(response).Trim();

                ReleaseNotesForm RN = new ReleaseNotesForm(rn);

                RN.ShowDialog(this);
            }
            catch(WebException)
            {
            }
        }

        /// <summary>
        /// Opens the update directory through the shell's default handler for ftp links, with the
        /// user and password written into the link.
        /// </summary>
        private void LbUpdateServer_Click(object sender, EventArgs e)
        {
            string pattern = "ftp://{0}:{1}@{2}:{3}{4}";

            System.Diagnostics.Process.Start(string.Format(pattern, MainForm.Instance.UpdateUser, 
                                                                    MainForm.Instance.UpdatePassword, 
                                                                    MainForm.Instance.UpdateServer,
                                                                    MainForm.Instance.UpdatePort,
                                                                    MainForm.Instance.UpdateDirectory)); 
        }
    }
}
