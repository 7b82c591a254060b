namespace ZalriTec.FrameBuilder
{
    /// <summary>
    /// Frame builder step 2: the origin of the frame (point 0).
    /// </summary>
    public class FbOrgForm : FbPointForm
    {
        public FbOrgForm(FrameBuilderForm fb, bool zUp, IdentData pkt)
            : base(fb, 0, pkt, "Pick or teach the origin of the frame: the point where its X and Y axes meet.")
        {
        }
    }
}
