using As_Datei;

namespace ZalriTec
{
    /// <summary> SetBaseForm for the tools of the open file, through CommThread.SetTool. </summary>
    public class SetToolForm : SetBaseForm
    {
        public SetToolForm(int arm) : base(arm)
        {
            Text = "Set the current tool";
            LbIdent.Text = "Tool:";
            ErrorKey = "error_set_tool";
            DoneKey = "tool_set_ok";
        }

        protected override bool Fits(IdentData id)
        {
            return id.IsTool;
        }

        protected override IdentData Send(IdentData id, int arm)
        {
            return MainForm.CommThr.SetTool(id, arm);
        }
    }
}
