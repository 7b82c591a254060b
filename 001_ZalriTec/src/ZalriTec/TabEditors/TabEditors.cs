using System.Windows.Forms;
using RoboterConnection;
using As_Datei;

namespace ZalriTec.TabEditors
{
    /// <summary>
    /// モード
    /// </summary>
    public enum IdentMode
    {
        None,
        New,    //新規
        Edit,   //変更
    }

    /// <summary>
    /// 信号の区分
    /// </summary>
    public enum SignalRange
    {
        /// <summary>
        /// Same order as ASSigTypes except without All, so Output to System share numbers 1 to 4
        /// when cast between them.
        /// </summary>
        None,
        Output,
        Input,
        Internal,
        System,
    }
}
