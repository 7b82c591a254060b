namespace ZalriTec
{
    /// <summary>
    /// アボートないしはキル操作
    /// </summary>
    public enum KillMode {
        /// <summary>
        /// Abort is 0 and is the default, with no None member.
        /// </summary>
        Abort,  //アボート操作
        Kill,   //キル操作
        AbortKill,  //アボートないしはキル操作
    }

    /// <summary>
    /// 新規ないしは変更
    /// </summary>
    public enum KwModus 
    {
        /// <summary>
        /// Add is 0, so a default value means adding.
        /// </summary>
        Add,    //新規
        Edit,   //変更
    }

    /// <summary>
    /// 基準位置の選択目的
    /// </summary>
    public enum SelRefPosMode
    {
        None,
        TeachPos,   //基準位置以外の教示点を選択（差分教示指定時）
        MovetoPos,  //基準位置に戻る時に使用する教示点を選択（モードレスダイアログ戻り位置選択モードポ移動）
    }
}
