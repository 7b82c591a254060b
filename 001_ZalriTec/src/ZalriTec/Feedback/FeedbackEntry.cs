using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;


namespace ZalriTec.Feedback
{
    /// <summary>
    /// Container that stores information from a feedback entry.
    /// <para> Filename must be of correct format: Name_YYYYMMDDHHMMSS.txt</para> 
    /// </summary>
    public class FeedbackEntry
    {
        /// <summary>
        /// Filename of the entry
        /// </summary>
        public string FileName;
        /// <summary>
        /// Name of the sender
        /// </summary>
        public string Name;
        /// <summary>
        /// Postal address of the sender
        /// </summary>
        public string Adress;
        /// <summary>
        /// E-Mail address of the sender
        /// </summary>
        public string Email;
        /// <summary>
        /// IDE version that the sender uses
        /// </summary>
        public string Version;
        /// <summary>
        /// Type of the entry
        /// </summary>
        public string Type;
        /// <summary>
        /// Priority of the entry
        /// </summary>
        public string Priority;
        /// <summary>
        /// Timestamp of the entry
        /// </summary>
        public DateTime Timestamp;
        /// <summary>
        /// Text of the feedback entry
        /// </summary>
        public string Text;
        /// <summary>
        /// Info data, that is automatically added to the entry
        /// </summary>
        public string Data;
        /// <summary>
        /// First line of the feedback text
        /// </summary>
        private string Description;
        /// <summary>
        /// Name of the sender
        /// </summary>
        public string FbName { get { return Name; } }
        /// <summary>
        /// Creation date of the entry
        /// </summary>
        public DateTime FbTimestamp { get { return Timestamp; } }
        /// <summary>
        /// subject, first line of the entry text
        /// </summary>
        public string FbDescription { get { return Description; } }
        /// <summary>
        /// Flag, that the message was already viewed by the admin
        /// </summary>
        public bool IsRead;
        /// <summary>
        /// Flag, that the message was already loaded
        /// </summary>
        public bool IsLoaded;
        /// <summary>
        /// Flag, that the sender wants to get a response
        /// </summary>
        public bool AcceptResponse;

        /// <summary>
        /// Init new entry.
        /// </summary>
        public FeedbackEntry()
        {
            Name = "";
            FileName = "";
            Adress = "";
            Email = "";
            Version = "";
            Type = "";
            Priority = "";
            // The current time is used when no filename supplies a timestamp.
            Timestamp = DateTime.Now;
            Text = "";
            Description = "";
            Data = "";
            IsRead = false;
            IsLoaded = false;
            AcceptResponse = false;
        }

        /// <summary>
        /// Init new entry.
        /// </summary>
        /// <param name="fname">Filename to use for this entry.</param>
        public FeedbackEntry(string fname)
        {
            // principle of filename pattern: Name_YYYYMMDDHHMMSS.txt
            // Name: Name of sender or pseudonym
            // YYYY: Year
            // MM: month
            // DD: day
            // HH: hour
            // MM: minutes
            // SS: seconds
            // .txt

            // check filename pattern for correctness
            int aind = fname.IndexOf('_');
            // Only the first underscore splits the name, so a sender name can't contain one.
            if (aind < 0)
            {
                // Without an underscore, every field, including Name and FileName, stays null and
                // Timestamp stays default.
                return;
            }

            Name = fname.Substring(0, aind);

            int year = 0, month = 0, day = 0, hour = 0, min = 0, sec = 0;
            // For "Ab_x.txt", aind is 2, so tstr starts at index 3. It must hold at least 14
            // characters after ".txt" is cut off, or the name is rejected.
            string tstr = fname.Remove(0, aind + 1);
            // Upper-casing matches the extension in any letter case.
            aind = tstr.ToUpper().IndexOf(".TXT");
            if (aind >= 0)
            {
                tstr = tstr.Remove(aind);
            }

            if (tstr.Length < 14)
            {
                return;
            }

            bool success = int.TryParse(tstr.Substring(0, 4), out year);
            success = success && int.TryParse(tstr.Substring(4, 2), out month);
            success = success && int.TryParse(tstr.Substring(6, 2), out day);
            success = success && int.TryParse(tstr.Substring(8, 2), out hour);
            success = success && int.TryParse(tstr.Substring(10, 2), out min);
            success = success && int.TryParse(tstr.Substring(12, 2), out sec);

            // A zero year, month or day means the name can't be a valid date. In that case,
            // FileName and the other fields stay null.
            if (!success || year == 0 || month == 0 || day == 0)
            {
                return;
            }

            // FileName is set only after the timestamp digits have been checked.
            FileName = fname;

            CultureInfo ci = CultureInfo.CreateSpecificCulture("en-US");
            DateTimeStyles dts = DateTimeStyles.None;
            // The en-US culture fixes the month/day/year order of the built string; if parsing
            // fails, Timestamp is left as DateTime.MinValue.
            DateTime.TryParse(month + "/" + day + "/" + year + " " + hour + ":" + min + ":" + sec, ci, dts, out Timestamp);

            Adress = "";
            Email = "";
            Version = "";
            Type = "";
            Priority = "";
            Text = "";
            Description = "";
            Data = "";
            IsRead = false;
            IsLoaded = false;
            AcceptResponse = false;
        }


        /// <summary>
        /// Parse text data from file and parse it´s fields
        /// </summary>
        /// <param name="txt">Text to parse</param>
        public void SetData(string txt)
        {
            // The raw file text is kept whole, even when labels are missing.
            Data = txt;
            int ax = txt.IndexOf("EMail:");
            if (ax > -1)
            {
                int bx = txt.IndexOf("\r\n", ax);
                if (bx > -1)
                {
                    // Skips the 6-character label plus one space. If no line break follows the
                    // label, Email stays unset.
                    Email = txt.Substring(ax + 7, bx - ax - 7);
                }
            }

            ax = txt.IndexOf("Adresse:");
            if (ax > -1)
            {
                int bx = txt.IndexOf("EMail:", ax);
                if (bx > -1)
                {
                    // The value runs up to the "EMail:" label, so the extra 2 drops the line break
                    // in front of it. The address may span several lines, and Adress depends on
                    // the "EMail:" label following it.
                    Adress = txt.Substring(ax + 9, bx - ax - 9 - 2);
                }
            }

            ax = txt.IndexOf("Version:");
            if (ax > -1)
            {
                int bx = txt.IndexOf("\r\n", ax);
                if (bx > -1)
                {
                    // Skips "Version:" (8 characters) plus one space.
                    Version = txt.Substring(ax + 9, bx - ax - 9);
                }
            }

            ax = txt.IndexOf("Typ:");
            if (ax > -1)
            {
                int bx = txt.IndexOf("\r\n", ax);
                if (bx > -1)
                {
                    // Skips "Typ:" (4 characters) plus one space.
                    Type = txt.Substring(ax + 5, bx - ax - 5);
                }
            }

            ax = txt.IndexOf("Priorität:");
            if (ax > -1)
            {
                int bx = txt.IndexOf("\r\n", ax);
                if (bx > -1)
                {
                    // Skips "Priorität:" (10 characters) plus one space.
                    Priority = txt.Substring(ax + 11, bx - ax - 11);
                }
            }

            ax = txt.IndexOf("Antwort:");
            if (ax > -1)
            {
                int bx = txt.IndexOf("\r\n", ax);
                if (bx > -1)
                {
                    // Only the exact lowercase value "ja" enables a response.
                    AcceptResponse = txt.Substring(ax + 9, bx - ax - 9) == "ja";
                }
            }

            ax = txt.IndexOf("Text:");
            if (ax > -1)
            {
                int bx = txt.IndexOf("\r\n", ax);
                if (bx > -1)
                {
                    // The text starts on the line after the "Text:" label, and everything up to
                    // the end of the file belongs to it.
                    Text = txt.Remove(0, bx + 2);
                    bx = Text.IndexOf("\r\n");
                    if (bx > -1)
                    {
                        // The first line of the text serves as the subject shown through
                        // FbDescription.
                        Description = Text.Remove(bx);
                    }
                    else
                    {
                        Description = Text;
                    }
                }
            }
        }
    }
}
