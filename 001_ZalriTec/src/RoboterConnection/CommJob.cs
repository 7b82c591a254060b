using As_Datei;

namespace RoboterConnection
{
    /// <summary>
    /// 通信の命令
    /// </summary>
    public enum CommJob
    {
        /// <summary>
        /// Idle is 0, so a default-initialised job means waiting.
        /// </summary>
        Idle,               //待機
        Connect,            //接続開始
        Reconnect,          //再接続
        Disconnect,         //切断
        Send,               //送信（一括）
        /// <summary>
        /// Spelled Recieve; name lookups and serialised text use this exact spelling.
        /// </summary>
        Recieve,            //受信（一括）
        Command,            //個別送信
        CommandList,        //個別送信リスト
        TerminalCommand,    //ターミナルコマンド
        GetResult,          //処理結果取得
        GetResultText,      //処理結果取得
        SetTool,            //ツール選択
        SetBase,            //ベース選択
        Inspection,         //点検情報の設定
        SignalInspect,      //信号検査
        Ready,              //準備完了
        /// <summary>
        /// EndOfList is last and implicit, so new jobs must go before it or its numeric value stops
        /// marking the end.
        /// </summary>
        EndOfList,          //リストの終端
    }
}
