namespace ZalriTec.FrameBuilder
{
    /// <summary>
    /// Frame builder step 4: a point in the frame's XY plane on its Y side (point 2). Which side
    /// that is follows from the Z direction chosen in the first step.
    /// </summary>
    public class FbYForm : FbPointForm
    {
        public FbYForm(FrameBuilderForm fb, bool zUp, IdentData pkt)
            : base(fb, 2, pkt, "Pick or teach a point in the XY plane of the frame on its positive Y side: seen from above, "
                  + (zUp ? "to the left of the X axis (the Z axis points up)." : "to the right of the X axis (the Z axis points down)."))
        {
        }
    }
}
