using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using As_Datei;
using Xunit;
using ZalriTec;
using ZalriTec.FrameBuilder;
using ZalriTec.TabEditors.IFPBuilder;

namespace Tests
{
    // The dialogs of the editing jobs, on a project held in MainForm.AsDatei (a static the
    // program shares, so these tests run in one collection).
    [Collection("MainForm.AsDatei")]
    public class EditingDialogsTests
    {
        public EditingDialogsTests()
        {
            MainForm.AsDatei = new ASDatei();
        }

        private static IdentData Ident(string name, ASTypes typ, double value = 0)
        {
            IdentData id = new IdentData();
            id.Typ = typ;
            id.Name = name;
            id.Value01 = value;
            return id;
        }

        private static IdentData AddIdent(string name, ASTypes typ, double value = 0)
        {
            IdentData id = Ident(name, typ, value);
            MainForm.AsDatei.IdentList.Add(id);
            return id;
        }

        private static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        [Fact]
        public void ImportOverwritesTheCheckedClashesAndKeepsTheUnchecked()
        {
            IdentData speed = AddIdent("speed", ASTypes.Reals, 1);
            IdentData count = AddIdent("count", ASTypes.Reals, 2);
            // As ImportData builds it: the project's entry and the imported one, under 0..n-1.
            var exists = new Dictionary<int, OverwriteIdents>
            {
                { 0, new OverwriteIdents(speed, Ident("speed", ASTypes.Reals, 10)) },
                { 1, new OverwriteIdents(count, Ident("count", ASTypes.Reals, 20)) },
            };
            using (IdentExistsForm form = new IdentExistsForm { List = exists })
            {
                form.Show();
                Find<ListView>(form, "LvIdents").Items[1].Checked = false;
                Find<Button>(form, "BtnOk").PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            // ImportData then copies the values of every entry whose OldIdent is left.
            foreach (OverwriteIdents oi in exists.Values.Where(o => o.OldIdent != null))
                oi.OldIdent.CopyValues(oi.NewIdent);

            Assert.Equal(10, speed.Value01);
            Assert.Equal(2, count.Value01);
            Assert.Null(exists[1].OldIdent);
        }

        [Fact]
        public void DigitalDisplaySignalIsANumberOfASignalBlockOrASignalsName()
        {
            IdentData start = AddIdent("start_bits", ASTypes.Reals, 1010);
            start.IsSignal = true;
            AddIdent("count", ASTypes.Reals, 5);

            Assert.Equal(12, IFPForm.ChkDisplaySig("12"));
            Assert.Equal(2001, IFPForm.ChkDisplaySig(" 2001 "));
            Assert.Equal(1010, IFPForm.ChkDisplaySig("Start_Bits"));
            // 961..1000 lies between the output and the input block.
            Assert.Equal(-1, IFPForm.ChkDisplaySig("970"));
            Assert.Equal(-1, IFPForm.ChkDisplaySig("0"));
            // A variable that is no signal, and a name the project does not know.
            Assert.Equal(-1, IFPForm.ChkDisplaySig("count"));
            Assert.Equal(-1, IFPForm.ChkDisplaySig("unknown"));
        }

        [Fact]
        public void FrameStepOffersThePlainPointsAndShowsThePointChosenBefore()
        {
            IdentData p2 = AddIdent("p2", ASTypes.Trans);
            AddIdent("p1", ASTypes.Trans);
            AddIdent("t1", ASTypes.Trans).IsTool = true;
            AddIdent("b1", ASTypes.Trans).IsBase = true;
            AddIdent("f1", ASTypes.Trans).IsFrame = true;
            AddIdent("j1", ASTypes.Joints);

            // FrameBuilderForm needs its form resources, so the steps are built on their own;
            // building them does not call the host.
            using (FbXForm step = new FbXForm(null, true, p2))
            {
                Assert.Equal(new[] { "p1", "p2" }, Find<ComboBox>(step, "CBoxPoints").Items.Cast<string>());
                Assert.Equal("p2", Find<ComboBox>(step, "CBoxPoints").SelectedItem);
                Assert.True(Find<RadioButton>(step, "RbPick").Checked);
            }
            // A point taught in this run is not in the project yet: the step shows it as taught.
            using (FbYForm step = new FbYForm(null, true, Ident("p9", ASTypes.Trans)))
            {
                Assert.Equal(-1, Find<ComboBox>(step, "CBoxPoints").SelectedIndex);
                Assert.True(Find<RadioButton>(step, "RbTeach").Checked);
                Assert.Equal("p9", Find<TextBox>(step, "TbName").Text);
            }
        }
    }
}
