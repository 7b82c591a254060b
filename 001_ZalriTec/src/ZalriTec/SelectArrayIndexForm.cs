using System;
using System.Linq;

namespace ZalriTec
{
    /// <summary>
    /// The code names an element of the array Id belongs to with an index that is not a number
    /// (VarNameText). The user picks the element; the list holds the elements whose indices
    /// agree with the numeric ones given (ArrayIdx1-3, below 0 for none). Id is then the element.
    /// </summary>
    public class SelectArrayIndexForm : SelectFromListForm
    {
        public string VarNameText;
        public int ArrayIdx1, ArrayIdx2, ArrayIdx3;
        public IdentData Id;

        public SelectArrayIndexForm()
        {
            Text = "Select the array element";
        }

        private static bool Fits(int given, int idx)
        {
            return given < 0 || given == idx;
        }

        protected override void OnLoad(EventArgs e)
        {
            LbHead.Text = VarNameText;
            foreach (IdentData x in MainForm.AsDatei.IdentList.FindAll(Id.Typ, Id.UName, As_Datei.ASSubTypes.All).Values
                .Where(x => Fits(ArrayIdx1, x.ArrayIndex[0]) && Fits(ArrayIdx2, x.ArrayIndex[1]) && Fits(ArrayIdx3, x.ArrayIndex[2]))
                .OrderBy(x => x.ArrayIndex[0]).ThenBy(x => x.ArrayIndex[1]).ThenBy(x => x.ArrayIndex[2]))
                AddChoice(x, x.NameArray);
            Preselect(Id);
            base.OnLoad(e);
        }

        protected override void Chosen(IdentData id)
        {
            Id = id;
        }
    }
}
