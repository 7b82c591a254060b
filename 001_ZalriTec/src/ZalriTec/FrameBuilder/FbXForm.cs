namespace ZalriTec.FrameBuilder
{
    /// <summary>
    /// Frame builder step 3: a point on the frame's X axis (point 1).
    /// </summary>
    public class FbXForm : FbPointForm
    {
        public FbXForm(FrameBuilderForm fb, bool zUp, IdentData pkt)
            : base(fb, 1, pkt, "Pick or teach a point on the positive X axis of the frame, away from the origin.")
        {
        }
    }
}
