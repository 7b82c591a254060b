/*
 * Keeps a block of text as a list of lines, built either by splitting a string at line breaks or
 * by copying a list. Each Generate call replaces the previous lines, and disposal drops the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace As_Datei
{
    public class IDECmntData : IDisposable
    {
        public IDECmntData(string data)
        {
            Generate(data);
        }

        public IDECmntData(List<string> lst)
        {
            Generate(lst);
        }

        public void Generate(string data)
        {
            Clear();
            // Carriage returns are removed first, so CRLF and LF text split the same way.
            Data = data.Replace("\r", "").Split('\n').ToList<string>();
        }

        public void Generate(List<string> lst)
        {
            Clear();
            // A new list is made, so later changes to lst don't reach Data.
            Data = new List<string>(lst);
        }

        /// <summary>
        /// The initializer runs before any constructor body, so Clear has a list to empty during
        /// the first Generate call.
        /// </summary>
        public List<string> Data = new List<string>();

        public void Clear()
        {
            // After disposal Data is null, so Clear returns at once.
            if (disposedValue) return;
            Data.Clear();
        }

        public string Regenerate(IDECmntType typ)
        {
            string str = "";
            return (str);
        }

        #region IDisposable Support

        private bool disposedValue = false;

        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                Clear();
                Data = null;
                disposedValue = true;
            }
        }

        ~IDECmntData()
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
