/*
 * Holds a copy of five descriptive fields taken from an IdentData: its name, current value text,
 * type and the signal and bool flags. Clear resets them to empty strings, ASTypes.None and false.
 * Dispose runs Clear only on its first call, guarded by _IsDisposed.
 */
using ZalriTec;
using As_Datei;

namespace RoboterConnection
{
	internal class InspectIdentData
	{
        private bool _IsDisposed;

		public string NameArray = "";
		public string AktValueString = "";
		public ASTypes Typ;
		public bool IsSignal;
		public bool IsBool;

		public InspectIdentData()
		{
			NameArray = "";
			AktValueString = "";
			Typ = ASTypes.None;
			IsSignal = false;
			IsBool = false;
		}

		/// <summary>
		/// Copies each field from id one by one; a null id throws NullReferenceException on the
		/// first access.
		/// </summary>
		public InspectIdentData(IdentData id)
		{
			NameArray = id.NameArray;
			AktValueString = id.AktValueString;
			Typ = id.Typ;
			IsSignal = id.IsSignal;
			IsBool = id.IsBool;
		}

		public void Clear()
		{
			NameArray = "";
			AktValueString = "";
			Typ = ASTypes.None;
			IsSignal = false;
			IsBool = false;
		}

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!_IsDisposed)
            {
                Clear();
                _IsDisposed = true;
            }
        }
    }
}
