namespace ZalriTec
{
    /// <summary>
    /// クライアントツリーの識別子
    /// </summary>
    public enum ClientTreeImage
    {
        /// <summary>
        /// Values are set explicitly and out of declaration order; Client is 3, ClientDir 8, and
        /// declaration order does not match numeric order.
        /// </summary>
        Factory = 7,    //ファクトリー
        Client = 3,     //クライアント
        FactoryDir = 9, //ファクトリーフォルダ
        ClientDir = 8,   //クライアントフォルダ
    }

    /// <summary>
    /// モード　Add or Edit
    /// </summary>
    internal enum CsEditMode
    {
        /// <summary>
        /// None is 0, so a default value means neither adding nor editing.
        /// </summary>
        None,
        Add,
        Edit
    }
}
