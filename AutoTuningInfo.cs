/*
 * Loads a model-specific auto-tuning INI file into captions, label lists and per-motor item lists,
 * serves them to the screen, and writes to the connected device through PrdAdaptor and Module1.
 * InitData must run first and succeed, because it sets path and calls Read, and Read is the only
 * place the lists and motorList are created; the list getters, Start and ConvertPresentToString
 * depend on that. Read takes every key through ReadKeyString, ReadKeyWORD or ReadKeyItem, which
 * fall back to defaults when a key is missing or unparsable. Model, Capacity, Region and
 * MaxFrequency are write-only inputs that ToDataFormatString uses to choose and parameterise a
 * formatter.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using Microsoft.VisualBasic;

/// <summary>
/// Holds only managed state. Dispose clears the select and motor-name lists and drops path and
/// presentData, after which GetTuningSelectList and GetTuningMotorNameList throw until InitData
/// loads a file again.
/// </summary>
public class AutoTuningInfo : IDisposable
{
	#region アダプタ I/F
	/// <summary>
    /// UTILITYの全設定のセーブを行います					  <br />
    /// パラメータのRAMからNVMへの書込要求を行います	      <br />
    /// </summary>
    /// <param name="kyoku">局番</param>
    /// <returns>処理結果</returns>
    public int SendAllSave(short kyoku)
    {
        // Passes the station number straight to Module1.sendAllSave and returns its result
        // unchanged; it needs no INI data, so it can be called before InitData.
        return (Module1.sendAllSave(kyoku));
    }


    /// <summary>
    /// 機種の自動調整ファイル (AutoTuning_機種.ini、日本向け以外は AutoTuning_機種_E.ini) を読込みます
    /// </summary>
    /// <param name="kisyu">機種</param>
    /// <param name="switchTarget">ファイルの切替先 (0:日本, それ以外:海外)</param>
    /// <returns>0 = 正常, -1 = ファイルなし</returns>
    public int InitData(int kisyu, int switchTarget)
    {
        // The model code is stored before the file check, so it keeps the new value even when the
        // call returns -1.
        this.nKisyuCode = kisyu;
        // For example, kisyu 12 with switchTarget 0 gives AutoTuning_12.ini, and any non-zero
        // switchTarget gives AutoTuning_12_E.ini, both in the application directory.
        this.path = System.IO.Path.Combine(Utility.GetApplicationDirectoryPath(),
            "AutoTuning_" + kisyu.ToString() + (switchTarget == 0 ? "" : "_E") + ".ini");
        if (!System.IO.File.Exists(this.path))
        {
            // Clearing path makes the Read helpers return defaults; lists from an earlier
            // successful load are left as they were.
            this.path = null;
            return -1;
        }
        // Read always returns 0, so a found file yields 0 even when keys inside it are missing.
        return this.Read();
    }

    /// <summary>
    /// 自動調整を開始します (現指令値の機能コードに調整モードを書込みます)
    /// </summary>
    /// <param name="kyoku">局番</param>
    /// <param name="mode">調整モード (1 から)</param>
    /// <param name="meterRev">総回転数 (求めない)</param>
    /// <param name="tunTime">総調整時間 (求めない)</param>
    /// <returns>0 = 正常, 0 以外 = 通信できない</returns>
    public unsafe int Start(short kyoku, ushort mode, ushort* meterRev, ushort* tunTime)
    {
        try
        {
            // The target function code comes from Present_Code in the INI, so InitData must have
            // loaded a file; if presentData is null, the dereference throws inside this try and
            // the call returns 1 like any write failure.
            PrdAdaptor.WriteFuncCode(kyoku, this.presentData.FunctionCode, mode);
        }
        catch (Exception)
        {
            // An exception of any type from the write is reported only as 1, and the exception
            // itself is discarded.
            return 1;
        }
        return 0;
    }
	#endregion
	#region 表示，文字列I/F
	/// <summary>
    /// アラーム値を文字列に変換します   <br />
    /// アラーム値を文字列に変換します             <br />
    /// </summary>
    /// <param name="value">アラーム値</param>
    /// <return>変換された文字列</return> 
	public string ConvertAlarmValue(ushort value)
    {
        string result = null;

        // Only the low byte selects the text, so 0x0105 and 0x0005 both give EF.
        byte key = (byte)(value & 0xFF);
        switch (key)
        {
            case 0:
                // Key 0 gives the placeholder ---, which is not an alarm name.
                result = "---";
                break;
            case 1:
                result = "IPE";
                break;
            case 2:
                result = "dbH";
                break;
            case 3:
                result = "dCF";
                break;
            case 4:
                result = "dＯ";
                break;
            case 5:
                result = "EF";
                break;
            case 6:
                result = "Er1";
                break;
            case 7:
                result = "Er2";
                break;
            case 8:
                result = "Er3";
                break;
            case 9:
                result = "Er4";
                break;
            case 10:
                result = "Er5";
                break;
            case 11:
                result = "Er6";
                break;
            case 12:
                result = "Er7";
                break;
            case 13:
                result = "Er8";
                break;
            case 14:
                result = "Er9";
                break;
            case 15:
                result = "ErA";
                break;
            case 16:
                result = "Erb";
                break;
            case 17:
                result = "Lin";
                break;
            case 18:
                result = "LU";
                break;
            case 19:
                result = "nrb";
                break;
            case 20:
                result = "OC";
                break;
            case 21:
                result = "OH1";
                break;
            case 22:
                result = "OH2";
                break;
            case 23:
                result = "OH3";
                break;
            case 24:
                result = "OH4";
                break;
            case 25:
                result = "OL1";
                break;
            case 26:
                result = "OL2";
                break;
            case 27:
                result = "OL3";
                break;
            case 28:
                result = "OLU";
                break;
            case 29:
                result = "OS";
                break;
            case 30:
                result = "OU";
                break;
            case 31:
                result = "PbF";
                break;
            case 32:
                result = "PG";
                break;
            case 33:
                result = "Ar1";
                break;
            case 34:
                result = "Ar2";
                break;
            case 35:
                result = "Ar3";
                break;
            case 36:
                result = "Ar4";
                break;
            case 37:
                result = "Ar5";
                break;
            case 38:
                result = "Ar6";
                break;
            case 39:
                result = "Ar7";
                break;
            case 40:
                result = "Ar8";
                break;
            case 41:
                result = "Ar9";
                break;
            case 42:
                result = "ArA";
                break;
            case 43:
                result = "Arb";
                break;
            case 44:
                result = "ArC";
                break;
            case 45:
                result = "Ard";
                break;
            case 46:
                result = "ArE";
                break;
            case 47:
                result = "ArF";
                break;
            case 48:
                result = "dbA";
                break;
            case 49:
                result = "ECF";
                break;
            case 50:
                result = "ErH";
                break;
            case 51:
                result = "Err";
                break;
            case 52:
                result = "LOC";
                break;
            case 53:
                result = "dFA";
                break;
            case 54:
                result = "Et1";
                break;
            case 55:
                result = "ET2";
                break;
            case 56:
                result = "EC";
                break;
            case 57:
                result = "AF";
                break;
            case 58:
                result = "dL1";
                break;
            case 59:
                result = "dL2";
                break;
            case 60:
                result = "dL3";
                break;
            case 61:
                result = "OPL";
                break;
            case 62:
                result = "SiF";
                break;
            case 63:
                result = "Srf";
                break;
        }

        // Keys above 63 match no case and return null rather than an empty string, so callers that
        // display the result should handle null.
        return result;
    }

    /// <summary>
    /// 自動調整項目のリストを取得します   <br />
    /// 自動調整項目のリストを取得します             <br />
    /// </summary>
    /// <return>文字列配列</return> 
    public string[] GetTuningSelectList()
    {
        string[] list = null;

        // Returns a new array copy; it throws NullReferenceException if no file has been read,
        // because the list is created only in Read.
        list = tuningSelectList.ToArray();

        return list;
    }

    /// <summary>
    /// 自動調整モータのリストを取得します   <br />
    /// 自動調整モータのリストを取得します             <br />
    /// </summary>
    /// <return>文字列配列</return> 
    public string[] GetTuningMotorNameList()
    {
        string[] list = null;
      
        // Entries follow the INI keys Tuning_MotorName0, Tuning_MotorName1 and so on, and their
        // positions match the motor indexes taken by GetMotorTuningItem and GetMotorTuningResult.
        list = tuningMotorNameList.ToArray();

        return list;
    }

    /// <summary>
    /// 自動調整機能コードのリストを取得します   <br />
    /// 自動調整機能コードのリストを取得します             <br />
    /// </summary>
    public AutoTuningSettingItem[] GetMotorTuningItem(int index)
    {
        // The index is zero-based, so index 0 returns the items loaded from section
        // AutoTun_Motor1; an index at or beyond the motor count throws
        // ArgumentOutOfRangeException. The array is a copy, but its items are the same objects
        // held in motorList.
        return this.motorList[index].TuningItem.ToArray();
    }

    /// <summary>
    /// 自動調整機能コードのリストを取得します   <br />
    /// 自動調整機能コードのリストを取得します             <br />
    /// </summary>
    public AutoTuningSettingItem[] GetMotorTuningResult(int index)
    {
        // Uses the same indexing as GetMotorTuningItem but returns the Tuning_Name, Tuning_Code
        // and Tuning_Format entries, whose count can differ per motor section.
        return this.motorList[index].TuningResult.ToArray();
    }

    /// <summary>
    /// データフォーマット付きの文字列に変換します       <br />
    /// 引数に渡された Format で読んだ value をデータ表示コードの
    /// Format で読んだ文字列に変換して返します。		     <br />
    /// </summary>
    /// <param name="value">対象値</param>
    /// <param name="format">データフォーマット</param>
    /// <return>文字列</return>
    public string ToDataFormatString(ushort value, ushort format)
    {
        string result;

        // The formatter is chosen from the value set through the Model property, which stays 0
        // from the constructor until it is set.
        if (PrdAdaptor.IsVG_Model(model))
        {
            // This branch passes motorMax and ignores region, capacity and maxFrequency.
            result = PrdAdaptor.ToVGDataFormatString(value, format, this.motorMax);
        }
        else
        {
            // The other branch needs region, capacity and maxFrequency, so those setters should be
            // called before formatting.
            result = PrdAdaptor.ToMegaDataFormatString(value, format,
                this.region, this.capacity, this.maxFrequency);
        }

        return result;
    }

    /// <summary>
    /// 現指令値を文字列に変換します       <br />
    /// </summary>
    /// <param name="value">対象値</param>
    /// <return>文字列</return>
    public string ConvertPresentToString(ushort value)
    {
        // Out-of-range values give an empty string instead of throwing; for example, with three
        // names loaded, 2 returns the third name and 3 returns an empty string.
        if (this.presentNameList.Count <= value || this.presentNameList.Count == 0)
            return "";
        else
            return this.presentNameList[value];
    }
	#endregion
	#region REGION 設定

	#region メンバ変数
	/// <summary>
    /// 機種コード
    /// </summary>
    private int nKisyuCode;
    /// <summary>
    /// 読込むセクションを含むパス名を文字列で保持するメンバ変数です。
    /// </summary>
    private string path;
    /// <summary>
    /// 自動調整モード表示に用いる文字列を格納するメンバ変数です
    /// </summary>
    private string tuningModeCaption;
    /// <summary>
    /// 自動調整種類の最大数を保持するメンバ変数です
    /// </summary>
    private ushort tuningSelectMAX;
    /// <summary>
    /// 自動調整種類リストを格納するメンバ変数です
    /// </summary>
    private List<string> tuningSelectList;
    /// <summary>
    /// 自動調整モータ数を格納するメンバ変数です
    /// </summary>
    private ushort tuningMotorNum;
    /// <summary>
    /// 自動調整機能コードのモータのListのリストを格納するメンバ変数です
    /// </summary>
    private List<string> tuningMotorNameList;
    /// <summary>
    /// 自動調整設定ボタン表示に用いる文字列を格納するメンバ変数です。
    /// </summary>
    private string tuningParamCaption;
    /// <summary>
    /// 自動調整項目数を保持します
    /// </summary>
    private ushort tuningItemNumOfItem;
    /// <summary>
    /// 現指令値表示を行う際の現指令値機能と，データ表示フォーマットに
    /// 関するデータを格納するメンバ変数です
    /// </summary>
    private AutoTuningSettingItem presentData;
    /// <summary>
    /// 現指令値に対応する文字列の個数を格納するメンバ変数です。
    /// </summary>
    private ushort presentNumOfItem;
    /// <summary>
    /// 現指令値に対応する文字列を格納するメンバ変数です。
    /// </summary>
    private List<string> presentNameList;
    /// <summary>
    /// 速度検出データ表示を行う際の速度検出データ機能と，データ表示フォーマットに
    /// 関するデータを格納するメンバ変数です。
    /// </summary>
    private AutoTuningSettingItem speedDetectData;
    /// <summary>
    /// 自動調整モータの受け口のリスト
    /// </summary>
    private List<AutoTuningMotorManager> motorList;
    /// <summary>
    /// Overwritten for every motor section in Read, so after loading it holds the result count of
    /// the last motor only; each motor's own count is the length of its TuningResult list.
    /// </summary>
    private ushort tuningNumOfItem;
    /// <summary>
    /// Machine parameters for ToDataFormatString, written by the Model, Capacity, Region and
    /// MaxFrequency setters; all start at 0.
    /// </summary>
    private ushort model;
    private ushort capacity; 
    private ushort region; 
    private ushort maxFrequency;
    private ushort motorMax;

    #endregion // end of メンバ変数

    #region INIファイルのデータ定義文字列
    /// <summary>
    /// Every non-indexed key, including the counts and the present and speed-detect entries, is
    /// read from this one section.
    /// </summary>
    private const string AUTO_SECTION = "AutoTun";
    private const string TUNING_MODE_CAPTION_KEY = "TuningModeCaption";
    private const string TUNING_SELECT_MAX_KEY = "Tuning_Select_MAX";
    /// <summary>
    /// The index is appended directly and starts at 0, so a Tuning_Select_MAX of 3 reads
    /// Tuning_Select0 to Tuning_Select2.
    /// </summary>
    private const string TUNING_SELECT_KEY = "Tuning_Select";

    private const string TUNING_MOTOR_NUM_KEY = "Tuning_MotorNum";
    /// <summary>
    /// Read as Tuning_MotorName0 upward, one key per motor counted by Tuning_MotorNum.
    /// </summary>
    private const string TUNING_MOTOR_NAME_KEY = "Tuning_MotorName";

    private const string TUNING_PARAM_CAPTION_KEY = "TuningParamCaption";
    /// <summary>
    /// One item count from the main section is applied to every motor section.
    /// </summary>
    private const string TUNINGITEM_NUMOFITEM_KEY = "TuningItem_NumOfItem";
    private const string PRESENT_CODE_KEY = "Present_Code";
    private const string PRESENT_FORMAT_KEY = "Present_Format";
    
    private const string PRESENT_NUMOFITEM_KEY = "Present_NumOfItem";
    /// <summary>
    /// Read as Present_Name0 upward; a name's list position is the value that
    /// ConvertPresentToString converts.
    /// </summary>
    private const string PRESENT_NAME_KEY = "Present_Name";
	private const string SPEEDDETECT_NAME_KEY = "SpeedDetect_Name";
	private const string SPEEDDETECT_CODE_KEY = "SpeedDetect_Code";
	private const string SPEEDDETECT_FORMAT_KEY = "SpeedDetect_Format";

    // インデックス付きのセクション
    private const string AUTO_TUN_MOTOR_SECTION = "AutoTun_Motor{0}";

    // インデックス付きのキー
    private const string TUNINGITEM_NAME_KEY = "TuningItem{0}_Name";
    /// <summary>
    /// Per-motor item keys are numbered from 1, so with i = 0 Read asks for TuningItem1_Name,
    /// TuningItem1_Code and TuningItem1_Format.
    /// </summary>
    private const string TUNINGITEM_CODE_KEY = "TuningItem{0}_Code";
    private const string TUNINGITEM_FORMAT_KEY = "TuningItem{0}_Format";

    /// <summary>
    /// Unlike the item count, this result count is read separately from each motor section.
    /// </summary>
    private const string TUNING_NUMOFITEM_KEY = "Tuning_NumOfItem";
    /// <summary>
    /// Result keys are numbered from 0, so the first result is Tuning_Name0, Tuning_Code0 and
    /// Tuning_Format0.
    /// </summary>
    private const string TUNING_NAME_KEY = "Tuning_Name{0}";
    private const string TUNING_CODE_KEY = "Tuning_Code{0}";
    private const string TUNING_FORMAT_KEY = "Tuning_Format{0}";

    #endregion // end of INIファイルのデータ定義文字列

    #region コンストラクタ，デストラクタ
    /// <summary>
    /// AutoTuning のコンストラクタです
    /// </summary>
    public AutoTuningInfo()			
	{
        // Only counters and machine parameters are zeroed; path and every list stay null until
        // InitData reads a file.
        this.nKisyuCode = 0;

        this.tuningSelectMAX = 0;
        this.tuningMotorNum = 0;

        this.presentNumOfItem = 0;

        this.model = 0;
        this.capacity = 0;
        this.region = 0;
        this.maxFrequency = 0;
        this.motorMax = 0;
	}
	/// <summary>
	/// メンバー変数の解放を行います。
	/// </summary>
	private void ReleaseMembers()			
	{
        // Each step checks for null first, so calling this twice, or before any load, does not
        // throw.
        if (this.path != null)
        {
            this.path = null;
        }
        if (this.tuningSelectList != null)
        {
            this.tuningSelectList.Clear();
            this.tuningSelectList = null;
        }

        if (this.tuningMotorNameList != null)
        {
            this.tuningMotorNameList.Clear();
            this.tuningMotorNameList = null;
        }

        if (this.presentData != null)
        {
            this.presentData = null;
        }
	} // end of ReleaseMembers

    protected virtual void Dispose(bool mIsDisposing)
    {
        // Called with false, this does nothing; the members released here are all managed.
        if (!mIsDisposing)
        {
            return;
        }
        this.ReleaseMembers();
    }

    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
    }

	#endregion // end of コンストラクタ，デストラクタ

    #region プライベートメソッド

    /// <summary>
    /// INIファイルを読込む試行を行います。		<br />
    /// 読込まれた機種のデータがセットされます。	<br />
    /// </summary>
    /// <returns>
    /// 0 = 正常終了
    /// </returns>
    private int Read()		
	{
        string section = null;
        string nameKey = null;
        string codeKey = null;
        string formatKey = null;
        AutoTuningSettingItem tuningItem = null;
        string tuningNameKey = null;
        string tuningCodeKey = null;
        string tuningFormatKey = null;
        AutoTuningSettingItem tuningData = null;

        // Keys are read in a fixed order, first from the AutoTun section and then from one
        // AutoTun_Motor section per motor. The counts read here size the loops that follow, and a
        // missing count leaves its loop empty.
        this.tuningModeCaption = this.ReadKeyString(AUTO_SECTION, TUNING_MODE_CAPTION_KEY);
        // 選択リストのデータを取得
        this.tuningSelectMAX = this.ReadKeyWORD(AUTO_SECTION, TUNING_SELECT_MAX_KEY, 0);
        // The constructor argument is only a capacity; the list ends with exactly tuningSelectMAX
        // entries, one per key, even if some keys read as blank.
        this.tuningSelectList = new List<string>((int)this.tuningSelectMAX);
        for (int i = 0; i < this.tuningSelectMAX; ++i)
        {
            this.tuningSelectList.Add(
                this.ReadKeyString(AUTO_SECTION, TUNING_SELECT_KEY + i.ToString()));
        }
        // モータ数を取得
        this.tuningMotorNum = this.ReadKeyWORD(AUTO_SECTION, TUNING_MOTOR_NUM_KEY, 0);
        // モータ名リストを作成
        this.tuningMotorNameList = new List<string>((int)this.tuningMotorNum);
        for (int i = 0; i < this.tuningMotorNum; ++i)
        {
            this.tuningMotorNameList.Add(
                this.ReadKeyString(AUTO_SECTION, TUNING_MOTOR_NAME_KEY + i.ToString()));
        }
        this.tuningParamCaption = this.ReadKeyString(AUTO_SECTION, TUNING_PARAM_CAPTION_KEY);
        // Kept in a local because it is reused unchanged for every motor section below.
        ushort itemNum = this.ReadKeyWORD(AUTO_SECTION, TUNINGITEM_NUMOFITEM_KEY, 0);
        // The present-command item is read with a null name key. Its FunctionCode is what Start
        // writes the mode into, and its DataFormat defaults to 1.
        this.presentData = this.ReadKeyItem(AUTO_SECTION, null, PRESENT_CODE_KEY, PRESENT_FORMAT_KEY);
        this.presentNumOfItem = this.ReadKeyWORD(AUTO_SECTION, PRESENT_NUMOFITEM_KEY, 0);
        this.presentNameList = new List<string>((int)this.presentNumOfItem);
        for (int i = 0; i < this.presentNumOfItem; ++i)
        {
            this.presentNameList.Add(
                    this.ReadKeyString(AUTO_SECTION, PRESENT_NAME_KEY + i.ToString()));
        }
        // Unlike presentData, the speed-detect item also reads a name, from SpeedDetect_Name.
        this.speedDetectData = this.ReadKeyItem(AUTO_SECTION, SPEEDDETECT_NAME_KEY, SPEEDDETECT_CODE_KEY, SPEEDDETECT_FORMAT_KEY);

        // モーター列を読み込み
        this.motorList = new List<AutoTuningMotorManager>((int)this.tuningMotorNum);
        AutoTuningMotorManager autoMan = null;
        // Each manager is added to motorList before it is filled, so position m in motorList
        // matches the loop index.
        for (int m = 0; m < this.tuningMotorNum; ++m)
        {
            autoMan = new AutoTuningMotorManager();
            this.motorList.Add(autoMan);
            // Sections are numbered from 1, so m = 0 reads AutoTun_Motor1.
            section = string.Format(AUTO_TUN_MOTOR_SECTION, (m + 1).ToString());
            for (int i = 0; i < itemNum; ++i)
            {
                nameKey = string.Format(TUNINGITEM_NAME_KEY, (i + 1).ToString());
                codeKey = string.Format(TUNINGITEM_CODE_KEY, (i + 1).ToString());
                formatKey = string.Format(TUNINGITEM_FORMAT_KEY, (i + 1).ToString());
                // ReadKeyItem never returns null, so every slot up to itemNum holds an item even
                // when its keys are absent.
                tuningItem = this.ReadKeyItem(section, nameKey, codeKey, formatKey);
                autoMan.TuningItem.Add(tuningItem);
            }
            this.tuningNumOfItem = this.ReadKeyWORD(section, TUNING_NUMOFITEM_KEY, 0);
            for (int i = 0; i < this.tuningNumOfItem; ++i)
            {
                tuningNameKey = string.Format(TUNING_NAME_KEY, i.ToString());
                tuningCodeKey = string.Format(TUNING_CODE_KEY, i.ToString());
                tuningFormatKey = string.Format(TUNING_FORMAT_KEY, i.ToString());
                tuningData =
                            this.ReadKeyItem(section, tuningNameKey, tuningCodeKey, tuningFormatKey);
                autoMan.TuningResult.Add(tuningData);
            }
        }
        // Missing or malformed keys never make Read fail; they only give blank strings, zero
        // counts or the DataFormat default.
        return (0);
	}

    /// <summary>
    /// 文字列を読込む初期化ファイルの指定名を返す。
    /// </summary>
    /// <param name="section">初期化ファイル-セクション指定名</param>
    /// <param name="key">キー名</param>
    /// <returns>初期化ファイルのKEYからデータを読んだ文字列</returns>
    private string ReadKeyString(string section, string key)
    {
        String result;
        String readString = null;

        // An empty path means no file was found, and every string key then reads as an empty
        // string without touching the disk.
        if (string.IsNullOrEmpty(this.path))
        {
            result = "";
        }
        else
        {
            // Whatever Utility.ReadStringFromIniFile returns is passed through unchanged.
            readString = Utility.ReadStringFromIniFile(this.path, section, key);
            result = readString;
        }
        return result;
    }

    /// <summary>
    /// WORD を読込む初期化ファイルの指定名を返す。
    /// </summary>
    /// <param name="section">初期化ファイル-セクション指定名</param>
    /// <param name="key">キー名</param>
    /// <param name="init">読込めなかった場合の値</param>
    /// <returns>初期化ファイルのKEYからデータを読んだ値</returns>
    private ushort ReadKeyWORD(string section, string key, ushort init)
    {
        bool OK = true;
        ushort number;
        string strBuf = null;

        // With no file, the caller's default is returned: 0 for counts and 1 for data formats.
        if (string.IsNullOrEmpty(this.path))
        {
            return init;
        }
        else
        {
            strBuf = Utility.ReadStringFromIniFile(this.path, section, key);
            number = 0;
            ushort result = 0;
            // Only whole numbers from 0 to 65535 are accepted; for example, 12 gives 12, while -1,
            // 70000 or an empty string give init.
            if (UInt16.TryParse(strBuf, out result) == OK)
            {
                number = UInt16.Parse(strBuf);
            }
            else
            {
                number = init;
            }
            return number;
        }
    }

    private AutoTuningSettingItem ReadKeyItem(string section, string name, string code, string format)
    {
        AutoTuningSettingItem result = null;

        // The item is created before the path check, so callers always get a non-null object, with
        // default properties when no file is loaded.
        result = new AutoTuningSettingItem();

        if (string.IsNullOrEmpty(this.path))
        {
            return result;
        }
        else
        {
            result.FunctionName = this.ReadKeyString(section, name);
            result.FunctionCode = this.ReadKeyString(section, code);
            // The data format falls back to 1, not 0, when the key is missing or unparsable.
            result.DataFormat = this.ReadKeyWORD(section, format, 1);

            return result;
        }
    }

    #endregion // end of プライベートメソッド

    #region 設定アクセスI/F

    /// <summary>
    /// 自動調整モードを示す文字列を取得    <br />
    /// 自動調整モードを示す文字列を取得    <br />
    /// </summary>
    public string TuningModeCaption
    {
        // Returns null until InitData loads a file.
        get { return this.tuningModeCaption; }
    }
    /// <summary>
    /// 自動調整パラメータ設定を示す文字列を取得    <br />
    /// 自動調整パラメータ設定を示す文字列を取得    <br />
    /// </summary>
    public string TuningParamCaption
    {
        get { return this.tuningParamCaption; }
    }
    /// <summary>
    /// 速度検出データのセットを取得    <br />
    /// 速度検出データのセットを取得    <br />
    /// </summary>
    public AutoTuningSettingItem SpeedDetectData
    {
        // Null before a successful load; afterwards it is always a non-null item, because
        // ReadKeyItem never returns null.
        get { return this.speedDetectData; }
    }
    /// <summary>
    /// 現指令値のセットを取得    <br />
    /// 現指令値のセットを取得    <br />
    /// </summary>
    public AutoTuningSettingItem PresentData
    {
        // Non-null after a successful load and set back to null by Dispose.
        get { return this.presentData; }
    }
    /// <summary>
    /// MODEL を設定                        <br />
    /// </summary>
    public ushort Model
    {
        // Write-only; the value is read only by ToDataFormatString to choose between its two
        // formatters.
        set { this.model = value; }
    }
    /// <summary>
    /// Capacity を設定                        <br />
    /// </summary>
    public ushort Capacity
    {
        // Capacity, Region and MaxFrequency are write-only and reach only
        // PrdAdaptor.ToMegaDataFormatString, the branch taken when PrdAdaptor.IsVG_Model returns
        // false.
        set { this.capacity = value; }
    }
    /// <summary>
    /// Region を設定                        <br />
    /// </summary>
    public ushort Region
    {
        set { this.region = value; }
    }
    /// <summary>
    /// MaxFrequency を設定                        <br />
    /// </summary>
    public ushort MaxFrequency
    {
        set { this.maxFrequency = value; }
    }

    #endregion
    #endregion
}
