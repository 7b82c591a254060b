using System;

namespace ZalriTec
{
    /// <summary>
    /// ファイルノード識別子
    /// </summary>
    public enum ASFileImage
    {
        /// <summary>
        /// Values after explicit assignments continue from them: Position is 5, FolderGray 6, Robot
        /// 11, up to IFPanel 18, leaving 3 and 7 to 9 unnamed.
        /// </summary>
        Source,                 //ソース
        FileNode,               //as-File
        FolderBlack,            //フォルダー(黒)
        Variable = 4,           //変数　表示名
        Position,               //位置　表示名
        FolderGray,             //フォルダー(グレー)
        Information = 10,       //点検情報  Base64テキスト
        Robot,                  //ロボットが表示
        MainProg,               //メインプログラム
        Error,                  //エラーログ
        OpLog,                  //OpLog.txt
        ProgEx,                 //ProgEx.txt
        Signal,                 //シグナル
        Boolean,                //ブール値
        IFPanel,                //IFPanel
    }

    /// <summary>
    /// ファイルを選択した目的
    /// </summary>
    public enum ASSelectMode
    {
        None,       //なし
        Export,     //エクスポート時
        SendToRobot,//ロボットに送信時
        AsTemplate, //ひな型を取得時
    }
}
