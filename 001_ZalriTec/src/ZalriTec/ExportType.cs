/*
 * Names export destinations; None is zero, so it is the default value.
 */
namespace ZalriTec
{
    /// <summary>
    /// エクスポートの出力先
    /// </summary>
    public enum ExportType
    {
        None,
        File,
        Clipboard,
        Robot,
    }
}
