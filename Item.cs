/*
 * Plain data classes hold per-model settings: analog items, each with its own scaling formula,
 * digital items grouped in blocks, real-time channel counts and trace-back bank entries, all
 * collected in KISYUINF. The collection constructors fill their fixed arrays with empty objects at
 * once, so slots are never null, while the count fields stay separate and are not tied to the
 * array lengths here. InvInfo builds one KISYUINF by reading keys named from an index out of
 * XLoader.ini in the application directory, leaving the nested analog, digital, real-time and
 * trace-back parts null. Its Dispose pattern routes cleanup through ReleaseResources.
 */
using System;

    #region アナログ入力設定情報
    /// <summary>アナログ項目
    public class ANALOGITEM
    {
        public Byte byIndex;                /* 1*/   
        public string szName;               /* 24*/  /* 項目名 */
        public Byte byFuncCodeKind;         /* 1*/   /* ファンクション種別 */
        public Byte byFuncCodeNo;           /* 1*/   /* ファンクション番号 */
        public UInt16 wDataFormat;          /* 2*/   /* データフォーマットテーブル番号 */
        public Byte bySourcePointer;        /* 1*/   /* ソースポインター */
        public string szUnitName;           /* 24*/  /* 単位名 */
        public Int16 nSign;                 /* 2*/   /* 符号指定（0：ｎ＝以上，≠0：ｎ＞以上）*/
        public Single fMinTrgData;          /* 4*/   /* 最小トリガ値 ［％］*/
        public Single fMaxTrgData;          /* 4*/   /* 最大トリガ値 ［％］*/
        public Int32 isHighSampling;
        /// <summary>
        /// Created in the constructor with its defaults, so it exists but yields zero until Set
        /// gives it a multiplier.
        /// </summary>
        public ConversionFormula conversionFormula;    // 変換係数

        public ANALOGITEM()
        {
            conversionFormula = new ConversionFormula();
        }
    }
    public class ANALOGUEINF
    {
        /// <summary>
        /// Nothing here links this count to the array, which always holds 50 entries.
        /// </summary>
        public Int32 nNumofItem;       //! メモリデータアナログ数

        public ANALOGITEM[] astAnalogItem = new ANALOGITEM[50];	    // アナログ入力コメント設定実体 /* ８ｂｙｔｅｓ単位のサイズ　*/
        public ANALOGUEINF()
        {
            // All 50 slots are filled at construction, so callers can write fields without null
            // checks.
            for (int i = 0; i < 50; i++)
            {
                astAnalogItem[i] = new ANALOGITEM();
            }
        }
    }
    #endregion

    #region デジタル入力設定情報
    /// <summary>デジタル入力設定項目情

    public class DIGITALITEM
    {
        public Byte byIndex;                      /* 1*/   
        public string szName;                     /* 24*/  /* 名称 */
        public Byte byFuncCodeKind;               /* 1*/   /* ファンクション種別 */
        public Byte byFuncCodeNo;                 /* 1*/   /* ファンクション番号 */
        public Byte byFileNo;                     /* 1*/   /* ファイルＮｏ　*/
        public Byte byBitPosi;                    /* 1*/   /* ビット位置 */
    }
    /// <summary>デジタル表示ブロック情報
    public class DIGITALBLOCK
    {
        public string szBlockName;                                      /* ブロック名称 */
        public Int32  nNumofItem;                                       /* 定義数 */
        /// <summary>
        /// Each block fills its 30 slots in the constructor, so a full DIGITALINF allocates 16
        /// times 30, 480 item objects.
        /// </summary>
        public DIGITALITEM[] astDigitaItem = new DIGITALITEM[30];  /* デジタル入力設定データ実体 *//* ８ｂｙｔｅｓ単位のサイズ　*/
        public DIGITALBLOCK()
        {
            for (int i = 0; i < 30; i++)
            {
                astDigitaItem[i] = new DIGITALITEM();
            }
        }
    }


    /// <summary>デジタル入力設定情報
    public class DIGITALINF
    {
        public Int32 nNumofBlock;                    /* ブロック数 */
        public DIGITALBLOCK[] astDigitalBlock = new DIGITALBLOCK[16];  /* ブロック数 *//* ８ｂｙｔｅｓ単位のサイズ　*/
        public DIGITALINF()
        {
            for (int i = 0; i < 16; i++)
            {
                astDigitalBlock[i] = new DIGITALBLOCK();
            }
        }
    }
    #endregion

    #region リアルタイム情報
    /// <summary>リアルタイム情報
    public class REALTIMEINF
    {
        public Int32 nNumOfRealMaxData;	                        // リアルタイム最大収録データ数 
        public Int32 nNumOfRealMaxPreTrigData;	                // リアルタイム最大収録データ数 
        public Int32 nNumOfGet_AnalogCh;	                    // 獲得アナログチャネル 
        public Int32 nNumOfGet_DigitalCh;                       // 獲得デジタルチャネル 
        public Int32 nNumOfDisp_AnalogCh;	                    // 表示アナログチャネル 
        public Int32 nNumOfDisp_DigitalCh;                      // 表示デジタルチャネル 
    }
    #endregion

    #region 遡及トレース情報
    /// <summary>
    /// 遡及トレース情報のバンク構成内の個々のアイテム情報
    /// </summary>
    public class TRACE_BACK_BANK_ITEM
    {
        public String name;		            /* 項目名 */
	    public Byte funcKind;		        /* ファンクション種別 */
        public Byte funcNo;	                /* ファンクション番号(下位はバンク内のオフセット値、上位はファンクション番号) */
        public UInt16 dataFormatNo;	        /* データフォーマット番号 */
        public Byte bank;			        /* バンク位置 */
        public UInt16 maskVal;		        /* マスク値 */
    }

    /// <summary>
    /// 遡及トレースバンク構成情報
    /// 各ファンクションコードのアイテム数などは可変長のため記入していない。
    /// </summary>
    public class TRACE_BACK_BANK_INFO
    {
        public Byte funcKind_BankNo;        /* ファンクションのバンクや位置を示す情報を保存するファンクションコード */
        public Byte funcNo_BankNo;          /* 上記ファンクションコードのバンク番号 */

        //各ファンクションコードの定義数は可変長のため記入していない。
        public TRACE_BACK_BANK_ITEM[] items;

    }
    #endregion

    #region 機種情報
    /// <summary>機種情報
    public class KISYUINF
    {
        public Byte byIndex;                /*1*/        /* 機種コンボ番いインデックス */
        public Byte byKisyuCode;            /*1*/        /* 機種コード */
        public Byte byGenerationCode;       /*1*/        /* 世代コード */
        /// <summary>
        /// These flags are Int32 but InvInfo reads them with byte.Parse, so only values 0 to 255
        /// are accepted.
        /// </summary>
        public Int32 bFuncCodeEnable;       /*4*/        /* ファンクションコード対応可否   */
        public Int32 bRealTraceEnable;      /*4*/        /* リアルトレース可否 */
        public Int32 bHistTraceEnable;      /*4*/        /* 波形トレース可否 */
        public Int32 bTraceBackEnable;      /*4*/        /* 遡及トレース可否 */
        public  string szFileName;          /*16*/       /* 波形データファイル名 */

        public ANALOGUEINF pstAnalogInf;    //!< アナログ入力設定情報
        public DIGITALINF pstDigitalInf;    //!< デジタル入力設定情報
        public REALTIMEINF pstRealtimeInf;

        /// <summary>
        /// InvInfo never sets this field, so it keeps its default of null.
        /// </summary>
        public TRACE_BACK_BANK_INFO pstTraceBackBankInfo;   //遡及トレース波形データの遡及バンク情報
    }
    #endregion

    public class InvInfo : IDisposable
    {
        #region 定数
        public const string LoaderIni = @"XLoader.ini";
        public const string Section = "KISYUINF";
        public const string KeyHead = "KisyuInf";
        #endregion

        public KISYUINF m_kisyuInfo;
        /// <summary>
        /// Being private, it makes outside callers supply a model index.
        /// </summary>
        private InvInfo()
        {

        }


        /// <summary>コンストラクタ 単一機種用
        /// </summary>
        public unsafe InvInfo(int* index)
        {
            string buf = null;
            string iniFileSection = null;
            string iniFileLongPathName = null;
            m_kisyuInfo = new KISYUINF();
            int tempIndex = (int)(*index);
            iniFileSection = KeyHead + tempIndex.ToString() + "_";
            // The byte cast drops higher bits, so in the default unchecked context an index above
            // 255 stores a different number here than the one used for the key prefix.
            m_kisyuInfo.byIndex = (byte)(*index);
            iniFileLongPathName = Utility.GetApplicationDirectoryPath();
            iniFileLongPathName = iniFileLongPathName + "\\" + LoaderIni;
            // Parse exceptions are not caught, so a missing or non-numeric value stops
            // construction with only the earlier fields filled.
            m_kisyuInfo.byKisyuCode = byte.Parse(Utility.ReadStringFromIniFile(iniFileLongPathName, Section, iniFileSection + "KisyuCode"));
            m_kisyuInfo.byGenerationCode = byte.Parse(Utility.ReadStringFromIniFile(iniFileLongPathName, Section, iniFileSection + "GenerationCode"));
            m_kisyuInfo.bFuncCodeEnable = byte.Parse(Utility.ReadStringFromIniFile(iniFileLongPathName, Section, iniFileSection + "FuncCodeEnable"));
            m_kisyuInfo.bRealTraceEnable = byte.Parse(Utility.ReadStringFromIniFile(iniFileLongPathName, Section, iniFileSection + "RealEnable"));
            m_kisyuInfo.bHistTraceEnable = byte.Parse(Utility.ReadStringFromIniFile(iniFileLongPathName, Section, iniFileSection + "HistEnable"));
            m_kisyuInfo.bTraceBackEnable = byte.Parse(Utility.ReadStringFromIniFile(iniFileLongPathName, Section, iniFileSection + "TraceBackEnable"));
            m_kisyuInfo.szFileName = Utility.ReadStringFromIniFile(iniFileLongPathName, Section, iniFileSection + "FileName");
            // Only the values read from the INI keys are set; callers must fill these nested
            // structures before use.
            m_kisyuInfo.pstAnalogInf = null;
            m_kisyuInfo.pstDigitalInf = null;
            m_kisyuInfo.pstRealtimeInf = null;
        }
        void ReleaseResources()
        {
        }

        #region IDisposable メンバ
        protected virtual void Dispose(bool dispose)
        {
            // Cleanup runs only on the explicit Dispose path, where the argument is true.
            if (dispose)
            {
                ReleaseResources();
            }
        }

        public void Dispose()
        {
            //マネージ・リソースを解放する。
            Dispose(true);
            // Comes after the managed cleanup so the object is marked as already cleaned up.
            GC.SuppressFinalize(this);
        }
        #endregion
    }
