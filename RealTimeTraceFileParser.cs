/*
 * Reads and writes inverter trace files for three trace modes (RTM, HIM, TBM), moving data between
 * comma-separated text and the shared wave-info, trace-data and digital buffer objects passed to
 * the constructor. Read and Write choose the format from the last four characters of the path and
 * set the Identifier field from the mode. They then dispatch to the CSV routines here or to
 * ReadRTX/WriteRTX. Each file is split into sections headed by a "<#Name>" tag line: readers find
 * each tag with SearchTag and parse lines at fixed offsets after it, and writers emit tag, header
 * and value lines in the order those offsets expect. Text is read and written as Shift_JIS.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Windows.Forms;

public partial class RealTimeTraceFileParser
{
    #region constant
#region error message
    /// <summary>
    /// Message carried by the ArgumentExceptions that Read, ReadCSV and ReadTraceLines raise for a
    /// bad path, extension, empty file or too few data lines; the section parsers throw bare
    /// ArgumentExceptions with no message.
    /// </summary>
    private const string ReadErrorMsg = "Failed to load the trace file.";
    /// <summary>
    /// Message for the ArgumentException Write raises when the path is shorter than four characters
    /// or its extension matches none of the four below.
    /// </summary>
    private const string SaveErrorMsg = "Failed to save the trace file.";
    #endregion

    #region extention
    /// <summary>
    /// Compared against the upper-cased last four characters of a path, so ".csv" or ".Rt1" match
    /// as well; each value is ExtentionLength characters long.
    /// </summary>
    public const string ExtentionCSV = ".CSV";
    public const string ExtentionRTX = ".RT1";
    public const string ExtentionHTX = ".HT1";
    public const string ExtentionTBX = ".TB1";
    #endregion

    #region Identifier
    /// <summary>
    /// First-line markers. IsCorrect compares the first comma cell of a CSV to whichever one the
    /// mode selected, and EqualTraceFile tests whether the first line starts with one.
    /// </summary>
    private const string IdentifierRTX = "[REALTIMETRACE]";
    private const string IdentifierHIX = "[HISTRICALTRACE]";
    /// <summary>
    /// The two traceback spellings differ only in case; the ordinal and == comparisons used here
    /// treat them as distinct, which is what lets GetTraceBackFileRevision tell Rev1 from Rev2.
    /// </summary>
    private const string IdentifierTBX_Rev1 = "[TRACEBACK]";
    private const string IdentifierTBX_Rev2 = "[Traceback]";
    #endregion

    #region bank count
    /// <summary>
    /// Bank data counts per file kind; IsBreakBankDataAccess reports any index at or past the
    /// count. The Rev2 value, 12, also sizes the placeholder arrays that Read and ReadCSV start
    /// with.
    /// </summary>
    private const int BankCount_RTX_HIX = 11;
    private const int BankCount_TBX_Rev1 = 11;
    private const int BankCount_TBX_Rev2 = 12;
    #endregion

    #region file warding tag
    /// <summary>
    /// Section names. ToTag wraps each one as "&lt;#Name&gt;" when writing, and SearchTag looks for
    /// that form when reading. Because the pattern includes the closing "&gt;", "&lt;#WaveDisp&gt;"
    /// never matches the "&lt;#WaveDispChannel&gt;" or "&lt;#WaveDispData&gt;" lines.
    /// </summary>
    private const string BaseInfomationTag = "BaseInfo";
    private const string ChannelInfomationTag = "ChannelInfo";
    private const string BankInfomationTag = "BankInfo";
    private const string ChannelInfomationAnalogTag = "ChannelInfoAnalog";
    private const string ChannelInfomationDigitalTag = "ChannelInfoDigital";
    private const string WaveDispInfomationTag = "WaveDisp";
    private const string WaveDispInfomationChannelTag = "WaveDispChannel";
    private const string WaveDispInfomationDataTag = "WaveDispData";
    #endregion

    #region comment
    #region base info
    /// <summary>
    /// Column-name line that goes under the base-info tag; the E_ variants are the English lines
    /// that EWriteCSV writes. ReadTraceLines skips this line in either language by reading two
    /// lines past the tag.
    /// </summary>
    private const string BaseInfoLineComment = "インバータモデル,サンプリング時間（低速）,サンプリング1,サンプリング時間（高速）,サンプリング2,プリトリガ位置,トリガ検出条件,ファイルへの保存";
    private const string E_BaseInfoLineComment = "Inverter model,Sampling time(Low),Sampling time 1,Sampling time(High) ,Sampling time 2, Pre-trigger points, Detection conditions of Trigger, Auto save";
    #endregion

    #region channel info
    private const string ChannelInfoComment = "アナログチャンネル数,デジタルチャンネル数";
    private const string E_ChannelInfoComment = "Number of Analog Ch, Number of Digital Ch";
    #endregion

    #region bank info
    /// <summary>
    /// Twelve column names, one more than the eleven members of BankInfomation, which ReadBankInfo
    /// treats as a minimum rather than an exact count.
    /// </summary>
    private const string BankInfoComment = "バンクステータス,トリガ発生日,トリガ発生時刻,アラームコード,サンプリング時間（高速）,サンプリング時間（低速）,自局／他局,トリガ前ポイント数(高速),トリガ前ポイント数(低速),トリガ後ポイント数(高速),トリガ後ポイント数(低速),ユーザトリガ検出";
    private const string E_BankInfoComment = "Bank status,Alarm generation day,Alarm generation time,Alarm code,Sampling time(High),Sampling time(Low),Own station/Other station,Pre-trigger points(High),Pre-trigger points(Low),Post-trigger points(High),Post-trigger points(Low),User detection trigger";
    #endregion

    #region analog channel info
    /// <summary>
    /// Eleven names in the same column order as AnalogChannelInfomation, which both the reader and
    /// the analog line builders follow.
    /// </summary>
    private const string AnalogChannelInfomationComment = "チャンネル情報,対象インバータ,信号,信号インデックス,表示設定,フィルタ設定,手動フィルタ時定数,トリガ設定,トリガレベル,トリガエッジ,高速CH";
    private const string E_AnalogChannelInfomationComment = "Channel information,Select Inverter,Signal,Signal index,Visible setting,Filter setting,Time constant,Trigger setting,Trigger level,Trigger Edge,High";
    #endregion

    #region digital channel info
    /// <summary>
    /// Seven names in DigitalChannelInfomation column order.
    /// </summary>
    private const string DigitalChannelInfomationComment = "チャンネル情報,対象インバータ,信号ブロック,ブロック選択,信号選択,表示設定,トリガ設定";
    private const string E_DigitalChannelInfomationComment = "Channel information,Select Inverter,Signal block,Select signal block,Select signal,Visible setting,Trigger setting";
    #endregion

    #region wave info
    /// <summary>
    /// Labels for the two cells written under the wave-display tag.
    /// </summary>
    private const string WaveDispInfomationComment = "データ数,1グリッドの時間";
    private const string E_WaveDispInfomationComment = "Number of data,Timeframe per 1 Div";
    #endregion

    #region wave disp channel
    /// <summary>
    /// Row labels placed in column 0 of the eight rows CreateWaveDispChannel writes;
    /// ReadWaveDispChannel skips that column together with the blank cell after it.
    /// </summary>
    private const string WaveDispChannelComment = "チャンネル";
    private const string WaveDispYBiasComment = "Y軸";
    private const string WaveDispXBiasComment = "X軸";
    private const string WaveDispAmplitudeComment = "振幅";
    private const string WaveDispScaleComment = "スケール";
    private const string WaveDispCursolAComment = "カーソルA";
    private const string WaveDispCursolBComment = "カーソルB";
    private const string WaveDispCursolABComment = "カーソルAB";
    private const string E_WaveDispChannelComment = "Ch";
    private const string E_WaveDispYBiasComment = "Y-axis";
    private const string E_WaveDispXBiasComment = "X-axis";
    private const string E_WaveDispAmplitudeComment = "Amplitude";
    private const string E_WaveDispScaleComment = "Scale";
    private const string E_WaveDispCursolAComment = "Cursor A";
    private const string E_WaveDispCursolBComment = "Cursor B";
    private const string E_WaveDispCursolABComment = "Cursor AB";
    #endregion
    #endregion

    #region templates
    /// <summary>
    /// Length of every extension constant including the dot. Read and Write reject shorter paths
    /// before taking the substring, so Substring never gets a negative start.
    /// </summary>
    private const int ExtentionLength = 4;

    #region base info line
    /// <summary>
    /// Column indexes of the single base-info data line. The member count, eight, is also the exact
    /// number of cells ReadBaseInfo demands, so adding a member changes both the index map and the
    /// accepted width.
    /// </summary>
    private enum BaseInfoLine
    {
        InvModel,               // インバータモデル
        SamplingTime,           // サンプリング時間（低速）
        SamplingIndex,          // サンプリング1
        HighSamplingTime,       // サンプリング時間（高速）
        HighSamplingIndex,      // サンプリング2
        PreTriggerPosition,     // プリトリガ位置
        TriggerCondition,       // トリガ検出条件(トリガ条件)
        SaveFileFlg,            // ファイルへの保存
    }
    #endregion

    #region chanel info
    /// <summary>
    /// Column indexes of the channel-count line; its two members make ReadChannelInfo require
    /// exactly two cells.
    /// </summary>
    private enum NumOfChannel
    {
        Analog,
        Digital
    }

    /// <summary>
    /// Column indexes for each analog channel line: eleven members, matching the eleven cells the
    /// analog line builders write. Number is written as a label but never parsed back.
    /// </summary>
    private enum AnalogChannelInfomation
    {
        Number,             // 「アナログ " & i.ToString
        TargetInverter,     // 対象インバータ
        SignalName,         // 信号名
        SignalIndex,        // 信号インデックス
        Visible,            // 表示設定
        FilterFlg,          // フィルタ設定
        Lpf,                // 手動フィルタ時定数
        TriggerFlg,         // トリガ設定
        TriggerLevel,       // トリガレベル
        TriggerEdge,        // トリガエッジ
        HighSampling,       // 高速CH
    }

    /// <summary>
    /// Column indexes for each digital channel line, seven cells; the reader ignores Number and
    /// stores the SignalBlock cell into szWaveName.
    /// </summary>
    private enum DigitalChannelInfomation
    {
        Number,
        TargetInverter,
        SignalBlock,
        SelectBlock,
        SelectSignal,
        Visible,
        TriggerFlg,
    }
    #endregion

    #region wave disp
    /// <summary>
    /// Two-cell wave-display line: the sample count, then the per-grid time byte.
    /// </summary>
    private enum WaveDisp
    {
        NumOfData,
        TimePerGrid,
    }
    #endregion

    #region wave disp channel
    /// <summary>
    /// Row offsets inside the wave-display-channel block, counted from the Y bias row. DataStart,
    /// 4, is both the number of rows ReadTraceLines copies and the minimum array length
    /// ReadWaveDispChannel accepts.
    /// </summary>
    private enum WaveDataItems
    {
        Y_Bias = 0,
        X_Bias = 1,
        Amplitude = 2,
        Scale = 3,

        DataStart = 4,
    }

    /// <summary>
    /// Row order of the block as CreateWaveDispChannel writes it, with channel names at 0. It runs
    /// one ahead of WaveDataItems because the reader starts two lines after the tag, which is past
    /// the names row.
    /// </summary>
    private enum WaveDispChannel
    {
        Channel = 0,
        Y_Bias = 1,
        X_Bias = 2,
        Amplitude = 3,
        Scale = 4,
    }
    #endregion

    #region Tracefile simple checker elements
    /// <summary>
    /// Cell positions in the bank-info line. The eleven members set the minimum width ReadBankInfo
    /// accepts, and positions 7 to 10 are the before and after trigger point counts that
    /// CreateWaveData adds up in TBM mode.
    /// </summary>
    private enum BankInfomation
    {
        BankStatus = 0,
        Day = 1,
        Time = 2,
        Alarm = 3,
        Sampling1 = 4,
        Sampling2 = 5,
        Target = 6,
        Trigger_High_before = 7,
        Trigger_Low_before = 8,
        Trigger_High_after = 9,
        Trigger_Low_after = 10,
    }
    #endregion

    /// <summary>
    /// Traceback layout revision. Unknown is returned for any identifier other than the two
    /// traceback markers, and GetTraceBackBankDataCount counts it as Rev1.
    /// </summary>
    private enum RevisionTBX
    {
        Unknown,
        Rev1,
        Rev2
    }
    #endregion
    #endregion

    /// <summary>
    /// Shared objects handed in by the constructor. Readers write parsed values into them and
    /// writers read from them, so the caller sees loaded data through its own references.
    /// </summary>
    private RtmWaveInfo rtmWave;
    private WrapTraceData traceData;
    private WrapTraceDigitalDataArea traceDigitalData;
    private WrapTraceDigitalGritchArea traceDigitalGritch;
    /// <summary>
    /// Marker for the current mode, set by Read and Write before any parsing and compared by
    /// IsCorrect. A mode outside the three switch cases leaves the previous value in place.
    /// </summary>
    private string Identifier;

    /// <summary>
    /// Always yields IdentifierTBX_Rev2. Read and Write in TBM mode therefore expect that spelling,
    /// while EqualTraceFile accepts both spellings.
    /// </summary>
    private string IdentifierTBX 
    {
        get 
        {
            string res = IdentifierTBX_Rev2;
            return res;
        }
    }
    private string pathValue;
    /// <summary>
    /// Path of the file being processed; ReadCSV, WriteCSV and EWriteCSV set it first, and
    /// IsCorrect takes its extension from it.
    /// </summary>
    public string Path
    {
        get
        {
            string res = pathValue;
            return res;
        }
        set
        {
            pathValue = value;
        }
    }

    /// <summary>
    /// Stores the four shared objects and clears Path; the private parameterless constructor below
    /// sets nothing, so this is the constructor that yields a working parser.
    /// </summary>
    public RealTimeTraceFileParser(RtmWaveInfo waveInfo, WrapTraceData traceData, WrapTraceDigitalDataArea traceDigitalData, WrapTraceDigitalGritchArea traceDigitalGritch)
    {
        Path = "";
        rtmWave = waveInfo;
        this.traceData = traceData;
        this.traceDigitalData = traceDigitalData;
        this.traceDigitalGritch = traceDigitalGritch;
    }
    private RealTimeTraceFileParser()
    {
    }

    /// <summary>
    /// Loads a trace file into the shared objects and returns its bank-info cells. The mode only
    /// picks the expected marker; the extension picks the parser, so an ".RT1" path is handed to
    /// ReadRTX with TraceMode.RTM whatever mode is passed.
    /// </summary>
    public string[] Read(string path, TraceMode mode)
    {
        string[] res = null;

        string ext = null;

        // Twelve empty strings; each branch below either replaces this array or throws.
        res = new string[BankCount_TBX_Rev2];
        res[0] = "";
        res[1] = "";
        res[2] = "";
        res[3] = "";
        res[4] = "";
        res[5] = "";
        res[6] = "";
        res[7] = "";
        res[8] = "";
        res[9] = "";
        res[10] = "";
        res[11] = "";

        // Checked before Substring so that a path of one to three characters throws
        // ArgumentException with ReadErrorMsg.
        if (path.Length < ExtentionLength)
        {
            throw new System.ArgumentException(ReadErrorMsg);
        }

        // For example "run.rt1" gives ".RT1" and "trace.csv" gives ".CSV".
        ext = path.Substring(path.Length - ExtentionLength, ExtentionLength).ToUpper();

        switch (mode)
        {
            case TraceMode.RTM:
                Identifier = IdentifierRTX;
                break;

            case TraceMode.HIM:
                Identifier = IdentifierHIX;
                break;

            case TraceMode.TBM:
                // IdentifierTBX is the Rev2 spelling, so a TBM CSV must carry that marker in its
                // first cell to pass IsCorrect.
                Identifier = IdentifierTBX;
                break;
        }

        if (ext == ExtentionCSV)
        {
            // The CSV branch returns the cells ReadBankInfo produced, at least eleven of them.
            res = ReadCSV(path);
        }
        else if (ext == ExtentionRTX)
        {
            // ReadRTX is called with offset 0 first, and the first cell of its result decides
            // whether there is a second call: "err" retries with 18, "true" reads again with 19,
            // and any other value keeps the first result. HT1 and TB1 repeat the same pattern with
            // their own modes.
            res = ReadRTX(path, TraceMode.RTM, 0);
            if (res[0] == "err")
            {
                res = ReadRTX(path, TraceMode.RTM, 18);
            }
            else if (res[0] == "true")
            {
                res = ReadRTX(path, TraceMode.RTM, 19);
            }
        }
        else if (ext == ExtentionHTX)
        {
            res = ReadRTX(path, TraceMode.HIM, 0);
            if (res[0] == "err")
            {
                res = ReadRTX(path, TraceMode.HIM, 18);
            }
            else if (res[0] == "true")
            {
                res = ReadRTX(path, TraceMode.HIM, 19);
            }
        }
        else if (ext == ExtentionTBX)
        {
            res = ReadRTX(path, TraceMode.TBM, 0);
            if (res[0] == "err")
            {
                res = ReadRTX(path, TraceMode.TBM, 18);
            }
            else if (res[0] == "true")
            {
                res = ReadRTX(path, TraceMode.TBM, 19);
            }
        }
        else
        {
            throw new System.ArgumentException(ReadErrorMsg);
        }

        return res;
    }

    /// <summary>
    /// Saves the shared objects to path in the format chosen by the extension. CSV returns 1 on
    /// success and 0 when the file write fails; the other formats return what WriteRTX returns.
    /// cursolA and cursolB are sample indexes used only by the CSV writers, data is the bank-info
    /// cell array, and startPos and endPos go only to WriteRTX.
    /// </summary>
    public int Write(
        string path, 
        TraceMode mode, 
        int startPos, 
        int endPos,
        int cursolA, 
        int cursolB,
        string[] data, 
        int count, 
        int size, 
        string language,
        int autosave)
    {
        int res = 0;
        string ext = null;

        res = 0;
        if (path.Length < ExtentionLength)
        {
            throw new System.ArgumentException(SaveErrorMsg);
        }

        ext = path.Substring(path.Length - ExtentionLength, ExtentionLength).ToUpper();
        switch (mode)
        {
            case TraceMode.RTM:
                Identifier = IdentifierRTX;
                break;

            case TraceMode.HIM:
                Identifier = IdentifierHIX;
                break;

            case TraceMode.TBM:
                Identifier = IdentifierTBX;
                break;
        }

        if (ext == ExtentionCSV)
        {
            // Exactly "us" selects English header text; any other value, null included, gives
            // Japanese headers. The value lines are identical in both, so both read back the same
            // way.
            if (language == "us")
            {
                res = (EWriteCSV(path, cursolA, cursolB, data)) ? 1 : 0;
            }
            else
            {
                res = (WriteCSV(path, cursolA, cursolB, data)) ? 1 : 0;
            }
        }
        else if (ext == ExtentionRTX)
        {
            // Only RT1 passes count, size and autosave through; HT1 passes autosave as 0, and TB1
            // passes 0 for all three.
            res = WriteRTX(path, startPos, endPos, data, count, size, autosave);
        }
        else if (ext == ExtentionHTX)
        {
            res = WriteRTX(path, startPos, endPos, data, count, size, 0);
        }
        else if (ext == ExtentionTBX)
        {
            res = WriteRTX(path, startPos, endPos, data, 0, 0, 0);
        }
        else
        {
            throw new System.ArgumentException(SaveErrorMsg);
        }

        return res;
    }

    /// <summary>
    /// Reports whether the file's first line starts with the marker for mode, using ordinal
    /// comparison so case matters. Any exception while reading gives false, TBM accepts either
    /// traceback spelling, and a mode outside the three cases gives false.
    /// </summary>
    public static bool EqualTraceFile(string path, TraceMode mode)
    {
        string[] trace = null;
        bool result = false;

        try
        {
            // The whole file is read even though only its first line is examined.
            trace = System.IO.File.ReadAllLines(path, Encoding.GetEncoding("Shift_JIS"));
        }
        catch(Exception)
        {
            return false;
        }

        switch (mode)
        {
            case TraceMode.RTM:
                if (trace[0].StartsWith(IdentifierRTX, StringComparison.Ordinal))
                {
                    result = true;
                }
                break;

            case TraceMode.HIM:
                if (trace[0].StartsWith(IdentifierHIX, StringComparison.Ordinal))
                {
                    result = true;
                }
                break;

            case TraceMode.TBM:
                if (trace[0].StartsWith(IdentifierTBX_Rev1, StringComparison.Ordinal)
                    || trace[0].StartsWith(IdentifierTBX_Rev2, StringComparison.Ordinal))
                {
                    result = true;
                }
                break;
        }

        trace = null;
        return result;
    }

    /// <summary>
    /// Accepts the line only when Path has a .CSV extension (any case) and the first comma cell
    /// equals Identifier exactly; for example, "[REALTIMETRACE],..." passes in RTM mode. It depends
    /// on ReadCSV having set Path and on Read having set Identifier.
    /// </summary>
    private bool IsCorrect(string line)
    {
        string ext = null;
        string[] cells = null;

        ext = System.IO.Path.GetExtension(Path);
        ext = ext.ToUpper();

        if (ext != ExtentionCSV)
        {
            return false;
        }

        cells = line.Split(',');
        if (cells.Length <= 0)
        {
            return false;
        }

        if (cells[0] != Identifier)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Parses the base-info line into rtmWave's RTM_WAVEINF. Exactly eight cells are required. Each
    /// Convert call throws FormatException or OverflowException on bad text; for example, a
    /// pre-trigger cell of 40000 overflows Int16. Doubles are parsed with the current culture.
    /// </summary>
    private void ReadBaseInfo(string line)
    {
        string[] cells = null;
        RTM_WAVEINF RWINF = null;

        cells = line.Split(',');

        int count = Enum.GetNames(typeof(BaseInfoLine)).Length;
        if (cells.Length != count)
        {
            throw new System.ArgumentException();
        }

        // The fields below are assigned through this reference, so the values land in rtmWave's
        // own wave info.
        RWINF = rtmWave.m_stRtmWaveInf;

        RWINF.INVModel = Convert.ToString(cells[(int)BaseInfoLine.InvModel]);
        RWINF.nSamplingTime = Convert.ToDouble(cells[(int)BaseInfoLine.SamplingTime]);
        // Parsed as a double and then truncated, so "2.0" and "2.9" both store 2; the Int16 and
        // Byte columns must be plain whole numbers.
        RWINF.nSamplingIndex = (int)Convert.ToDouble(cells[(int)BaseInfoLine.SamplingIndex]);
        RWINF.nHighSamplingTime = Convert.ToDouble(cells[(int)BaseInfoLine.HighSamplingTime]);
        RWINF.nHighSamplingIndex = Convert.ToInt16(cells[(int)BaseInfoLine.HighSamplingIndex]);
        RWINF.nNumOfPreTrig = Convert.ToInt16(cells[(int)BaseInfoLine.PreTriggerPosition]);
        RWINF.byTrgCondition = Convert.ToByte(cells[(int)BaseInfoLine.TriggerCondition]);
        RWINF.bySaveKind = Convert.ToByte(cells[(int)BaseInfoLine.SaveFileFlg]);
    }

    /// <summary>
    /// Reads the analog and digital channel counts, in that order, from a line of exactly two
    /// cells.
    /// </summary>
    private void ReadChannelInfo(string line)
    {
        string[] cells = null;
        RTM_WAVEINF RWINF = null;

        cells = line.Split(',');

        int count = Enum.GetNames(typeof(NumOfChannel)).Length;
        if (cells.Length != count)
        {
            throw new System.ArgumentException();
        }

        RWINF = rtmWave.m_stRtmWaveInf;

        RWINF.nNumOfAnalogCh = Convert.ToInt16(cells[(int)NumOfChannel.Analog]);
        RWINF.nNumOfDigitalCh = Convert.ToInt16(cells[(int)NumOfChannel.Digital]);
    }

    /// <summary>
    /// Returns every cell of the bank-info line without parsing. Fewer than eleven cells throws;
    /// extra cells are kept, so a twelve-cell traceback line comes back with twelve entries. This
    /// array becomes the return value of Read.
    /// </summary>
    private string[] ReadBankInfo(string line)
    {
        string[] cells = null;

        cells = line.Split(',');

        int count = Enum.GetNames(typeof(BankInfomation)).Length;
        if (cells.Length < count)
        {
            throw new System.ArgumentException();
        }

        return cells;
    }

    /// <summary>
    /// Requires exactly RTM_MAXANALOGBLOCKS lines of exactly eleven cells each, and writes them
    /// into the existing astAnalogCh entries in index order; the label in column 0 is not checked.
    /// A failure on a later line leaves the earlier channels already overwritten.
    /// </summary>
    private void ReadAnnalogChannelInfo(string[] lines)
    {
        string[] cells = null;
        ANALOG_WAVEINF AWINF = null;

        int count = Enum.GetNames(typeof(AnalogChannelInfomation)).Length;
        if (lines.Length != Define.RTM_MAXANALOGBLOCKS)
        {
            throw new System.ArgumentException();
        }

        for (int i = 0; i < Define.RTM_MAXANALOGBLOCKS; i++)
        {
            cells = lines[i].Split(',');

            if (cells.Length != count)
            {
                throw new System.ArgumentException();
            }

            AWINF = rtmWave.m_stRtmWaveInf.astAnalogCh[i];
            AWINF.nInvNo = Convert.ToInt16(cells[(int)AnalogChannelInfomation.TargetInverter]);
            AWINF.szWaveName = cells[(int)AnalogChannelInfomation.SignalName];
            AWINF.byItem = Convert.ToByte(cells[(int)AnalogChannelInfomation.SignalIndex]);
            AWINF.bDispFlg = Convert.ToByte(cells[(int)AnalogChannelInfomation.Visible]);
            AWINF.byFunc = Convert.ToByte(cells[(int)AnalogChannelInfomation.FilterFlg]);
            // The filter time constant goes through double then float, and the trigger level is
            // parsed with ToSingle directly; both end at single precision.
            AWINF.fLpf = (float)Convert.ToDouble(cells[(int)AnalogChannelInfomation.Lpf]);
            AWINF.bTrgFlg = Convert.ToByte(cells[(int)AnalogChannelInfomation.TriggerFlg]);
            AWINF.fTrgValue = Convert.ToSingle(cells[(int)AnalogChannelInfomation.TriggerLevel]);
            AWINF.byTrgEdge = Convert.ToByte(cells[(int)AnalogChannelInfomation.TriggerEdge]);
            AWINF.isHighSampling = Convert.ToByte(cells[(int)AnalogChannelInfomation.HighSampling]);
        }
    }

    /// <summary>
    /// Same pattern for the digital channels: exactly RTM_MAXDIGITALBLOCKS lines of seven cells,
    /// with the block and signal selections stored as bytes.
    /// </summary>
    private void ReadDigitalChannelInfo(string[] lines)
    {
        string[] cells = null;
        DIGITAL_WAVEINF DWINF = null;

        int count = Enum.GetNames(typeof(DigitalChannelInfomation)).Length;
        if (lines.Length != Define.RTM_MAXDIGITALBLOCKS)
        {
            throw new System.ArgumentException();
        }

        for (int i = 0; i < Define.RTM_MAXDIGITALBLOCKS; i++)
        {
            cells = lines[i].Split(',');

            if (cells.Length != count)
            {
                throw new System.ArgumentException();
            }

            DWINF = rtmWave.m_stRtmWaveInf.astDigitalCh[i];
            DWINF.nInvNo = Convert.ToInt16(cells[(int)DigitalChannelInfomation.TargetInverter]);
            DWINF.szWaveName = cells[(int)DigitalChannelInfomation.SignalBlock];
            DWINF.byBlock = Convert.ToByte(cells[(int)DigitalChannelInfomation.SelectBlock]);
            DWINF.byItem = Convert.ToByte(cells[(int)DigitalChannelInfomation.SelectSignal]);
            DWINF.bDispFlg = Convert.ToByte(cells[(int)DigitalChannelInfomation.Visible]);
            DWINF.bTrgFlg = Convert.ToByte(cells[(int)DigitalChannelInfomation.TriggerFlg]);
        }
    }

    /// <summary>
    /// Sets traceData.Count, which ReadTraceLines later checks against the remaining lines and uses
    /// to size the buffers, so this must run before those steps. A negative count throws
    /// OverflowException from ToUInt32.
    /// </summary>
    private void ReadWaveDisp(string line)
    {
        string[] cells = null;
        GRAPH_POSITIONINF graphPosInf = null;

        cells = line.Split(',');

        int count = Enum.GetNames(typeof(WaveDisp)).Length;
        if (cells.Length != count)
        {
            throw new System.ArgumentException();
        }

        graphPosInf = rtmWave.getGraphPosInf();

        traceData.Count = Convert.ToUInt32(cells[(int)WaveDisp.NumOfData]);
        graphPosInf.byGraphTime = Convert.ToByte(cells[(int)WaveDisp.TimePerGrid]);
    }

    /// <summary>
    /// Fills four per-channel arrays of the graph-position info from rows 0 to 3: Y bias, X bias,
    /// amplitude and scale. Each row starts with its label and a blank cell, so channel idx is read
    /// from column idx + 2; with the 8 + 16 layout described below, the first digital channel is
    /// idx 8 at column 10. Only lines[0] to lines[3] are touched.
    /// </summary>
    private void ReadWaveDispChannel(string[] lines)
    {
        int idx = 0;
        GRAPH_POSITIONINF graphPosInf = null;
        string channelAmplitudePointer, channelYbiasPointer, channelXbiasPointer, channelScalePointer;
        int channelTypes = Enum.GetNames(typeof(WaveDispChannel)).Length;

        if (lines.Length < (int)WaveDataItems.DataStart)
        {
            throw new System.ArgumentException();
        }

        graphPosInf = rtmWave.getGraphPosInf();

        //////////////////////////////////////////////////////////////////////////
        // lines[0]には、すべてのチャンネルのY軸の値が格納されている。
        // channels    =>     8 + 16 = 24 (ch1~24)channel
        //////////////////////////////////////////////////////////////////////////
        channelYbiasPointer = lines[0];
        string[] channelYbias = channelYbiasPointer.Split(',');
        for (idx = 0; idx < Define.RTM_MAXANALOGBLOCKS + Define.RTM_MAXDIGITALBLOCKS; idx++)
        {
            graphPosInf.nChYBias[idx] = Convert.ToInt16(channelYbias[idx + 2]);
        }

        //////////////////////////////////////////////////////////////////////////
        // lines[1]には、すべてのチャンネルのX軸の値が格納されている。
        // channels   => 8 + 16 = 24 (ch1~24)channel
        //////////////////////////////////////////////////////////////////////////
        channelXbiasPointer = lines[1];
        string[] channelXbias = channelXbiasPointer.Split(',');
        for (idx = 0; idx < Define.RTM_MAXANALOGBLOCKS + Define.RTM_MAXDIGITALBLOCKS; idx++)
        {
            // X bias is parsed as unsigned, so a negative cell throws OverflowException here,
            // while Y bias accepts negatives.
            graphPosInf.nChXBias[idx] = Convert.ToUInt16(channelXbias[idx + 2]);
        }

        //////////////////////////////////////////////////////////////////////////
        // lines[2]には、すべてのチャンネルのAmplitudeの値が格納されている。
        // channels   => 8 + 16 = 24 (ch1~24)channel
        //////////////////////////////////////////////////////////////////////////
        channelAmplitudePointer = lines[2];
        string[] channelAmplitude = channelAmplitudePointer.Split(',');
        for (idx = 0; idx < Define.RTM_MAXANALOGBLOCKS + Define.RTM_MAXDIGITALBLOCKS; idx++)
        {
            // Amplitude keeps its fraction, converted to float.
            graphPosInf.nChZoom[idx] = (float)Convert.ToDouble(channelAmplitude[idx + 2]);   //数値（小数点）
        }

        //////////////////////////////////////////////////////////////////////////
        // lines[3]には、すべてのチャンネルのScale(増幅度)の値が格納されている。
        // channels    =>   8 + 16 = 24 (ch1~24)channel
        //////////////////////////////////////////////////////////////////////////
        channelScalePointer = lines[3];
        string[] channelScale = channelScalePointer.Split(',');
        for (idx = 0; idx < Define.RTM_MAXANALOGBLOCKS + Define.RTM_MAXDIGITALBLOCKS; idx++)
        {
            // The scale cell is parsed as a float, truncated to an integer and reduced to its low
            // 16 bits; for example "3.7" stores 3 and "65537" stores 1.
            graphPosInf.fChScale[idx] = (ushort)((uint)Convert.ToSingle(channelScale[idx + 2]) & 0xffff);
        }
    }

    //////////////////////////////////////////////////////////////////////////
    // lines[]の中にすべてのチャンネルの波形データが格納されている。
    //////////////////////////////////////////////////////////////////////////
    private void ReadWaveData(string[] lines, int startIndex)
    {
        int Ch = 0;
        // Every line from startIndex to the end of the file is treated as one sample, not just
        // traceData.Count lines; Ch is the sample index.
        int count = lines.Length - startIndex;
        string newline = null;
        string[] cells = null;

        for (Ch = 0; Ch < count; Ch++)
        {
            newline = lines[Ch + startIndex];
            cells = newline.Split(',');
            for (int cell = 0; cell < cells.Length; cell++)
            {
                // 標本数より後ろの行の空欄（遡及トレースの CSV）は 0 とする
                if (cells[cell] == "")
                {
                    cells[cell] = "0";
                }
            }
            // Columns 0 and 1 are the two time columns and are skipped; columns 2 to 9 hold analog
            // channels 1 to 8, as CreateWaveData writes them.
            traceData.set_Ch1Data(Ch, Convert.ToInt32(cells[2]));
            traceData.set_Ch2Data(Ch, Convert.ToInt32(cells[3]));
            traceData.set_Ch3Data(Ch, Convert.ToInt32(cells[4]));
            traceData.set_Ch4Data(Ch, Convert.ToInt32(cells[5]));
            traceData.set_Ch5Data(Ch, Convert.ToInt32(cells[6]));
            traceData.set_Ch6Data(Ch, Convert.ToInt32(cells[7]));
            traceData.set_Ch7Data(Ch, Convert.ToInt32(cells[8]));
            traceData.set_Ch8Data(Ch, Convert.ToInt32(cells[9]));

            // Columns 10 to 25 are packed into one word, with column 10 + n shifted left by n. For
            // example, ones in columns 10 and 12 with zeros elsewhere give 1 | 4 = 5. A row with
            // fewer than 26 cells throws IndexOutOfRangeException.
            traceData.set_ChdData(Ch, Convert.ToInt32(cells[10]));
            traceData.set_ChdData(Ch, traceData.get_ChdData(Ch) | (Convert.ToInt32(cells[11]) << 1));
            traceData.set_ChdData(Ch, traceData.get_ChdData(Ch) | (Convert.ToInt32(cells[12]) << 2));
            traceData.set_ChdData(Ch, traceData.get_ChdData(Ch) | (Convert.ToInt32(cells[13]) << 3));
            traceData.set_ChdData(Ch, traceData.get_ChdData(Ch) | (Convert.ToInt32(cells[14]) << 4));
            traceData.set_ChdData(Ch, traceData.get_ChdData(Ch) | (Convert.ToInt32(cells[15]) << 5));
            traceData.set_ChdData(Ch, traceData.get_ChdData(Ch) | (Convert.ToInt32(cells[16]) << 6));
            traceData.set_ChdData(Ch, traceData.get_ChdData(Ch) | (Convert.ToInt32(cells[17]) << 7));
            traceData.set_ChdData(Ch, traceData.get_ChdData(Ch) | (Convert.ToInt32(cells[18]) << 8));
            traceData.set_ChdData(Ch, traceData.get_ChdData(Ch) | (Convert.ToInt32(cells[19]) << 9));
            traceData.set_ChdData(Ch, traceData.get_ChdData(Ch) | (Convert.ToInt32(cells[20]) << 10));
            traceData.set_ChdData(Ch, traceData.get_ChdData(Ch) | (Convert.ToInt32(cells[21]) << 11));
            traceData.set_ChdData(Ch, traceData.get_ChdData(Ch) | (Convert.ToInt32(cells[22]) << 12));
            traceData.set_ChdData(Ch, traceData.get_ChdData(Ch) | (Convert.ToInt32(cells[23]) << 13));
            traceData.set_ChdData(Ch, traceData.get_ChdData(Ch) | (Convert.ToInt32(cells[24]) << 14));
            traceData.set_ChdData(Ch, traceData.get_ChdData(Ch) | (Convert.ToInt32(cells[25]) << 15));
        }
    }

    /// <summary>
    /// Sets Path first because IsCorrect reads the extension from it, then loads the file as
    /// Shift_JIS. An empty file, or a first line whose first cell is not the current marker, throws
    /// ArgumentException; errors from ReadAllLines propagate. Parsing is handed to ReadTraceLines.
    /// </summary>
    private string[] ReadCSV(string path)
    {
        string[] res = null;

        string[] lines = null;
        string[] analogLines = null;
        string[] digitalLines = null;

        Path = path;

        res = new string[BankCount_TBX_Rev2];
        res[0] = "";
        res[1] = "";
        res[2] = "";
        res[3] = "";
        res[4] = "";
        res[5] = "";
        res[6] = "";
        res[7] = "";
        res[8] = "";
        res[9] = "";
        res[10] = "";
        res[11] = "";

        // Shift_JIS is the same encoding the writers use, so the Japanese header text round-trips.
        lines = System.IO.File.ReadAllLines(Path, Encoding.GetEncoding("Shift_JIS"));
        if (lines.Length <= 0)
        {
            throw new System.ArgumentException(ReadErrorMsg);
        }

        if (!IsCorrect(lines[0]))
        {
            throw new System.ArgumentException(ReadErrorMsg);
        }
        return ReadTraceLines(lines);
    }

    // タグ付きのトレース本文（CSV と RT1/HT1/TB1 共通）を読み込む
    private string[] ReadTraceLines(string[] lines)
    {
        string[] res = null;
        string[] analogLines = null;
        string[] digitalLines = null;

        //////////////////////////////////////////////////////////////////////////
        //基準波形信号の読み込み
        int index_BaseInfomationTag = (SearchTag(BaseInfomationTag, lines) + 2);
        // Two past the tag skips the tag line and the column-name line; for example, a tag at
        // index 1 puts the values at index 3.
        ReadBaseInfo(lines[index_BaseInfomationTag]);

        //chanel
        int index_ChannelInfomationTag = (SearchTag(ChannelInfomationTag, lines) + 2);
        ReadChannelInfo(lines[index_ChannelInfomationTag]);

        //banks
        int index_BankInfomationTag = (SearchTag(BankInfomationTag, lines) + 2);
        // This bank-info array is what the method returns.
        res = ReadBankInfo(lines[index_BankInfomationTag]);

        //analog
        //////////////////////////////////////////////////////////////////////////
        //8個のアナログチャンネル(ch1~ch8)
        //////////////////////////////////////////////////////////////////////////
        int index_ChannelInfomationAnalogTag = (SearchTag(ChannelInfomationAnalogTag, lines) + 2);

        analogLines = new string[Define.RTM_MAXANALOGBLOCKS];
        // Copies RTM_MAXANALOGBLOCKS consecutive lines; if fewer lines remain, Array.Copy throws
        // ArgumentException.
        Array.Copy(lines, index_ChannelInfomationAnalogTag, analogLines, 0, Define.RTM_MAXANALOGBLOCKS);
        ReadAnnalogChannelInfo(analogLines);

        //digital
        //////////////////////////////////////////////////////////////////////////
        //16個のデジタルチャンネル(ch9~ch24)
        //////////////////////////////////////////////////////////////////////////
        int index_ChannelInfomationDigitalTag = (SearchTag(ChannelInfomationDigitalTag, lines) + 2);

        digitalLines = new string[Define.RTM_MAXDIGITALBLOCKS];
        Array.Copy(lines, index_ChannelInfomationDigitalTag, digitalLines, 0, Define.RTM_MAXDIGITALBLOCKS);
        ReadDigitalChannelInfo(digitalLines);

        //wavedis
        int index_WaveDispInfomationTag = (SearchTag(WaveDispInfomationTag, lines) + 2);
        ReadWaveDisp(lines[index_WaveDispInfomationTag]);

        //cahel
        int index_iWaveDispInfomationChannelTag = (SearchTag(WaveDispInfomationChannelTag, lines) + 2);

        // The array is sized for all channels, but only DataStart (four) lines are copied, from
        // the Y bias row through the scale row. The remaining entries stay null and
        // ReadWaveDispChannel never reads them, and the cursor rows after the scale row are not
        // read back.
        string[] chanelLines = new string[Define.RTM_MAXANALOGBLOCKS + Define.RTM_MAXDIGITALBLOCKS];
        Array.Copy(lines, index_iWaveDispInfomationChannelTag, chanelLines, 0, (int)WaveDataItems.DataStart);

        //数値と値
        ReadWaveDispChannel(chanelLines);

        //////////////////////////////////////////////////////////////////////////
        int index_WaveDispInfomationDataTag = (SearchTag(WaveDispInfomationDataTag, lines) + 1);
        // Count from ReadWaveDisp must not exceed the lines left. For example, a tag at index 40
        // in a 1041-line file leaves 1000 lines, so a Count of 1000 passes and 1001 throws.
        if (traceData.Count > (uint)(lines.Length - index_WaveDispInfomationDataTag))
        {
            throw new System.ArgumentException(ReadErrorMsg);
        }

        // Traceback files, either spelling anywhere in the first line, get fixed buffer sizes.
        // Other files are sized from Count, with the channel buffer four times Count. The buffers
        // are created here, before ReadWaveData stores samples into traceData.
        if (lines[0].Contains(IdentifierTBX_Rev1) == true
            || lines[0].Contains(IdentifierTBX_Rev2) == true)
        {
            traceData.CreateChannelBuffer(100000);
            traceDigitalData.CreateBuffer(25000);
            traceDigitalGritch.CreateBuffer(25000);
        }
        else
        {
            traceData.CreateChannelBuffer((int)traceData.Count * 4);
            traceDigitalData.CreateBuffer((int)traceData.Count);
            traceDigitalGritch.CreateBuffer((int)traceData.Count);
        }
        this.ReadWaveData(lines, index_WaveDispInfomationDataTag);

        //////////////////////////////////////////////////
        return res;
    }

    /// <summary>
    /// Writes a CSV with Japanese headers. CreateInfoLines(data) supplies the leading sections, and
    /// the wave-display, channel and data sections are appended here. The multi-line strings from
    /// the Create methods are single list entries containing NewLine, so they become separate lines
    /// in the file at the offsets ReadTraceLines expects. Only the file write is caught, returning
    /// false; exceptions while building the lines propagate.
    /// </summary>
    private bool WriteCSV(string path, int cursolA, int cursolB, string[] data)
    {
        List<string> lines = null;
        Path = path;

        lines = CreateInfoLines(data);

        lines.Add(ToTag(WaveDispInfomationTag));
        lines.Add(WaveDispInfomationComment);
        lines.Add(CreateWaveDisp());
        lines.Add("");

        // No column-name line follows this tag; the first line of the block is the channel-name
        // row, which the reader passes over with its +2 offset.
        lines.Add(ToTag(WaveDispInfomationChannelTag));
        lines.Add(CreateWaveDispChannel(cursolA, cursolB));
        lines.Add("");

        // Data rows follow the tag directly, matching the +1 offset in ReadTraceLines.
        lines.Add(ToTag(WaveDispInfomationDataTag));
        lines.Add(CreateWaveData(data));

        try
        {
            // Any exception from the write, such as a locked file or a bad path, becomes a false
            // result.
            System.IO.File.WriteAllLines(Path, lines.ToArray(), Encoding.GetEncoding("Shift_JIS"));
        }
        catch (Exception)
        {
            return false;
        }

        return true;
    }

    private bool EWriteCSV(string path, int cursolA, int cursolB, string[] data)
    {
        List<string> lines = null;
        Path = path;

        lines = new List<string>();
        lines.Add(ECreateHeader());
        lines.Add(ToTag(BaseInfomationTag));
        lines.Add(E_BaseInfoLineComment);
        lines.Add(CreateBaseInfo());
        lines.Add("");

        lines.Add(ToTag(ChannelInfomationTag));
        lines.Add(E_ChannelInfoComment);
        lines.Add(CreateChannelInfo());
        lines.Add("");

        lines.Add(ToTag(BankInfomationTag));
        lines.Add(E_BankInfoComment);
        lines.Add(CreateBankInfo(data));
        lines.Add("");

        lines.Add(ToTag(ChannelInfomationAnalogTag));
        lines.Add(E_AnalogChannelInfomationComment);
        // The analog block is followed directly by the digital tag with no blank line between
        // them; SearchTag finds the tag wherever it sits, so reading is unaffected.
        lines.Add(ECreateAnnalogChannelInfo());

        lines.Add(ToTag(ChannelInfomationDigitalTag));
        lines.Add(E_DigitalChannelInfomationComment);
        lines.Add(ECreateDigitalChannelInfo()); //channel
        lines.Add("");

        lines.Add(ToTag(WaveDispInfomationTag));
        lines.Add(E_WaveDispInfomationComment);
        lines.Add(CreateWaveDisp());
        lines.Add("");

        lines.Add(ToTag(WaveDispInfomationChannelTag));
        lines.Add(ECreateWaveDispChannel(cursolA, cursolB));
        lines.Add("");

        lines.Add(ToTag(WaveDispInfomationDataTag));
        lines.Add(CreateWaveData(data));

        try
        {
            System.IO.File.WriteAllLines(Path, lines.ToArray(), Encoding.GetEncoding("Shift_JIS"));
        }
        catch (Exception)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Writes the eight base-info fields in BaseInfoLine order so that ReadBaseInfo's index map
    /// reads them back. Numbers are formatted with the current culture, matching the
    /// culture-dependent parsing on read.
    /// </summary>
    private string CreateBaseInfo()
    {
        string res = null;

        List<string> cells = null;
        RTM_WAVEINF RWINF = null;

        cells = new List<string>();

        RWINF = rtmWave.m_stRtmWaveInf;

        cells.Add(RWINF.INVModel);
        cells.Add(RWINF.nSamplingTime.ToString());
        cells.Add(RWINF.nSamplingIndex.ToString());
        cells.Add(RWINF.nHighSamplingTime.ToString());
        cells.Add(RWINF.nHighSamplingIndex.ToString());
        cells.Add(RWINF.nNumOfPreTrig.ToString());
        cells.Add(RWINF.byTrgCondition.ToString());
        cells.Add(RWINF.bySaveKind.ToString());

        res = string.Join(",", cells.ToArray());
        return res;
    }

    /// <summary>
    /// The two channel counts in NumOfChannel order: analog first, then digital.
    /// </summary>
    private string CreateChannelInfo()
    {
        string res = null;

        List<string> cells = null;
        RTM_WAVEINF RWINF = null;

        cells = new List<string>();

        RWINF = rtmWave.m_stRtmWaveInf;

        cells.Add(RWINF.nNumOfAnalogCh.ToString());
        cells.Add(RWINF.nNumOfDigitalCh.ToString());

        res = string.Join(",", cells.ToArray());
        return res;
    }

    /// <summary>
    /// Joins the caller's bank cells unchanged, so the array Read returned can be written straight
    /// back; null entries become empty cells through string.Join.
    /// </summary>
    private string CreateBankInfo(string[] data)
    {
        int idx;
        List<string> cells = null;

        cells = new List<string>(data.Length);
        for (idx = 0; idx < data.Length; idx++)
        {
            cells.Add(data[idx]);
        }

        string res = string.Join(",", cells.ToArray());
        return res;
    }

    /// <summary>
    /// One line per analog channel, with eleven cells in AnalogChannelInfomation order, joined with
    /// NewLine into a single string. The label cell counts from 1, so channel index 0 is labelled
    /// 1.
    /// </summary>
    private string CreateAnnalogChannelInfo()
    {
        List<string> cells = null;
        ANALOG_WAVEINF AWINF = null;
        int idx;
        string[] lines = new string[Define.RTM_MAXANALOGBLOCKS];

        for (idx = 0; idx < Define.RTM_MAXANALOGBLOCKS; idx++)
        {
            cells = new List<string>();
            AWINF = rtmWave.m_stRtmWaveInf.astAnalogCh[idx];

            cells.Add("アナログ" + (idx + 1).ToString());
            cells.Add(AWINF.nInvNo.ToString());
            cells.Add(AWINF.szWaveName);
            cells.Add(AWINF.byItem.ToString());
            cells.Add(AWINF.bDispFlg.ToString());
            cells.Add(AWINF.byFunc.ToString());
            cells.Add(AWINF.fLpf.ToString());
            cells.Add(AWINF.bTrgFlg.ToString());
            cells.Add(AWINF.fTrgValue.ToString());
            cells.Add(AWINF.byTrgEdge.ToString());
            cells.Add(AWINF.isHighSampling.ToString());

            lines[idx] = string.Join(",", cells.ToArray());
        }
        string res = string.Join(Environment.NewLine, lines);
        return res;
    }

    /// <summary>
    /// One line per digital channel, with seven cells in DigitalChannelInfomation order and the
    /// label counting from 1.
    /// </summary>
    private string CreateDigitalChannelInfo()
    {
        List<string> cells = null;
        DIGITAL_WAVEINF DWINF = null;
        int idx;
        string[] lines = new string[Define.RTM_MAXDIGITALBLOCKS];

        for (idx = 0; idx < Define.RTM_MAXDIGITALBLOCKS; idx++)
        {
            cells = new List<string>();
            DWINF = rtmWave.m_stRtmWaveInf.astDigitalCh[idx];

            cells.Add("デジタル" + (idx + 1).ToString());
            cells.Add(DWINF.nInvNo.ToString());
            cells.Add(DWINF.szWaveName);
            cells.Add(DWINF.byBlock.ToString());
            cells.Add(DWINF.byItem.ToString());
            cells.Add(DWINF.bDispFlg.ToString());
            cells.Add(DWINF.bTrgFlg.ToString());

            lines[idx] = string.Join(",", cells.ToArray());
        }
        string res = string.Join(Environment.NewLine, lines);
        return res;
    }

    /// <summary>
    /// Uses the English label "Analog N" and is otherwise identical to CreateAnnalogChannelInfo;
    /// the reader ignores column 0, so it accepts either label.
    /// </summary>
    private string ECreateAnnalogChannelInfo()
    {
        List<string> cells = null;
        ANALOG_WAVEINF AWINF = null;
        int idx;
        string[] lines = new string[Define.RTM_MAXANALOGBLOCKS];

        for (idx = 0; idx < Define.RTM_MAXANALOGBLOCKS; idx++)
        {
            cells = new List<string>();
            AWINF = rtmWave.m_stRtmWaveInf.astAnalogCh[idx];

            cells.Add("Analog " + (idx + 1).ToString());
            cells.Add(AWINF.nInvNo.ToString());
            cells.Add(AWINF.szWaveName);
            cells.Add(AWINF.byItem.ToString());
            cells.Add(AWINF.bDispFlg.ToString());
            cells.Add(AWINF.byFunc.ToString());
            cells.Add(AWINF.fLpf.ToString());
            cells.Add(AWINF.bTrgFlg.ToString());
            cells.Add(AWINF.fTrgValue.ToString());
            cells.Add(AWINF.byTrgEdge.ToString());
            cells.Add(AWINF.isHighSampling.ToString());

            lines[idx] = string.Join(",", cells.ToArray());
        }
        string res = string.Join(Environment.NewLine, lines);
        return res;
    }

    /// <summary>
    /// English-label counterpart of CreateDigitalChannelInfo, with the same seven columns.
    /// </summary>
    private string ECreateDigitalChannelInfo()
    {
        List<string> cells = null;
        DIGITAL_WAVEINF DWINF = null;
        int idx;
        string[] lines = new string[Define.RTM_MAXDIGITALBLOCKS];

        for (idx = 0; idx < Define.RTM_MAXDIGITALBLOCKS; idx++)
        {
            cells = new List<string>();
            DWINF = rtmWave.m_stRtmWaveInf.astDigitalCh[idx];

            cells.Add("Digital " + (idx + 1).ToString());
            cells.Add(DWINF.nInvNo.ToString());
            cells.Add(DWINF.szWaveName);
            cells.Add(DWINF.byBlock.ToString());
            cells.Add(DWINF.byItem.ToString());
            cells.Add(DWINF.bDispFlg.ToString());
            cells.Add(DWINF.bTrgFlg.ToString());

            lines[idx] = string.Join(",", cells.ToArray());
        }

        string res = string.Join(Environment.NewLine, lines);
        return res;
    }

    /// <summary>
    /// Writes Count and byGraphTime in WaveDisp order; on read, Count is the figure checked against
    /// the number of data rows.
    /// </summary>
    private string CreateWaveDisp()
    {
        string res = null;
        List<string> cells = null;
        GRAPH_POSITIONINF graphPosInf = null;

        cells = new List<string>();

        graphPosInf = rtmWave.getGraphPosInf();

        // This count is also the number of rows CreateWaveData writes, so the check on read holds
        // for files written here.
        cells.Add(traceData.Count.ToString());
        cells.Add(graphPosInf.byGraphTime.ToString());

        res = string.Join(",", cells.ToArray());
        return res;
    }

    /// <summary>
    /// Builds eight rows: channel names, Y bias, X bias, amplitude, scale, then cursor A, cursor B
    /// and their difference. The first five rows carry a label, a blank cell and one value per
    /// channel. The cursor rows carry only analog channels 1 to 8, read from traceData at sample
    /// indexes cursolA and cursolB.
    /// </summary>
    private string CreateWaveDispChannel(int cursolA, int cursolB)
    {
        int i;
        List<string> channel = null;
        List<string> wdInfoYBias = null;
        List<string> wdInfoXBias = null;
        List<string> wdInfoAmpli = null;
        List<string> wdInfoScale = null;
        List<string> wdInfoCsA = null;
        List<string> wdInfoCsB = null;
        List<string> wdInfoCsAB = null;
        GRAPH_POSITIONINF graphPosInf = null;

        List<string> lines = new List<string>();

        channel = new List<string>();
        channel.Add(WaveDispChannelComment);
        wdInfoYBias = new List<string>();
        wdInfoYBias.Add(WaveDispYBiasComment);
        wdInfoXBias = new List<string>();
        wdInfoXBias.Add(WaveDispXBiasComment);
        wdInfoAmpli = new List<string>();
        wdInfoAmpli.Add(WaveDispAmplitudeComment);
        wdInfoScale = new List<string>();
        wdInfoScale.Add(WaveDispScaleComment);
        wdInfoCsA = new List<string>();
        wdInfoCsA.Add(WaveDispCursolAComment);
        wdInfoCsB = new List<string>();
        wdInfoCsB.Add(WaveDispCursolBComment);
        wdInfoCsAB = new List<string>();
        wdInfoCsAB.Add(WaveDispCursolABComment);
        graphPosInf = rtmWave.getGraphPosInf();

        // The blank second cell puts the channel values from column index 2 onward, which is where
        // ReadWaveDispChannel starts.
        channel.Add("");
        wdInfoYBias.Add("");
        wdInfoXBias.Add("");
        wdInfoAmpli.Add("");
        wdInfoScale.Add("");

        for (i = 0; i < Define.RTM_MAXANALOGBLOCKS + Define.RTM_MAXDIGITALBLOCKS; i++)
        {
            if (i < Define.RTM_MAXANALOGBLOCKS)
            {
                channel.Add("アナログ" + (i + 1).ToString());
            }
            else
            {
                // Digital channels are numbered from 1 again; with the eight analog blocks
                // described above, i = 8 is labelled digital 1.
                channel.Add("デジタル" + (i + 1 - Define.RTM_MAXANALOGBLOCKS).ToString());
            }
            wdInfoYBias.Add(graphPosInf.nChYBias[i].ToString());
            wdInfoXBias.Add(graphPosInf.nChXBias[i].ToString());
            wdInfoAmpli.Add(graphPosInf.nChZoom[i].ToString());
            wdInfoScale.Add(graphPosInf.fChScale[i].ToString());
        }

        // Cursor rows also start with a blank cell after the label, so their eight values sit in
        // columns 2 to 9.
        wdInfoCsA.Add("");
        wdInfoCsA.Add(traceData.get_Ch1Data(cursolA).ToString());
        wdInfoCsA.Add(traceData.get_Ch2Data(cursolA).ToString());
        wdInfoCsA.Add(traceData.get_Ch3Data(cursolA).ToString());
        wdInfoCsA.Add(traceData.get_Ch4Data(cursolA).ToString());
        wdInfoCsA.Add(traceData.get_Ch5Data(cursolA).ToString());
        wdInfoCsA.Add(traceData.get_Ch6Data(cursolA).ToString());
        wdInfoCsA.Add(traceData.get_Ch7Data(cursolA).ToString());
        wdInfoCsA.Add(traceData.get_Ch8Data(cursolA).ToString());

        wdInfoCsB.Add("");
        wdInfoCsB.Add(traceData.get_Ch1Data(cursolB).ToString());
        wdInfoCsB.Add(traceData.get_Ch2Data(cursolB).ToString());
        wdInfoCsB.Add(traceData.get_Ch3Data(cursolB).ToString());
        wdInfoCsB.Add(traceData.get_Ch4Data(cursolB).ToString());
        wdInfoCsB.Add(traceData.get_Ch5Data(cursolB).ToString());
        wdInfoCsB.Add(traceData.get_Ch6Data(cursolB).ToString());
        wdInfoCsB.Add(traceData.get_Ch7Data(cursolB).ToString());
        wdInfoCsB.Add(traceData.get_Ch8Data(cursolB).ToString());

        wdInfoCsAB.Add("");
        // The difference is A minus B for each channel; for example, 120 at A and 100 at B writes
        // 20, and a negative result means the value at B is higher.
        wdInfoCsAB.Add((traceData.get_Ch1Data(cursolA) - traceData.get_Ch1Data(cursolB)).ToString());
        wdInfoCsAB.Add((traceData.get_Ch2Data(cursolA) - traceData.get_Ch2Data(cursolB)).ToString());
        wdInfoCsAB.Add((traceData.get_Ch3Data(cursolA) - traceData.get_Ch3Data(cursolB)).ToString());
        wdInfoCsAB.Add((traceData.get_Ch4Data(cursolA) - traceData.get_Ch4Data(cursolB)).ToString());
        wdInfoCsAB.Add((traceData.get_Ch5Data(cursolA) - traceData.get_Ch5Data(cursolB)).ToString());
        wdInfoCsAB.Add((traceData.get_Ch6Data(cursolA) - traceData.get_Ch6Data(cursolB)).ToString());
        wdInfoCsAB.Add((traceData.get_Ch7Data(cursolA) - traceData.get_Ch7Data(cursolB)).ToString());
        wdInfoCsAB.Add((traceData.get_Ch8Data(cursolA) - traceData.get_Ch8Data(cursolB)).ToString());

        lines.Add(string.Join(",", channel.ToArray()));
        lines.Add(string.Join(",", wdInfoYBias.ToArray()));
        lines.Add(string.Join(",", wdInfoXBias.ToArray()));
        lines.Add(string.Join(",", wdInfoAmpli.ToArray()));
        lines.Add(string.Join(",", wdInfoScale.ToArray()));
        lines.Add(string.Join(",", wdInfoCsA.ToArray()));
        lines.Add(string.Join(",", wdInfoCsB.ToArray()));
        lines.Add(string.Join(",", wdInfoCsAB.ToArray()));

        string res = string.Join(Environment.NewLine, lines.ToArray());
        return res;
    }

    /// <summary>
    /// Same eight-row layout as CreateWaveDispChannel, with only the labels in English.
    /// </summary>
    private string ECreateWaveDispChannel(int cursolA, int cursolB)
    {
        int i;
        List<string> channel = null;
        List<string> wdInfoYBias = null;
        List<string> wdInfoXBias = null;
        List<string> wdInfoAmpli = null;
        List<string> wdInfoScale = null;
        List<string> wdInfoCsA = null;
        List<string> wdInfoCsB = null;
        List<string> wdInfoCsAB = null;
        GRAPH_POSITIONINF graphPosInf = null;

        List<string> lines = new List<string>();

        channel = new List<string>();
        channel.Add(E_WaveDispChannelComment);
        wdInfoYBias = new List<string>();
        wdInfoYBias.Add(E_WaveDispYBiasComment);
        wdInfoXBias = new List<string>();
        wdInfoXBias.Add(E_WaveDispXBiasComment);
        wdInfoAmpli = new List<string>();
        wdInfoAmpli.Add(E_WaveDispAmplitudeComment);
        wdInfoScale = new List<string>();
        wdInfoScale.Add(E_WaveDispScaleComment);
        wdInfoCsA = new List<string>();
        wdInfoCsA.Add(E_WaveDispCursolAComment);
        wdInfoCsB = new List<string>();
        wdInfoCsB.Add(E_WaveDispCursolBComment);
        wdInfoCsAB = new List<string>();
        wdInfoCsAB.Add(E_WaveDispCursolABComment);
        graphPosInf = rtmWave.getGraphPosInf();

        channel.Add("");
        wdInfoYBias.Add("");
        wdInfoXBias.Add("");
        wdInfoAmpli.Add("");
        wdInfoScale.Add("");

        for (i = 0; i < Define.RTM_MAXANALOGBLOCKS + Define.RTM_MAXDIGITALBLOCKS; i++)
        {
            if (i < Define.RTM_MAXANALOGBLOCKS)
            {
                channel.Add("Analog " + (i + 1).ToString());
            }
            else
            {
                channel.Add("Digital " + (i + 1 - Define.RTM_MAXANALOGBLOCKS).ToString());
            }
            wdInfoYBias.Add(graphPosInf.nChYBias[i].ToString());
            wdInfoXBias.Add(graphPosInf.nChXBias[i].ToString());
            wdInfoAmpli.Add(graphPosInf.nChZoom[i].ToString());
            wdInfoScale.Add(graphPosInf.fChScale[i].ToString());
        }

        wdInfoCsA.Add("");
        wdInfoCsA.Add(traceData.get_Ch1Data(cursolA).ToString());
        wdInfoCsA.Add(traceData.get_Ch2Data(cursolA).ToString());
        wdInfoCsA.Add(traceData.get_Ch3Data(cursolA).ToString());
        wdInfoCsA.Add(traceData.get_Ch4Data(cursolA).ToString());
        wdInfoCsA.Add(traceData.get_Ch5Data(cursolA).ToString());
        wdInfoCsA.Add(traceData.get_Ch6Data(cursolA).ToString());
        wdInfoCsA.Add(traceData.get_Ch7Data(cursolA).ToString());
        wdInfoCsA.Add(traceData.get_Ch8Data(cursolA).ToString());

        wdInfoCsB.Add("");
        wdInfoCsB.Add(traceData.get_Ch1Data(cursolB).ToString());
        wdInfoCsB.Add(traceData.get_Ch2Data(cursolB).ToString());
        wdInfoCsB.Add(traceData.get_Ch3Data(cursolB).ToString());
        wdInfoCsB.Add(traceData.get_Ch4Data(cursolB).ToString());
        wdInfoCsB.Add(traceData.get_Ch5Data(cursolB).ToString());
        wdInfoCsB.Add(traceData.get_Ch6Data(cursolB).ToString());
        wdInfoCsB.Add(traceData.get_Ch7Data(cursolB).ToString());
        wdInfoCsB.Add(traceData.get_Ch8Data(cursolB).ToString());

        wdInfoCsAB.Add("");
        wdInfoCsAB.Add((traceData.get_Ch1Data(cursolA) - traceData.get_Ch1Data(cursolB)).ToString());
        wdInfoCsAB.Add((traceData.get_Ch2Data(cursolA) - traceData.get_Ch2Data(cursolB)).ToString());
        wdInfoCsAB.Add((traceData.get_Ch3Data(cursolA) - traceData.get_Ch3Data(cursolB)).ToString());
        wdInfoCsAB.Add((traceData.get_Ch4Data(cursolA) - traceData.get_Ch4Data(cursolB)).ToString());
        wdInfoCsAB.Add((traceData.get_Ch5Data(cursolA) - traceData.get_Ch5Data(cursolB)).ToString());
        wdInfoCsAB.Add((traceData.get_Ch6Data(cursolA) - traceData.get_Ch6Data(cursolB)).ToString());
        wdInfoCsAB.Add((traceData.get_Ch7Data(cursolA) - traceData.get_Ch7Data(cursolB)).ToString());
        wdInfoCsAB.Add((traceData.get_Ch8Data(cursolA) - traceData.get_Ch8Data(cursolB)).ToString());

        lines.Add(string.Join(",", channel.ToArray()));
        lines.Add(string.Join(",", wdInfoYBias.ToArray()));
        lines.Add(string.Join(",", wdInfoXBias.ToArray()));
        lines.Add(string.Join(",", wdInfoAmpli.ToArray()));
        lines.Add(string.Join(",", wdInfoScale.ToArray()));
        lines.Add(string.Join(",", wdInfoCsA.ToArray()));
        lines.Add(string.Join(",", wdInfoCsB.ToArray()));
        lines.Add(string.Join(",", wdInfoCsAB.ToArray()));

        string res = string.Join(Environment.NewLine, lines.ToArray());
        return res;
    }

    /// <summary>
    /// Writes traceData.Count rows of 26 cells: high-speed time, low-speed time, analog channels 1
    /// to 8, then 16 digital bits. In TBM mode the time columns count from the pre-trigger
    /// position, and rows past the high or low sample totals taken from data are left blank. Other
    /// modes start time at 0 and fill every row. The reader turns the blanks back into 0.
    /// </summary>
    private string CreateWaveData(string[] data)
    {
        int i;
        int hightick = 0, lowtick = 0;
        List<string> cells = null;
        List<string> lines = null;
        int count = (int)traceData.Count;

        lines = new List<string>();

        if (rtmWave.Mode == TraceMode.TBM)
        {
            // Ticks start so that the row at pre-trigger minus one has time zero; for example,
            // nNumOfPreTrig 100 starts lowtick at -99, so row 99 shows 0.000.
            hightick = 0 - (rtmWave.m_stRtmWaveInf.nNumOfHighPreTrig - 1);
            lowtick = 0 - (rtmWave.m_stRtmWaveInf.nNumOfPreTrig - 1);
        }

        int highSamplingCount = count;
        int lowSamplingCount = count;
        if (rtmWave.Mode == TraceMode.TBM)
        {
            // data[7] + data[9] are the high-speed before and after trigger counts
            // (Trigger_High_before, Trigger_High_after), and data[8] + data[10] are the low-speed
            // ones. For example, 200 + 800 gives high-speed cells on rows 0 to 999. In TBM mode,
            // data must therefore hold at least eleven cells, with numeric text at 7 to 10.
            highSamplingCount = Convert.ToInt32(data[7]) + Convert.ToInt32(data[9]);
            lowSamplingCount = Convert.ToInt32(data[8]) + Convert.ToInt32(data[10]);
        }

        for (i = 0; i < count; i++)
        {
            cells = new List<string>();

            if (i < highSamplingCount)
            {
                // Time is the sampling time multiplied by the tick, to three decimals; for
                // example, 0.5 × -99 gives "-49.500".
                double htim = (rtmWave.m_stRtmWaveInf.nHighSamplingTime * hightick);
                cells.Add(htim.ToString("0.000"));
            }
            else
            {
                cells.Add("");
            }

            if (i < lowSamplingCount)
            {
                double ltim = (rtmWave.m_stRtmWaveInf.nSamplingTime * lowtick);
                cells.Add(ltim.ToString("0.000"));
            }
            else
            {
                cells.Add("");
            }

            // A channel with isHighSampling 0 is written on every row, a channel with 1 only on
            // rows before highSamplingCount, and any other value always gives a blank. The same
            // test repeats for channels 2 to 8, each with its own index.
            if (
                (rtmWave.m_stRtmWaveInf.astAnalogCh[0].isHighSampling == 0)
                || (
                    (rtmWave.m_stRtmWaveInf.astAnalogCh[0].isHighSampling == 1)
                    && (i < highSamplingCount)
                   ))
            {
                cells.Add(traceData.get_Ch1Data(i).ToString());
            }
            else
            {
                cells.Add("");
            }

            if (
                (rtmWave.m_stRtmWaveInf.astAnalogCh[1].isHighSampling == 0)
                || (
                    (rtmWave.m_stRtmWaveInf.astAnalogCh[1].isHighSampling == 1)
                    && (i < highSamplingCount)
                   ))
            {
                cells.Add(traceData.get_Ch2Data(i).ToString());
            }
            else
            {
                cells.Add("");
            }

            if (
                (rtmWave.m_stRtmWaveInf.astAnalogCh[2].isHighSampling == 0)
                || (
                    (rtmWave.m_stRtmWaveInf.astAnalogCh[2].isHighSampling == 1)
                    && (i < highSamplingCount)
                   ))
            {
                cells.Add(traceData.get_Ch3Data(i).ToString());
            }
            else
            {
                cells.Add("");
            }

            if (
                (rtmWave.m_stRtmWaveInf.astAnalogCh[3].isHighSampling == 0)
                || (
                    (rtmWave.m_stRtmWaveInf.astAnalogCh[3].isHighSampling == 1)
                    && (i < highSamplingCount)
                   ))
            {
                cells.Add(traceData.get_Ch4Data(i).ToString());
            }
            else
            {
                cells.Add("");
            }

            if (
                (rtmWave.m_stRtmWaveInf.astAnalogCh[4].isHighSampling == 0)
                || (
                    (rtmWave.m_stRtmWaveInf.astAnalogCh[4].isHighSampling == 1)
                    && (i < highSamplingCount)
                   ))
            {
                cells.Add(traceData.get_Ch5Data(i).ToString());
            }
            else
            {
                cells.Add("");
            }

            if (
                (rtmWave.m_stRtmWaveInf.astAnalogCh[5].isHighSampling == 0)
                || (
                    (rtmWave.m_stRtmWaveInf.astAnalogCh[5].isHighSampling == 1)
                    && (i < highSamplingCount)
                   ))
            {
                cells.Add(traceData.get_Ch6Data(i).ToString());
            }
            else
            {
                cells.Add("");
            }

            if (
                (rtmWave.m_stRtmWaveInf.astAnalogCh[6].isHighSampling == 0)
                || (
                    (rtmWave.m_stRtmWaveInf.astAnalogCh[6].isHighSampling == 1)
                    && (i < highSamplingCount)
                   ))
            {
                cells.Add(traceData.get_Ch7Data(i).ToString());
            }
            else
            {
                cells.Add("");
            }

            if (
                (rtmWave.m_stRtmWaveInf.astAnalogCh[7].isHighSampling == 0)
                || (
                    (rtmWave.m_stRtmWaveInf.astAnalogCh[7].isHighSampling == 1)
                    && (i < highSamplingCount)
                   ))
            {
                cells.Add(traceData.get_Ch8Data(i).ToString());
            }
            else
            {
                cells.Add("");
            }

            // Digital bits use the low-speed row limit. Bit n of ChdData becomes 0 or 1 in column
            // 10 + n, the reverse of the packing in ReadWaveData; for example, ChdData 5 writes
            // 1,0,1 and then thirteen zeros.
            if (i < lowSamplingCount)
            {
                cells.Add((traceData.get_ChdData(i) & 0x00000001).ToString("0"));
                cells.Add(((traceData.get_ChdData(i) & 0x00000002) >> 1).ToString("0"));
                cells.Add(((traceData.get_ChdData(i) & 0x00000004) >> 2).ToString("0"));
                cells.Add(((traceData.get_ChdData(i) & 0x00000008) >> 3).ToString("0"));
                cells.Add(((traceData.get_ChdData(i) & 0x00000010) >> 4).ToString("0"));
                cells.Add(((traceData.get_ChdData(i) & 0x00000020) >> 5).ToString("0"));
                cells.Add(((traceData.get_ChdData(i) & 0x00000040) >> 6).ToString("0"));
                cells.Add(((traceData.get_ChdData(i) & 0x00000080) >> 7).ToString("0"));
                cells.Add(((traceData.get_ChdData(i) & 0x00000100) >> 8).ToString("0"));
                cells.Add(((traceData.get_ChdData(i) & 0x00000200) >> 9).ToString("0"));
                cells.Add(((traceData.get_ChdData(i) & 0x00000400) >> 10).ToString("0"));
                cells.Add(((traceData.get_ChdData(i) & 0x00000800) >> 11).ToString("0"));
                cells.Add(((traceData.get_ChdData(i) & 0x00001000) >> 12).ToString("0"));
                cells.Add(((traceData.get_ChdData(i) & 0x00002000) >> 13).ToString("0"));
                cells.Add(((traceData.get_ChdData(i) & 0x00004000) >> 14).ToString("0"));
                cells.Add(((traceData.get_ChdData(i) & 0x00008000) >> 15).ToString("0"));
            }
            else
            {
                // Sixteen blanks keep each row at 26 cells, so cells[25] always exists when the
                // row is read back.
                cells.Add("");
                cells.Add("");
                cells.Add("");
                cells.Add("");
                cells.Add("");
                cells.Add("");
                cells.Add("");
                cells.Add("");
                cells.Add("");
                cells.Add("");
                cells.Add("");
                cells.Add("");
                cells.Add("");
                cells.Add("");
                cells.Add("");
                cells.Add("");
            }
            // The cells are joined with commas and no trailing comma, one sample per line.
            lines.Add(string.Join(",", cells.ToArray()));

            // Both ticks advance on every row, including rows whose time cell is blank.
            hightick++;
            lowtick++;
        }

        string res = string.Join(Environment.NewLine, lines.ToArray());
        return res;
    }

    private string ToTag(string tagName)
    {
        // For example, "BaseInfo" becomes "<#BaseInfo>", the form SearchTag matches.
        string tag = string.Concat("<#" + tagName, ">");
        return tag;
    }

    private int SearchTag(string tag, string[] lines)
    {
        int i;
        string line = null;
        System.Text.RegularExpressions.Regex reg = null;

        string pattern = null;
        pattern = string.Format("<#{0}>", tag);
        reg = new System.Text.RegularExpressions.Regex(pattern);

        int max = lines.Length;
        for (i = 0; i < max; i++)
        {
            line = lines[i];
            if (line.Contains(","))
            {
                continue;
            }

            if (reg.IsMatch(line))
            {
                return i;
            }
        }

        return 0;
    }

    /// <summary>
    /// Exact, case-sensitive match against a whole marker; anything else, the RT and HI markers
    /// included, gives Unknown.
    /// </summary>
    private RealTimeTraceFileParser.RevisionTBX GetTraceBackFileRevision(string identifier)
    {
        RealTimeTraceFileParser.RevisionTBX res = RevisionTBX.Unknown;

        if (identifier == IdentifierTBX_Rev1)
        {
            res = RevisionTBX.Rev1;
        }
        else if (identifier == IdentifierTBX_Rev2)
        {
            res = RevisionTBX.Rev2;
        }

        return res;
    }

    /// <summary>
    /// Builds a string from the null-terminated sbyte pointer and passes it to the string overload.
    /// </summary>
    unsafe private RealTimeTraceFileParser.RevisionTBX GetTraceBackFileRevision(sbyte* identifier)
    {
        RealTimeTraceFileParser.RevisionTBX res = GetTraceBackFileRevision(new System.String(identifier));
        return res;
    }

    /// <summary>
    /// Derives the mode and traceback revision from the marker, then reports whether bankindex is
    /// at or past the bank count for that kind of file.
    /// </summary>
    private bool IsBreakBankDataAccess(string identifier, int bankindex)
    {
        bool res = false;
        TraceMode mode = GetTraceModeByIdentifier(identifier);
        RevisionTBX revTBX = GetTraceBackFileRevision(identifier);

        res = this.IsBreakBankDataAccess(mode, revTBX, bankindex);
        return res;
    }

    /// <summary>
    /// Examples: RTM index 10 gives false and 11 gives true; TBM Rev2 index 11 gives false and 12
    /// gives true; TBM Rev1 or Unknown at 11 gives true. Modes outside the switch give false.
    /// </summary>
    private bool IsBreakBankDataAccess(TraceMode mode, RevisionTBX revTBX, int bankindex)
    {
        bool res = false;
        switch (mode)
        {
            case TraceMode.RTM:
            case TraceMode.HIM:
                res = (bankindex >= BankCount_RTX_HIX) ? true : false;
                break;

            case TraceMode.TBM:
                res = (bankindex >= GetTraceBackBankDataCount(revTBX)) ? true : false;
                break;
        }

        return res;
    }

    /// <summary>
    /// Unknown falls back to the Rev1 count of eleven.
    /// </summary>
    private int GetTraceBackBankDataCount(RealTimeTraceFileParser.RevisionTBX revTBX)
    {
        int res = BankCount_TBX_Rev1;

        switch (revTBX)
        {
            case RevisionTBX.Rev1:
                res = BankCount_TBX_Rev1;
                break;

            case RevisionTBX.Rev2:
                res = BankCount_TBX_Rev2;
                break;
        }

        return res;
    }
    /// <summary>
    /// Maps a marker to its mode. IdentifierTBX is the Rev2 spelling, so both traceback spellings
    /// give TBM; any unrecognised text defaults to RTM.
    /// </summary>
    private TraceMode GetTraceModeByIdentifier(string identifier)
    {
        TraceMode res = TraceMode.RTM;

        if (identifier == IdentifierRTX)
        {
            res = TraceMode.RTM;
        }
        else if (identifier == IdentifierHIX)
        {
            res = TraceMode.HIM;
        }
        else if (identifier == IdentifierTBX)
        {
            res = TraceMode.TBM;
        }
        else if (identifier == IdentifierTBX_Rev1)
        {
            res = TraceMode.TBM;
        }

        return res;
    }
}
