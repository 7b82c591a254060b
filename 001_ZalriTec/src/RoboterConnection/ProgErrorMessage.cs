/*
 * Holds one program error report (program name, error number, line, column, text) and formats it
 * as a single display line whose labels are looked up by key from ZalriTec.MainForm.rmNames.
 */
using System.Text;

namespace RoboterConnection
{
    public class ProgErrorMessage
    {
        /// <summary>
        /// Strings start empty and numbers at zero, so a message built with the parameterless
        /// constructor still formats without blanks turning into nulls.
        /// </summary>
        private string _ProgName= "";
        private string _ErrNo= "";
        private int _LineNo = 0;
        private int _ColNo = 0;
        private string _ErrText= "";

        public string ProgName
        {
            get
            {
                return _ProgName;
            }
            set
            {
                _ProgName = value;
            }
        }
        public string ErrNo
        {
            get
            {
                return _ErrNo;
            }
            set
            {
                _ErrNo = value;
            }
        }
        public int LineNo
        {
            get
            {
                return _LineNo;
            }
            set
            {
                _LineNo = value;
            }
        }
        public int ColNo
        {
            get
            {
                return _ColNo;
            }
            set
            {
                _ColNo = value;
            }
        }

        public string ErrText
        {
            get
            {
                return _ErrText;
            }
            set
            {
                _ErrText = value;
            }
        }

        public ProgErrorMessage()
        {

        }

        /// <summary>
        /// Copies all five fields from pem; a null pem throws NullReferenceException on the first
        /// read.
        /// </summary>
        public ProgErrorMessage(ProgErrorMessage pem)
        {
            _ProgName = pem._ProgName;
            _ErrNo = pem._ErrNo;
            _LineNo = pem._LineNo;
            _ColNo = pem._ColNo;
            _ErrText = pem._ErrText;
        }

        /// <summary>
        /// For example, ErrNo "E12", ProgName "P1", LineNo 5, ColNo 3 and ErrText "x" give "(E12)
        /// &lt;program&gt; P1, &lt;step&gt; 5, &lt;column&gt; 3: x", each bracketed word being the
        /// looked-up label.
        /// </summary>
        public override string ToString()
        {
            return string.Format("({0}) {1} {2}, {3} {4}, {5} {6}: {7}",
                     _ErrNo, ZalriTec.MainForm.rmNames.GetString("program"), _ProgName, ZalriTec.MainForm.rmNames.GetString("step"), _LineNo, ZalriTec.MainForm.rmNames.GetString("column"), _ColNo, _ErrText);
        }

    }


}
