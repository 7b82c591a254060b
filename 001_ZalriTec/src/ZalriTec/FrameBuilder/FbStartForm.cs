namespace ZalriTec.FrameBuilder
{
    /// <summary>
    /// Frame builder step 5: the point the frame is placed at (point 3), or the origin itself.
    /// </summary>
    public class FbStartForm : FbPointForm
    {
        public FbStartForm(FrameBuilderForm fb, bool zUp, IdentData pkt, bool useOrg)
            : base(fb, 3, pkt, "Pick or teach the point the frame is placed at, or place it at the origin.")
        {
            OfferOrigin(useOrg);
        }
    }
}
