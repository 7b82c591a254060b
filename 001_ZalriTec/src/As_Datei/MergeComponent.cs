/*
 * Holds one token of a parsed line: its kind, text and zero-based character position, -1 by
 * default; the copy constructor copies all three fields.
 */
namespace As_Datei
{
    public class MergeComponent
    {
        public MergeComponentType Type;
        public string Text = "";
        public int CharPos = -1;

        public MergeComponent()
        {
            Type = MergeComponentType.None;
            Text = "";
            CharPos = -1;
        }

        public MergeComponent(MergeComponent mc)
        {
            Type = mc.Type;
            Text = mc.Text;
            CharPos = mc.CharPos;
        }

    }
}
