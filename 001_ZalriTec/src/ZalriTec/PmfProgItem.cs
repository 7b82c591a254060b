using System.Windows.Forms;

namespace ZalriTec
{
    /// <summary>
    /// One entry of a PmfProgGroup in ProgManagerForm: a program (Id) of group GroupNr, or, with
    /// IsGrp, the root's entry for the group SubGroupName/SubGroupNr shown by GrpNode.
    /// </summary>
    public class PmfProgItem
    {
        public int GroupNr;
        public IdentData Id;
        public bool IsGrp;
        public string SubGroupName;
        public int SubGroupNr;
        public TreeNode GrpNode;

        public PmfProgItem(int groupNr, IdentData id, bool isGrp, string subGroupName, int subGroupNr, TreeNode grpNode)
        {
            GroupNr = groupNr;
            Id = id;
            IsGrp = isGrp;
            SubGroupName = subGroupName;
            SubGroupNr = subGroupNr;
            GrpNode = grpNode;
        }
    }
}
