namespace As_Datei
{
    /// <summary>
    /// Entwicklungsumgebung-Kommentar-Codes
    /// </summary>
    public enum ASSigTypes
    {
        /// <summary>
        /// Order matters: members take implicit values from 0 in declaration order, so inserting a
        /// member shifts every later value and changes any stored or cast number.
        /// </summary>
        None,
        Output,//出力
        Input,//入力
        Intern,//内部
        System,//システム
        /// <summary>
        /// All is the last member, so its value is one past System, and it stays a valid value
        /// rather than a flag combination.
        /// </summary>
        All
    }

    /// <summary>
    /// Struktur-Schlüsselwörter für die Einrückung (FormatProg): Program bis Do öffnen einen Block,
    /// ab End schließen sie einen.
    /// </summary>
    public enum ASStructTyp
    {
        None,
        Program,
        If,
        While,
        For,
        Case,
        SCase,
        Do,
        Value,
        SValue,
        Any,
        Else,
        ElseIf,
        Label,
        End,
        Until,
        PEnd
    }

    /// <summary>
    /// Entwicklungsumgebung-Kommentar-Codes
    /// </summary>
    public enum ASSubTypes
    {
        None,
        Signal,
        Tool,
        Base,
        Frame,
        Bool,
        /// <summary>
        /// All is last and implicit, so adding a kind before it changes its numeric value.
        /// </summary>
        All
    }

    /// <summary>
    /// Entwicklungsumgebung-Kommentar-Codes
    /// </summary>
    public enum ASTypes
    {
        None,
        Trans,
        Joints,
        Reals,
        Strings,
        Integer,
        Program,
        IDEPrj,
        Undef,
        /// <summary>
        /// All follows Program implicitly, so new kinds must go before it to keep the named values
        /// in sequence.
        /// </summary>
        All
    }

    /// <summary>
    /// ロボット備忘録比較検索データ区分
    /// </summary>
    public enum CompareDataTyp
    {
        None,           //無し
        SectionList,
        Section,
        JointList,
        TransList,
        RealsList,
        StringList,
        IntList,
        SigList,
        SigOutList,
        SigInList,
        SigIntList,
        SigSysList,
        ToolList,
        BaseList,
        FrameList,
        /// <summary>
        /// Spelled BollList here while FLocDataTyp uses BoolList, so conversions by member name
        /// between these two enums would not match this one.
        /// </summary>
        BollList,
        ProgList,
        Program,
    }

    /// <summary>
    /// ロボット備忘録転写データタイプ
    /// </summary>
    public enum FLocDataTyp
    {
        /// <summary>
        /// Unlike CompareDataTyp this has no SectionList or Section, so numeric values from
        /// JointList onward differ between the two enums and casting one to the other shifts the
        /// meaning.
        /// </summary>
        None,           //無し
        JointList,      //ジョイント全体
        TransList,      //直交座標全体
        RealsList,      //実数全体
        StringList,     //文字列全体
        IntList,        //整数全体
        SigList,        //信号全体
        SigOutList,     //出力信号
        SigInList,      //入力信号
        SigIntList,     //内部信号
        SigSysList,     //システム信号
        ToolList,       //ツール全体
        BaseList,       //ベース全体
        FrameList,      //フレーム全体
        BoolList,       //真偽全体
        ProgList,       //プログラム
        Program,        //プログラム
        IFPanel,        //インターフェースパネル
    }

    /// <summary>
    /// 開発環境
    /// </summary>
    public enum IDECmntTags
    {
        None,           //定義項目無し
        PrjCmnt,        //プロジェクトコメント
        History,        //履歴
        Inspect,        //点検情報
        Connection,     //通信履歴
        Program,        //プログラム
        Trans,          //直交座標
        Joint,          //関節座標
        Reals,          //実数
        Strings,        //文字列
        Integer,        //整数
        Signals,        //信号
        Tools,          //ツール座標系
        Base,           //ベース座標系
        Frame,          //ユーザー座標系
        Bool            //真偽値
    }

    /// <summary>
    /// プログラム備忘録コメントの形式
    /// </summary>
    public enum IDECmntType
    {
        None,           //コメント無し
        ProgCmnt,       //プログラムコメント
        ASCmnt,         //ASコメント
        ExportCmnt,     //エクスポート後の挿入コメント
    }

    /// <summary>
    /// None is 0, so a default-initialised field reads as no data type.
    /// </summary>
    public enum IFPDataType
    {
        None,
        Integer,
        Real,
    }

    public enum IFPDispType
    {
        None,
        Rotation,
        UpDown,
    }

    public enum IFPInputType
    {
        None,
        PushSwitch, //押しボタン
        TenKeys,    //テンキー
    }

    /// <summary>
    /// Disable is 0, so a default value means disabled.
    /// </summary>
    public enum IFPOpCond
    {
        Disable,
        Enable,
    }

    public enum IFPServoParts
    {
        None,
        Damper, //ダンパー
        Motor,  //モータ
        GearPump, //ギヤーポンプ
        Valve1, //バルブ１
        Valve2, //バルブ２
        Valve3, //バルブ３
        Gun,    //溶接ガン
        Pump,   //遠心ポンプ
        Pipe1,  //パイプ
        Pipe2,  //パイプ
        Pipe3,  //パイプ

    }

    public enum IFPSignalType
    {
        None,
        Binary,     //バイナリ
        BCD,        //BCD
    }

    public enum IFPType
    {
        None,
        PilotLamp,          //パイロットランプ
        PushButton,         //押しボタン
        PushButtonLamp,     //ランプ付き押しボタン
        SelSwitch2,         //２連用選択スイッチ
        SelSwitch3,         //３点用選択スイッチ
        DigitalSwitch,      //デジタルスイッチ
        DigitalDisplay,     //デジタル表示
        VariableDataDisplay,//変数値表示
        StringWindow,       //文字列表示
        MonitorCommand,     //モニター読み出し
        /// <summary>
        /// Explicit values leave gaps at 11, 12 and 17 to 20; casting any of those numbers gives an
        /// unnamed value, so parsing stored numbers should check Enum.IsDefined.
        /// </summary>
        PalletizeIcon = 13, //パレタイズアイコン
        StringDataDisplay = 14, //変数値文字表示
        SelSwitch2Lamp = 15,//２連用選択スイッチ（ランプ付）
        SelSwitch3Lamp = 16,//３点用選択スイッチ（ランプ付）
        ServoDispenser = 21, //サーボガン
        /// <summary>
        /// End_Of_List is fixed at 22 right after ServoDispenser, so a new part needs a new value
        /// and End_Of_List must move with it.
        /// </summary>
        End_Of_List = 22,   //リストの末端記号
    }

    /// <summary>
    /// 比較結果
    /// </summary>
    public enum MergeCompareResultType
    {
        None,
        Equal,
        Changed,
        Deleted,
        New
    }

    /// <summary>
    /// 比較元、比較先の構成要素
    /// </summary>
    public enum MergeComponentType
    {
        None,
        Word,
        Number,
        Character,
        Comment,
    }

    /// <summary>
    /// 比較元、比較先のデータ種別
    /// </summary>
    public enum MergeDataType
    {
        None,
        Prog,
        Section,
    }

    /// <summary>
    /// ツリーノード識別子　ロボット備忘録
    /// </summary>
    public enum NodeDataTyp
    {
        None,
        ASFile,
        Source,
        RobotSettings,
        Errorlog,
        OpLog,
        ProgExLog,
        PrjCmnt,
        IFPanel,
        //P-ファイル
        SigOut,
        SigIn,
        SigInt,
        SigSys,
        Trans,
        Joints,
        Reals,
        Integer,
        Strings,
        Tools,
        Base,
        Frame,
        Bool,
        ProgDir,
        ProgGroup,
        Progs,
        TaskDir,
        TaskGroup,
        Tasks,
        NumPgDir,
        NumPgGroup,
        NumPgs,
        // Punkte und Variablen je Programm/Task
        Points,
        Vars,
        ProgPoints,
        ProgVars,
        TaskPoints,
        TaskVars,
        ProgPointsDir,
        ProgPointsGroup,
        ProgVarsDir,
        ProgVarsGroup,
        TaskPointsDir,
        TaskPointsGroup,
        TaskVarsDir,
        TaskVarsGroup,
    }

    /// <summary>
    /// ツリーノード識別子　プロジェクト機能
    /// </summary>
    public enum PrjKndTyp
    {
        None,
        KndGroup,
        Knd,
        PrjGroup,
        Prj,
        File,
    }

    /// <summary>
    /// ロボット言語
    /// </summary>
    public enum RobotLanguage
    {
        /// <summary>
        /// None is -1 so that 0 can name French0; a default-initialised field therefore reads as
        /// French0, not None.
        /// </summary>
        None = -1,
        French0 = 0,
        Japanese,
        English,
        Italian,
        French,
        German,
        Chinese,
        Korean,
        Russian,
        Polish,
        Spanish,
        Dutch,
        Czech,
        /// <summary>
        /// End_Of_List is 13, one past Czech, and equals the count of members from French0 on.
        /// </summary>
        End_Of_List,
    }

    /// <summary>
    /// ロボット言語
    /// </summary>
    public enum RobotLanguageECon
    {
        /// <summary>
        /// Values are set explicitly with gaps at 7 and unlisted entries; English is 2, Italian 4,
        /// Russian 10, Polish 11, so these numbers do not match RobotLanguage and conversion must
        /// go by name.
        /// </summary>
        None = 0,
        Japanese = 1,
        English,
        German = 3,
        Italian,
        Dutch = 5,
        French = 6,
        Korean = 8,
        Chinese = 9,
        Russian,
        Polish,
        Spanish,//12
        End_Of_List,//13
    }

    /// <summary>
    /// ロボット言語
    /// </summary>
    public enum RobotLanguageSysData
    {
        /// <summary>
        /// Same member names and values as RobotLanguage, so a numeric cast between the two keeps
        /// the language; both must be changed together.
        /// </summary>
        None = -1,
        French0 = 0,
        Japanese,
        English,
        Italian,
        French,
        German,
        Chinese,
        Korean,
        Russian,
        Polish,
        Spanish,
        Dutch,
        Czech,
        End_Of_List,
    }

}
