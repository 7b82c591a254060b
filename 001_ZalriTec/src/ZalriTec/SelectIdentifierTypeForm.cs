using System;
using System.Collections.Generic;
using System.Linq;

namespace ZalriTec
{
    /// <summary>
    /// A name stands for identifiers of several types (IList). The user picks the type meant;
    /// Id is then an identifier of that type.
    /// </summary>
    public class SelectIdentifierTypeForm : SelectFromListForm
    {
        public Dictionary<int, IdentData> IList;
        public IdentData Id;

        public SelectIdentifierTypeForm()
        {
            Text = "Select the identifier type";
            LbHead.Text = "This name stands for identifiers of several types:";
        }

        protected override void OnLoad(EventArgs e)
        {
            foreach (IdentData id in IList.Values.GroupBy(x => x.Typ).Select(g => g.First()))
                AddChoice(id, string.Format("{0}  ({1})", id.Typ, id.Name));
            Preselect(null);
            base.OnLoad(e);
        }

        protected override void Chosen(IdentData id)
        {
            Id = id;
        }
    }
}
