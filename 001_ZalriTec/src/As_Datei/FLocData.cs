/*
 * Holds a FLocDataTyp, a name, line and character numbers, a length, a field number, a line's text
 * and an IdentData reference as public fields. The constructor sets all of them to empty defaults,
 * and disposal clears the strings and the reference.
 */
using ZalriTec;
using System;

namespace As_Datei
{
    public class FLocData : IDisposable
    {
        public FLocDataTyp Typ;
        public string Name;
        public int LineNr;
        public int CharNr;
        public int Length;
        public int FieldNr;
        public string Line;
        public IdentData Id;

        public FLocData()
        {
            Typ = FLocDataTyp.None;
            Name = "";
            LineNr = 0;
            CharNr = 0;
            Length = 0;
            FieldNr = 0;
            Line = "";
            Id = null;
        }

        #region IDisposable Support

        /// <summary>
        /// Resets only the strings and the reference; Typ and the numbers keep their values.
        /// </summary>
        private void Clear()
        {
            Name = "";
            Line = "";
            Id = null;
        }

        private bool disposedValue = false;

        /// <summary>
        /// Runs once; later calls find disposedValue set.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                Clear();
                disposedValue = true;
            }
        }

        ~FLocData()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
