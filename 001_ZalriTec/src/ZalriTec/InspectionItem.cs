/*
 * Wraps one IdentData entry for inspection. It keeps a copy of the entry's name, comment and value
 * text plus a changed flag, renders the entry as text through ContentToInspection, and writes CSV
 * recording lines stamped with the elapsed time of the main form's InspRecSw stopwatch. Assigning
 * Id refreshes the copied fields and marks the item changed.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ZalriTec
{
	using As_Datei;

	public class InspectionItem : IDisposable
	{
		IdentData FId;
		string FNameArray;
		string FActValue; 
		string FComment;
		bool FIsChanged = true;
		bool disposedValue = false;
		
		public InspectionItem() : base()
		{
			this.FId = null;
			this.FNameArray = "";
			this.FComment = "";
			this.FActValue = "";
			this.FIsChanged = true;
		}
		
		public InspectionItem(IdentData id) : base()
		{
			this.FId = id;
			this.FNameArray = id.NameArray;
			this.FComment = id.Comment;
			this.FActValue = id.ValueString;
			this.FIsChanged = true;
		}
		
		/// <summary>
		/// Shares ii's IdentData and rereads the fields from it, so an ActValue set on ii is not
		/// carried over.
		/// </summary>
		public InspectionItem(InspectionItem ii)
		{
			this.FId = ii.Id;
			this.FNameArray = FId.NameArray;
			this.FComment = FId.Comment;
			this.FActValue = FId.ValueString;
			this.FIsChanged = true;
		}
		
		public IdentData Id
		{
			get {return FId;}
			set 
			{
				FId = value; 
				FNameArray= FId.NameArray;
				FComment= FId.Comment;
				FActValue = FId.ValueString;
				// Every new IdentData marks the item changed, as each constructor does.
				FIsChanged = true;
			}
		}
		
		public string NameArray
		{
			get {return FNameArray;}
		}
		
		public string Comment
		{
			get {return FComment;}
		}
		
		public string ActValue
		{
			get {return FActValue;}
			set {FActValue = value;}
		}
		
		public bool IsChanged
		{
			get {return FIsChanged;}
			set {FIsChanged = value;}
		}

        public override string ToString()
        {
            return FId.ContentToInspection();
        }

		/// <summary>
		/// Builds one line "elapsed ms;name;value" ending in CRLF, with the value formatted by the
		/// entry's type; any other type yields just CRLF.
		/// </summary>
		public string ToCsvString()
		{
			string result;

            if (Id.Typ == ASTypes.Trans || Id.Typ == ASTypes.Joints)
            {
                // Runs of spaces collapse to one and each '|' becomes a field separator, so "  10
                // 20|30" gives "10 20;30".
                result = Regex.Replace(Id.AktValueString.Trim(), "[ ]+", " ");
                result = result.Replace("|", ";");
                result = string.Format("{0};{1};{2}", MainForm.Instance.InspRecSw.ElapsedMilliseconds, Id.NameArray, result);
                result += "\r\n";
            }
            else if (Id.Typ == ASTypes.Reals)
            {
                result = string.Format("{0};{1}", MainForm.Instance.InspRecSw.ElapsedMilliseconds, Id.NameArray);
                double w;
                // The controller's value is parsed with ASNumCulture. Signals and bools hold the word
                // shown (ON, TRUE), not the number; any other value that does not parse is logged as 0.
                if (!double.TryParse(Id.AktValueString, System.Globalization.NumberStyles.Float | System.Globalization.NumberStyles.AllowThousands, MainForm.AsDatei.ASNumCulture, out w))
                {
                    // -1 stands for any non-zero value, so the signal or bool branch below writes
                    // ON or TRUE.
                    w = Id.AktValueString == MainForm.rm.GetString("signal_on") || Id.AktValueString == "TRUE" ? -1 : 0.0;
                }
                if (Id.IsSignal)
                {
                    if (w == 0)
                    {
                        result += ";OFF";
                    }
                    else
                    {
                        result += ";ON";
                    }
                }
                else if (Id.IsBool)
                {
                    if (w == 0)
                    {
                        result += ";FALSE";
                    }
                    else
                    {
                        result += ";TRUE";
                    }
                }
                else
                {
                    // Plain reals are formatted with the thread's current culture, so the decimal
                    // separator follows it and not ASNumCulture.
                    result += string.Format(";{0}", w);
                }
                result += "\r\n";
            }
            else if (Id.Typ == ASTypes.Integer)
            {
                result = string.Format("{0};{1};{2}\r\n", MainForm.Instance.InspRecSw.ElapsedMilliseconds, Id.NameArray, Id.AktValueString);
            }
            else if (Id.Typ == ASTypes.Strings)
            {
                result = string.Format("{0};{1};{2}\r\n", MainForm.Instance.InspRecSw.ElapsedMilliseconds, Id.NameArray, Id.AktValueString);
            }
			else
			{
				result = "\r\n";
			}

			return result;
		}
		
		void Clear()
		{
			FId = null;
			FNameArray = "";
			FComment = "";
			FActValue = "";
		}
		
		/// <summary>
		/// Both Dispose and the finalizer drop the IdentData reference and blank the strings;
		/// disposedValue makes later calls do nothing.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (!disposedValue) 
			{
				Clear();
				disposedValue = true;
			}
		}
		
		/// <summary>
		// to be on the save side
		/// </summary>
		~InspectionItem()
		{
			Dispose(false);
		}
		
		/// <summary>
		// Dispose for IDisposable
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
