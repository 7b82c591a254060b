using System;

namespace ZalriTec
{
    /// <summary>
    /// Picks the first number of a block of free signals for all elements of the array Id
    /// belongs to; the callers number the elements from Id.Value01 on.
    /// </summary>
    public class FreeSignalsForm : SignalTypeForm
    {
        public FreeSignalsForm()
        {
            Text = "Free signals for the array";
        }

        protected override void OnLoad(EventArgs e)
        {
            BlockSize = MainForm.AsDatei.IdentList.FindAll(Id.Typ, Id.UName, As_Datei.ASSubTypes.All).Count;
            base.OnLoad(e);
        }
    }
}
