/*
 * Lists the feedback entries stored on an FTP server for the name kept in a local Feedback.xml,
 * and lets the user view or delete them. Load splits the FTP credentials from the user info of
 * MainForm.Instance.FeedbackUri and reads the name. ShowData then lists the server directory,
 * downloads each matching entry through LoadFeedback and binds the results to the grid via
 * BsFeedback. A right-click records its row in SelRow for the context menu, whose Delete removes
 * the file on the server and reloads the whole list.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Net;
using System.IO;
using System.Resources;

namespace ZalriTec.Feedback
{
    public partial class FeedbackListForm : Form
    {
        private XmlDocument XmlFile = new XmlDocument();
        private string XmlFileName = AsConfig.ConfigManager.Instance.DataPath + "Feedback.xml";

        /// <summary>
        /// User and Password are sent with every FTP request; FbName decides which server entries
        /// belong in the list.
        /// </summary>
        private string User;
        private string Password;
        private string FbName;

        /// <summary>
        /// Row index of the last right-clicked row, or -1 before any; the menu handlers index
        /// BsFeedback with it.
        /// </summary>
        private int SelRow = -1;

        public FeedbackListForm()
        {
            InitializeComponent();
        }

        private void FeedbackListForm_Load(object sender, EventArgs e)
        {
            try {
                // User info is expected as "user:password" and split at the first colon, so the
                // password may itself hold colons; with no colon IndexOf returns -1 and
                // Substring(0, -1) throws, which the catch turns into a message box and an early
                // return with an empty list.
                User = MainForm.Instance.FeedbackUri.UserInfo.Substring(0, MainForm.Instance.FeedbackUri.UserInfo.IndexOf(':'));
                Password = MainForm.Instance.FeedbackUri.UserInfo.Substring(MainForm.Instance.FeedbackUri.UserInfo.IndexOf(':') + 1);
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message);
                return;
            }

            FbName = "";
            // A missing, unreadable or malformed file, or one without a Feedback/Name element,
            // leaves FbName empty; exceptions are swallowed here.
            if (File.Exists(XmlFileName)) {
                try {
                    XmlFile.Load(XmlFileName);
                    XmlNode FeedbackElem = XmlFile.SelectSingleNode("Feedback");
                    if (null == FeedbackElem) {
                        // The root element is created only in memory; nothing here saves the
                        // document.
                        FeedbackElem = XmlFile.CreateElement("Feedback");
                        XmlFile.AppendChild(FeedbackElem);
                    }

                    if (null != FeedbackElem) {
                        XmlNode fbNameElem = FeedbackElem.SelectSingleNode("Name");
                        if (null != fbNameElem) {
                            FbName = fbNameElem.InnerText;
                        }
                    }
                }
                catch (Exception) {
                }
            }
            // With no stored name nothing is fetched from the server and the grid stays empty.
            if (FbName != "") {
                ShowData();
            }
        }

        private void FeedbackListForm_Shown(object sender, EventArgs e)
        {
        }

        private void FeedbackListForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void ShowData()
        {
            FtpWebResponse response = null;
            Stream responseStream = null;
            StreamReader reader = null;

            int num = 0;
            Cursor.Current = Cursors.WaitCursor;
            FtpWebRequest req;

            req = WebRequest.Create(MainForm.Instance.FeedbackUri) as FtpWebRequest;
            req.Method = WebRequestMethods.Ftp.ListDirectory;
            req.Credentials = new NetworkCredential(User, Password);
            req.UsePassive = true;
            req.UseBinary = true;
            req.KeepAlive = false;

            DgvFeedbacks.SuspendLayout();

            // Clearing first means a reload after a delete rebuilds the list instead of appending
            // duplicates.
            BsFeedback.Clear();

            try {
                response = req.GetResponse() as FtpWebResponse;
                responseStream = response.GetResponseStream();
                reader = new StreamReader(responseStream);
            }
            catch {
                if (null != reader) { reader.Close(); }
                if (null != responseStream) { responseStream.Close(); }
                if (null != response) { response.Close(); }
                DgvFeedbacks.ResumeLayout();
                Cursor.Current = Cursors.Default;
                return;
            }

            FeedbackEntry fbe;
            try {
                // Each line becomes a FeedbackEntry; lines with an empty FileName, another Name or
                // a failed download are skipped, and an exception while reading stops the loop but
                // keeps the entries already added.
                while (!reader.EndOfStream) {
                    fbe = new FeedbackEntry(reader.ReadLine());
                    if (!string.IsNullOrEmpty(fbe.FileName)) {
                        if (fbe.Name == FbName) {
                            if (LoadFeedback(fbe)) {
                                BsFeedback.Add(fbe);
                                ++num;
                            }
                        }
                    }
                }
            }
            catch (Exception) {
            }

            reader.Close();
            responseStream.Close();
            response.Close();

            DgvFeedbacks.ResumeLayout();

            Cursor.Current = Cursors.Default;
        }

        private bool LoadFeedback(FeedbackEntry fbe)
        {
            Uri uri;
            FtpWebRequest req;
            FtpWebResponse response;
            Stream responseStream;
            StreamReader reader;
            bool result = true;

            try {
                // The file URI is the base URI's absolute form followed by a slash and the entry's
                // file name.
                uri = new Uri(MainForm.Instance.FeedbackUri.AbsoluteUri + "/" + fbe.FileName);

                req = WebRequest.Create(uri) as FtpWebRequest;
                req.Method = WebRequestMethods.Ftp.DownloadFile;
                req.Credentials = new NetworkCredential(User, Password);
                req.UsePassive = true;
                req.UseBinary = true;
                req.KeepAlive = false;

                response = req.GetResponse() as FtpWebResponse;
                responseStream = response.GetResponseStream();
                reader = new StreamReader(responseStream);
                // The whole file is read as text and passed to SetData before the entry is flagged
                // loaded and read.
                fbe.SetData(reader.ReadToEnd());
                fbe.IsLoaded = true;
                fbe.IsRead = true;
                reader.Close();
                responseStream.Close();
                response.Close();
            }
            catch (Exception) {
                return false;
            }
            return result;
        }

        private void DgvFeedbacks_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for the column header, so double-clicking it opens nothing; the entry
            // is taken from BsFeedback.Current.
            if (e.RowIndex >= 0) {
                FeedbackEntry fbe = BsFeedback.Current as FeedbackEntry;
                if (null != fbe) {
                    FeedbackForm frmFeedback = new FeedbackForm();
                    frmFeedback.ViewFeedback = fbe;
                    frmFeedback.Mode = FeedbackMode.View;
                    frmFeedback.ShowDialog(this);
                }
            }
        }

        private void DgvFeedbacks_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right) {
                if (e.RowIndex >= 0) {
                    // The cell rectangle is in grid coordinates and e.X and e.Y are relative to
                    // the cell, so their sum places the menu at the mouse inside the grid.
                    System.Drawing.Rectangle rect = DgvFeedbacks.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                    SelRow = e.RowIndex;
                    this.CmFeedback.Show(this.DgvFeedbacks, rect.Left + e.X, rect.Top + e.Y);
                }
            }
        }

        private void MnuShow_Click(object sender, EventArgs e)
        {
            if (SelRow >= 0) {
                // SelRow is used instead of Current because the right-clicked row is what
                // CellMouseDown recorded.
                FeedbackEntry fbe = BsFeedback[SelRow] as FeedbackEntry;
                if (null != fbe) {
                    FeedbackForm frmFeedback = new FeedbackForm();
                    frmFeedback.ViewFeedback = fbe;
                    frmFeedback.Mode = FeedbackMode.View;
                    frmFeedback.ShowDialog(this);
                }
            }
        }

        private void MnuDelete_Click(object sender, EventArgs e)
        {
            if (SelRow >= 0) {
                FeedbackEntry fbe = BsFeedback[SelRow] as FeedbackEntry;
                if (null != fbe) {
                    // The confirmation text is the resource string feedback_del_text with the
                    // entry's timestamp filling its first placeholder.
                    DialogResult dr = MessageBox.Show(string.Format(MainForm.rm.GetString("feedback_del_text"), fbe.Timestamp.ToString()),
                                                      MainForm.rm.GetString("feedback_del_title"),
                                                      MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dr == DialogResult.Yes) {
                        Uri uri;
                        FtpWebRequest req;
                        FtpWebResponse response;

                        try {
                            uri = new Uri(MainForm.Instance.FeedbackUri.AbsoluteUri + "/" + fbe.FileName);

                            req = WebRequest.Create(uri) as FtpWebRequest;
                            req.Method = WebRequestMethods.Ftp.DeleteFile;
                            req.Credentials = new NetworkCredential(User, Password);

                            response = req.GetResponse() as FtpWebResponse;

                            response.Close();

                            // After a successful delete the list is fetched and every matching
                            // entry downloaded again; a failed delete is swallowed and leaves the
                            // grid as it was.
                            ShowData();
                        }
                        catch (Exception) {
                        }
                    }
                }
            }
        }
    }
}
