using System.Collections.Generic;

namespace ZalriTec
{
    /// <summary>
    /// A program group of ProgManagerForm (the root has number 0). It lists its programs and, for
    /// the root, one entry per group.
    /// </summary>
    public class PmfProgGroup
    {
        public int GroupNr;
        public List<PmfProgItem> ProgItems = new List<PmfProgItem>();
    }
}
