/*
 * Sits between the trace screens and the trigger access object. The constructor loads settings and
 * builds the wave buffer. Before each start, restart, trigger or bank-read command, it rebuilds
 * trgAccess's settings from the wave info with SetWaveData and then forwards the command.
 * Trace-back bank records are decoded into display strings, and that decoding writes sampling and
 * pre-trigger values back into the shared wave info. RelocateWaveData then realigns captured
 * samples into view buffers. The order matters: ReadTraceBackBankInfo, then GetTraceBackBankData,
 * then RelocateWaveData or GetLastReadAlarmDateTime. Observers subscribe through the AddObserver
 * methods and are notified after a real-time start.
 */
using System;
using System.Collections.Generic;
using Microsoft.VisualBasic;
using System.Windows.Forms;

/// <summary>
/// Owns, for one trace mode, the settings, the wave info object, the trigger access object and the
/// file parser. The parser is handed trgAccess's Data, DigitalData and DigitalGritch objects when
/// it is built.
/// </summary>
public class RtmDoc : IDisposable
{
    // 設定ファイル情報
    SettingInfo m_settingInfo;

    // リアルタイムトレース情報
    RtmWaveInfo m_rtmWaveInf;

    // 波形トレースアクセス(トリガ)
    TrgAccess trgAccess;

    // リアルタイムトレースファルパーサ
    RealTimeTraceFileParser fileParser;

    /// <summary>
    /// GetTraceStatus gets these values by casting Access.Data.Status, so the numbers must keep
    /// matching what Status holds. Each TraceBackTrg name is an alias with the same value as a base
    /// member, so ToString may print either name, and one switch cannot list both an alias and its
    /// base member.
    /// </summary>
    public enum TraceBackStatus : int
    {
        Tracing = 1,
        Cancel = 3,
        Nothing = 0,
        Terminate = 2,
        Error = 5,
        NoData = 6,
        TracingRecData = 4,

        // トレースバック画面での呼び名
        TraceBackTrgUnknownNumber = Nothing,
        TraceBackTrgRun = Tracing,
        TraceBackTrgComp = Terminate,
        TraceBackTrgCancel = Cancel,
        TraceBackTrgWait = TracingRecData,
        TraceBackTrgGetFailed = Error,
        TraceBackTrgGetFailed_NoBack = NoData
    }

    /// <summary>
    /// Used as a match key: any bank item whose name contains it is folded into one date row and
    /// one time row. The words of the timestamp are looked up as this label followed by "1", "2" or
    /// "3".
    /// </summary>
    const string TRG_DATE_TIME = "トリガ発生日時刻";
    const string TRG_DATE = "トリガ発生日";
    const string TRG_TIME = "トリガ発生時刻";
	/// <summary>
	/// English form of the match key. Its text ends in a space, so both the Contains test and the
	/// label-plus-digit lookups need item names that carry that space.
	/// </summary>
	const string E_TRG_DATE_TIME = "Alarm generation date ";
	const string E_TRG_DATE = "Alarm generation day";
	const string E_TRG_TIME = "Alarm generation time";

    /// <summary>
    /// Result of the last ReadTraceBackBankInfo. It starts at DE_ERR_NG, is reset to NG at the
    /// start of every read, and becomes DE_ERR_OK only when the bank read and the sampling check
    /// both pass; GetLastReadAlarmDateTime is gated on it.
    /// </summary>
    int m_LastTraceBackError;
    /// <summary>
    /// Date and time strings stored by GetTraceBackBankData when it formats the trigger date row
    /// and time row; they stay empty until that has run once.
    /// </summary>
    string m_LastReadTraceBackAlarmDate;
    string m_LastReadTraceBackAlarmTime;

    /// <summary>
    /// Private, so every instance goes through the mode-taking constructor that loads the settings.
    /// </summary>
    private RtmDoc() : base()
    {
    }

    /// <summary>
    /// Loads all settings for the mode before anything is built. trgAccess must exist before the
    /// parser, because the parser is handed trgAccess's buffer objects.
    /// </summary>
    public RtmDoc(TraceMode mode)
    {
        // 各種設定情報読込み
        m_settingInfo = new SettingInfo();
        // readInvInfo takes no mode, while the analog, digital and real-time reads do. The
        // trace-back bank setting is read last, and the wave buffer is only created after all the
        // reads.
        m_settingInfo.readInvInfo();
        m_settingInfo.readAnalogSourceInfo(mode);
        m_settingInfo.readDigitalSourceInfo(mode);
        m_settingInfo.readRealTimeTraceInfo(mode);
        // トレースバック情報読込み
        m_settingInfo.readTraceBackBankSetting();

        // バッファー作成
        m_rtmWaveInf = new RtmWaveInfo(mode);

        // 波形トレースアクセス(トリガ)生成
        trgAccess = new TrgAccess();

        // リアルタイムトレースファイルパーサーを生成する
        fileParser = new RealTimeTraceFileParser(m_rtmWaveInf, trgAccess.Data, trgAccess.DigitalData, trgAccess.DigitalGritch);

        // 初期化
        m_LastTraceBackError = (int)TrgAccess.CommNotifyInfo.DE_ERR_NG;
        // Gives GetLastReadAlarmDateTime defined strings; it returns "" anyway until a bank read
        // succeeds.
        m_LastReadTraceBackAlarmDate = "";
        m_LastReadTraceBackAlarmTime = "";
        
        return;
    }
    
    #region "ＩＤｉｓｐｏｓａｂｌｅコード",""

    // IDisposable
    private void releaseManagedRes()
    {
        // Only the wave info object is released. Nulling the field makes a second Dispose skip it.
        if ((m_rtmWaveInf != null)) {
            ((IDisposable)m_rtmWaveInf).Dispose();
            m_rtmWaveInf = null;
        }
    }

	// IDisposable
    protected virtual void Dispose(bool disposing)
    {
        // Managed resources are released only on the Dispose() path, where disposing is true.
        if (disposing) {
            releaseManagedRes();
        }
    }

	// IDisposable
    public void Dispose()
    {
		// このコードを変更しないでください。クリーンアップ コードを上の Dispose(ByVal Disposing As Boolean) に記述します。
        Dispose(true);
        // Tells the runtime that finalization is not needed for this object, since cleanup has
        // already run.
        GC.SuppressFinalize(this);
    }
    #endregion
    /// <summary>
    /// Handlers run after Start in RTM mode raises the update event, with this document as the
    /// sender.
    /// </summary>
    public void AddObserver(EventHandler h)
    {
        m_Handler += h;
    }
    
    /// <summary>
    /// Subscribes to the graph line event; its raiser is protected, so only this class or a
    /// subclass fires it.
    /// </summary>
    public void AddObserver_GraphLineInfo(EventHandler h)
    {
        m_GraphLineHandler += h;
    }
    
    /// <summary>
    /// Subscribes to the graph position event; as with the line event, only this class or a
    /// subclass can raise it.
    /// </summary>
    public void AddObserver_GraphPosInfo(EventHandler h)
    {
        m_GraphPosHandler += h;
    }
    
    /// <summary>
    /// Returns the shared wave info reference, so callers edit the same settings that SetWaveData
    /// sends and the bank decoders overwrite.
    /// </summary>
    public RtmWaveInfo getRtmWaveInfo()
    {
        return m_rtmWaveInf;
    }
    
    /// <summary>
    /// Returns the settings loaded in the constructor; nothing in this class reloads them.
    /// </summary>
    public SettingInfo getSettingInfo()
    {
        return m_settingInfo;
    }

    /// <summary>
    /// The cast does no range check: an unknown status number comes back as a TraceBackStatus
    /// holding that number.
    /// </summary>
    public RtmDoc.TraceBackStatus GetTraceStatus()
    {
        return (RtmDoc.TraceBackStatus)Access.Data.Status;
    }
    
    // 波形トレース開始要求コマンド送信
    public int Start(TraceMode mode, int bankNo)
    {
        // Returns a device or trigger code. Every known mode first rebuilds the trigger settings.
        // RTM then starts a real-time trace and notifies observers, HIM starts a historical trace,
        // and TBM starts a trace back from bankNo, the only mode that uses it.
        int iRet;
        bool bRet = true;
        
        // リアルタイムトレース＆INV波形：DIF-LESだけは、トリガ発生周期が短いと送信データが順番通りに
        // DBGToolとIFに送られない
        if (m_rtmWaveInf.m_stRtmWaveInf.astAnalogCh[0].byKisyuCode == (byte)1 & m_rtmWaveInf.m_stRtmWaveInf.astAnalogCh[0].byGenerationCode == (byte)2) {
            // This check sits ahead of the mode switch, so it applies to all three modes. The
            // single & evaluates both comparisons, which gives the same result here as &&.
            return (int)DBGIf.DE_ERR_POINT_OVER;
        }

        // 波形トレースアクセス(トリガ)の設定情報を波形トレース情報から作成
        switch (mode) {
            case TraceMode.RTM:
                // SetWaveData runs before Start because it builds the trigger settings from the
                // current wave info; if it fails, no start command is sent.
                bRet = trgAccess.SetWaveData(m_rtmWaveInf.m_stRtmWaveInf, mode);
                if (bRet == false) {
                    return (int)DBGIf.DE_ERR_POINT_OVER;
                }
                
                // 波形トレースアクセス(トリガ) 開始
                iRet = trgAccess.Start(TrgAccess.StartKind.RealTimeTrace, 0);
                
                // データ更新通知
                raise_m_Handler(this, new EventArgs());
                
                // Observers were notified before this return, so they run whether or not iRet
                // reports success.
                return iRet;
            // Historical trace uses the same settings step as RTM but raises no update event.
            // Access returns trgAccess, so the same object receives the command.
            case TraceMode.HIM:
                bRet = trgAccess.SetWaveData(m_rtmWaveInf.m_stRtmWaveInf, mode);
                if (bRet == false) {
                    return (int)DBGIf.DE_ERR_POINT_OVER;
                }
                
                // 履歴トレース開始
                iRet = Access.Start(TrgAccess.StartKind.HistoricalTrace, 0);
                
                return iRet;
            // Trace back passes bankNo to Start, while the real-time and historical starts pass 0.
            case TraceMode.TBM:
                bRet = trgAccess.SetWaveData(m_rtmWaveInf.m_stRtmWaveInf, mode);
                if (bRet == false) {
                    return (int)DBGIf.DE_ERR_POINT_OVER;
                }
                
                // 波形トレースアクセス(トリガ) 開始
                iRet = Access.Start(TrgAccess.StartKind.TraceBack, bankNo);
                
                return iRet;
            default:
                // Any other mode gets ER_NP_WAVE_FORM without any call to trgAccess.
                return (int)TrgAccess.CommandNotifyErrorInfo.ER_NP_WAVE_FORM;
        }
    }
    
    //履歴トレース退避関連処理
    public int ReHistricalCommand(TraceMode mode)
    {
        // Sends the wave settings, then the re-historical command along with the wave info
        // structure. Returns DE_ERR_POINT_OVER if SetWaveData fails, otherwise whatever the
        // command returns.
        int iRet;
        bool bRet;
        //波形トレースアクセス(トリガ)の設定情報を波形トレース情報から作成
        bRet = trgAccess.SetWaveData(m_rtmWaveInf.m_stRtmWaveInf, mode);
        if (bRet == false) {
            return (int)DBGIf.DE_ERR_POINT_OVER;
        }
        
        //波形トレースアクセス(トリガ) 開始
        iRet = Access.ReHistricalCommand(m_rtmWaveInf.m_stRtmWaveInf);
        return iRet;
    }
    
    // 波形トレース再開要求コマンド送信
    public int ReStart(TraceMode mode)
    {
        // Runs the same first-channel code check as Start, and also refuses when no analog channel
        // is configured. All three refusals return DE_ERR_POINT_OVER, so the code alone does not
        // say which check failed.
        int iRet;
        bool bRet;
        // リアルタイムトレース＆INV波形：DIF-LESだけは、トリガ発生周期が短いと送信データが順番通りに
        // DBGToolとIFに送られない
        if (m_rtmWaveInf.m_stRtmWaveInf.astAnalogCh[0].byKisyuCode == (byte)1 & m_rtmWaveInf.m_stRtmWaveInf.astAnalogCh[0].byGenerationCode == (byte)2) {
            return (int)DBGIf.DE_ERR_POINT_OVER;
        }
        
        // アナログチャネルが１個もない場合はエラー(INV水色のみ)
        if (m_rtmWaveInf.m_stRtmWaveInf.nNumOfAnalogCh == 0) {
            // Checked before SetWaveData, so no settings are sent when nNumOfAnalogCh is 0.
            return (int)DBGIf.DE_ERR_POINT_OVER;
        }
        
        // 波形トレースアクセス(トリガ)の設定情報を波形トレース情報から作成
        bRet = trgAccess.SetWaveData(m_rtmWaveInf.m_stRtmWaveInf, mode);
        if (bRet == false) {
            return (int)DBGIf.DE_ERR_POINT_OVER;
        }
        
        // 波形トレースアクセス(トリガ) 開始
        iRet = Access.ReStart(m_rtmWaveInf.m_stRtmWaveInf);
        return iRet;
    }

    // 波形トレース中止要求コマンド送信
    public bool Stop(int mode)
    {
        // Values 0, 1 and 2 select DC_STOP_INIT, DC_STOP_STILL_RUN and DC_STOP_CANCEL_REQUEST. Any
        // other value leaves StopMode at 0, and that 0 is passed to trgAccess.Stop as it is.
        int StopMode = 0;
        switch (mode) {
            case 0:
                StopMode = (int)DBGIf.DC_STOP_INIT;  // 波形トレース中止(初期停止)要求から変更
                break;
            case 1:
                StopMode = (int)DBGIf.DC_STOP_STILL_RUN;  // 波形トレース中止(初期停止解除)要求から変更
                break;
            case 2:
                StopMode = (int)DBGIf.DC_STOP_CANCEL_REQUEST;  // 波形トレース中止(中停止)要求から変更
                break;
        }
        
        bool result = trgAccess.Stop(StopMode);
        return result;
    }
    
    // リアルタイムトレースのスレッドの停止処理
    public void ThreadStop()
    {
        // Delegates to trgAccess. Stop and ThreadStop are separate calls, and neither one invokes
        // the other here.
        trgAccess.ThreadStop();
    }
    
    /// <summary>
    /// Passes the path, the display range, both cursor positions, the text rows with their count
    /// and size, the language and the autosave flag to the parser unchanged, and returns the
    /// parser's code.
    /// </summary>
    public int SaveFile(string path, TraceMode mode, int startPos, int endPos, int cursolA, int cursolB, string[] data, int count, int size, string language, int autosave)
    {
        int Ret = 0;
        // 波形生成
        Ret = fileParser.Write(path, mode, startPos, endPos, cursolA, cursolB, data, count, size, language, autosave);
        return Ret;
    }

    /// <summary>
    /// UpdateDigitalData is called only after Read returns, and it is called even when Read returns
    /// null. The returned rows come from the parser.
    /// </summary>
    public string[] OpenFile(string path, TraceMode mode)
    {
        string[] data = null;
        
        // 波形生成
        data = fileParser.Read(path, mode);
        Access.UpdateDigitalData();
        return data;
    }

    /// <summary>
    /// Forwards to trgAccess; this class keeps no ring-buffer state of its own.
    /// </summary>
    public void ResetOffRingBuffSts()
    {
        trgAccess.ResetOffRingBuffSts();
    }

    /// <summary>
    /// Builds the row labels for the bank screen from the setting table's item names; "us" selects
    /// the English key and any other value the Japanese one. Items containing the date-time key are
    /// words of one timestamp, so the first of them becomes a date row and a time row and the rest
    /// are dropped. For example, items A, key1, key2, key3, B give A, date, time, B.
    /// </summary>
    public string[] GetTraceBackBankSetting(string langage)
    {
        List<string> dataList = null;
        TRACE_BACK_BANK_INFO info = null;
        TRACE_BACK_BANK_ITEM val = null;
        bool flg;


        dataList = new List<string>();
        // Same call as in ReadTraceBackBankInfo and GetTraceBackBankData, so all three see one
        // table and one item order.
        info = m_settingInfo.getTraceBackBankSetting(1, 3);
        // Ensures the date and time rows are added only once, even though several items match the
        // key.
        flg = false;

        foreach (TRACE_BACK_BANK_ITEM val_loopVariable in info.items) {
            val = val_loopVariable;
            // Exact, case-sensitive comparison: "US" or "en" falls through to the Japanese branch.
            if ((langage == "us")) {
                if (val.name.Contains(E_TRG_DATE_TIME)) { //重複して削除
                    if (flg == false) {
                        dataList.Add(E_TRG_DATE);
                        dataList.Add(E_TRG_TIME);
                        flg = true;
                    }
                } else {
                    dataList.Add(val.name);
                }
            } else {
                if (val.name.Contains(TRG_DATE_TIME)) { // 重複して削除
                    if (flg == false) {
                        dataList.Add(TRG_DATE);
                        dataList.Add(TRG_TIME);
                        flg = true;
                    }
                } else {
                    dataList.Add(val.name);
                }
            }
        }
        return dataList.ToArray();
    }

    // 最後に読み込んだバンクのアラーム発生日時（読込みに失敗していれば空）
    public string GetLastReadAlarmDateTime()
    {
        // Returns "" unless the last ReadTraceBackBankInfo succeeded. Otherwise it joins the
        // strings stored by the last GetTraceBackBankData with a space, so call that after the
        // read; if not, the result holds an earlier bank's values, or a lone space if none were
        // ever stored.
        if (m_LastTraceBackError != (int)TrgAccess.CommNotifyInfo.DE_ERR_OK) {
            return "";
        }
        return m_LastReadTraceBackAlarmDate + " " + m_LastReadTraceBackAlarmTime;
    }

    /// <summary>
    /// Returns the comparison labels in a fixed order that GetTraceBackBankData reads by index. The
    /// order is: 0 date, 1 date-time key, 2 time, 3 bank status, 4 and 5 its two values, 6 sampling
    /// time, 7 low, 8 station, 9 and 10 its values, 11 alarm code, 12 pre-trigger points, 13 high,
    /// 14 user trigger, 15 and 16 no and yes. Inserting an entry shifts every later index in both
    /// lists.
    /// </summary>
    public string[] GetnameCmpLists(string langage)
    {
        List<string> dataList = null;

        dataList = new List<string>();
        // Same language rule as GetTraceBackBankSetting. Both lists hold 17 entries, and each
        // label must equal the item names in the setting table exactly, or lookups fall through to
        // "error".
        if ((langage == "us")) {
            dataList.Add(E_TRG_DATE);
            dataList.Add(E_TRG_DATE_TIME);
            dataList.Add(E_TRG_TIME); // 比較用の文字列
            dataList.Add("Bank status");
            dataList.Add("Data nothing");
            dataList.Add("Data existence");
            dataList.Add("Sampling time");
            dataList.Add("Low");
            dataList.Add("Own station/Other station");
            dataList.Add("Own station");
            dataList.Add("Other station");
            dataList.Add("Alarm code");
            dataList.Add("Pre-trigger points");
            dataList.Add("High");
            dataList.Add("User detection trigger");
            dataList.Add("No");
            dataList.Add("Yes");
        } else {
            dataList.Add(TRG_DATE);
            dataList.Add(TRG_DATE_TIME);
            dataList.Add(TRG_TIME); // 比較用の文字列
            dataList.Add("バンクステータス");
            dataList.Add("データ無");
            dataList.Add("データ有");
            dataList.Add("サンプリング時間");
            dataList.Add("低速");
            dataList.Add("自局／他局");
            dataList.Add("自局");
            dataList.Add("他局");
            dataList.Add("アラームコード");
            dataList.Add("トリガ前ポイント数");
            dataList.Add("高速");
            dataList.Add("ユーザトリガ検出");
            dataList.Add("無");
            dataList.Add("有");
        }
        return dataList.ToArray();
    }

    // トレースバックバンク設定データの読み込みを行います
    public int ReadTraceBackBankInfo(int bankNo, TraceMode mode)
    {
        // Sends the wave settings, then reads bank bankNo against the setting table.
        // GetTraceBackBankData and RelocateWaveData later take the record from
        // Access.TraceCommand.TraceBackBankReadInfo. The flag is set to NG first and to OK only at
        // the end, so any early return leaves the alarm time unavailable.
        int result, rev;
        WrapTraceBackBankReadInfo rdata = null;
        TRACE_BACK_BANK_INFO table = null;

        table = m_settingInfo.getTraceBackBankSetting(1, 3);
        m_LastTraceBackError = (int)TrgAccess.CommNotifyInfo.DE_ERR_NG;

        // 波形トレースアクセス(トリガ)の設定情報を波形トレース情報から作成
        bool bRet = trgAccess.SetWaveData(m_rtmWaveInf.m_stRtmWaveInf, mode);
        if (bRet == false) {
            return (int)DBGIf.DE_ERR_POINT_OVER;
        }

        rev = Access.ReadTraceBackBankInfo(bankNo, table);
        // A failing read code is returned unchanged, so callers can see device codes here as well
        // as DE_ERR_POINT_OVER.
        if (rev != (int)DBGIf.DE_ERR_OK) {
            return rev;
        }

        rdata = Access.TraceCommand.TraceBackBankReadInfo;
        // A zero from GetAcr_us for the record's K82Setting rejects the bank with
        // DE_ERR_POINT_OVER, and the flag stays NG.
        if (m_rtmWaveInf.m_stRtmWaveInf.GetAcr_us(rdata.K82Setting) == 0) {
            return (int)DBGIf.DE_ERR_POINT_OVER;
        }

        m_LastTraceBackError = (int)TrgAccess.CommNotifyInfo.DE_ERR_OK;
        result = (int)TrgAccess.CommNotifyInfo.DE_ERR_OK;
        return result;
    }

    // 選択したバンクの受信情報の表示
    // double型にすると撮り込んだ波形と周期が比較する時に、合わないので　単位はｍｓで統一します
    public string[] GetTraceBackBankData(string code)
    {
        // Produces one display string per row of GetTraceBackBankSetting(code), in the same order.
        // Each row's value is found by matching its label against the setting table and taking
        // rdata at that table index, so the record must follow the table's item order. The method
        // also writes sampling indices, sampling times and pre-trigger counts into the wave info
        // and stores the alarm date and time.
        string data;
        WrapTraceBackBankReadInfo rdata = null;
        double Sampling = 0;
        string[] items = null;
        string[] namelist = null;
        string name;

        TRACE_BACK_BANK_INFO table = null;
        // Same table as ReadTraceBackBankInfo used, so table indices line up with rdata.
        table = m_settingInfo.getTraceBackBankSetting(1, 3);
        List<string> data_List = new List<string>();

        items = GetTraceBackBankSetting(code);
        namelist = GetnameCmpLists(code);

        // Call ReadTraceBackBankInfo first; this takes whatever record trgAccess currently holds.
        rdata = Access.TraceCommand.TraceBackBankReadInfo;

        // 必要な情報を取り出して表示する用のリストに格納
        foreach (string name_loopVariable in items) {
            name = name_loopVariable;
            // Reset for each row: "error" stands until a table item matches, and Sampling goes
            // back to 0 so one row's value cannot carry into the next.
            data = "error";
            Sampling = 0;
            // Date row. The words named key+"1" and key+"2" are searched separately, and a missing
            // word leaves its parts at 0.
            if (name == namelist[0]) {
                int year = 0;
                int month = 0;
                int day = 0;
                for (int idx = 0; idx < table.items.Length; idx++) {
                    if ((namelist[1] + "1") == table.items[idx].name) {
                        // The shift binds before &, so this is (w >> 8) & 0xff. Word 1's high byte
                        // plus 2000 gives the year, and its low byte gives the month.
                        year = ((int)rdata[idx] >> 8 & 0xff) + 2000;
                        month = (int)rdata[idx] & 0xff;
                        break;
                    }
                }

                for (int idx = 0; idx < table.items.Length; idx++) {
                    if ((namelist[1] + "2") == table.items[idx].name) {
                        // Word 2's high byte is the day; its low byte is the hour, which the time
                        // row reads.
                        day = ((int)rdata[idx] >> 8 & 0xff);
                        break;
                    }
                }
                // No zero padding: month and day print as one or two digits, unlike the time row.
                // The string is stored for GetLastReadAlarmDateTime.
                data = string.Format("{0}/{1}/{2}", year, month, day);
                m_LastReadTraceBackAlarmDate = data;
            } else if (name == namelist[2]) { // トリガ発生時刻
                int hour = 0;
                int minute = 0;
                int second = 0;
                // Hour comes from word 2's low byte, and minute and second from word 3's high and
                // low bytes.
                for (int idx = 0; idx < table.items.Length; idx++) {
                    if ((namelist[1] + "2") == table.items[idx].name) {
                        hour = (int)rdata[idx] & 0xff;
                        break;
                    }
                }

                for (int idx = 0; idx < table.items.Length; idx++) {
                    if ((namelist[1] + "3") == table.items[idx].name) {
                        minute = (int)rdata[idx] >> 8 & 0xff;
                        second = (int)rdata[idx] & 0xff;
                        break;
                    }
                }
                // D2 pads each part to two digits. Example: word 2 = 0x0C07 and word 3 = 0x1E2D
                // give hour 7, minute 30 and second 45, printed as "07:30:45".
                data = string.Format("{0:D2}:{1:D2}:{2:D2}", hour, minute, second);
                m_LastReadTraceBackAlarmTime = data;
            } else {
                for (int idx = 0; idx < table.items.Length; idx++) {
                    // Other rows take their value from the first table item whose name equals the
                    // label. The raw number is the default text, so codes not handled by a switch
                    // below show as plain numbers.
                    if ((name == table.items[idx].name)) {
                        byte data2;
                        int data3;

                        data = rdata[idx].ToString();
                        // システム1~8チャンネル有無　
                        // 0が無 1が有
                        if (name == namelist[3]) { // データ有無
                            // Bank status: 0 and 1 map to the no-data and data labels; any other
                            // value stays numeric.
                            data3 = (int)rdata[idx];
                            switch (data3) {
                                case 0:
                                    data = namelist[4];
                                    break;
                                case 1:
                                    data = namelist[5];
                                    break;
                            }
                            // ミニウェーブのサンプリング時間で入っているので
                            // 瞬停だと20msになるので計算で求めます
                        } else if (name.Contains(namelist[6])) { // サンプリング時間
                            // This branch uses Contains, so both the high and the low sampling
                            // rows land here. Codes 0 and 1 write nHighSamplingIndex, and 2 to 13
                            // write nSamplingIndex, whichever row is being decoded. For 0 to 2 the
                            // text is the microsecond value without a unit, while Sampling holds
                            // milliseconds; for example 1250 µs shows "1,250.000" and stores 1.25.
                            switch ((int)rdata[idx]) {
                                case 0:
                                    m_rtmWaveInf.m_stRtmWaveInf.nHighSamplingIndex = 0;
                                    data = m_rtmWaveInf.m_stRtmWaveInf.GetHighSamplingTime_us(0, rdata.K82Setting).ToString("#,##0.000");
                                    Sampling = m_rtmWaveInf.m_stRtmWaveInf.GetHighSamplingTime_us(0, rdata.K82Setting) / 1000.0;
                                    break;
                                case 1:
                                    m_rtmWaveInf.m_stRtmWaveInf.nHighSamplingIndex = 1;
                                    data = m_rtmWaveInf.m_stRtmWaveInf.GetHighSamplingTime_us(1, rdata.K82Setting).ToString("#,##0.000");
                                    Sampling = m_rtmWaveInf.m_stRtmWaveInf.GetHighSamplingTime_us(1, rdata.K82Setting) / 1000.0;
                                    break;
                                case 2:
                                    m_rtmWaveInf.m_stRtmWaveInf.nSamplingIndex = 2;
                                    data = m_rtmWaveInf.m_stRtmWaveInf.GetLowSamplingTime_us(rdata.K82Setting).ToString("#,##0.000");
                                    Sampling = m_rtmWaveInf.m_stRtmWaveInf.GetLowSamplingTime_us(rdata.K82Setting) / 1000.0;
                                    break;
                                case 3:
                                    m_rtmWaveInf.m_stRtmWaveInf.nSamplingIndex = 3;
                                    data = "1ms";
                                    Sampling = 1;
                                    break;
                                case 4:
                                    m_rtmWaveInf.m_stRtmWaveInf.nSamplingIndex = 4;
                                    data = "2ms";
                                    Sampling = 2;
                                    break;
                                case 5:
                                    m_rtmWaveInf.m_stRtmWaveInf.nSamplingIndex = 5;
                                    data = "5ms";
                                    Sampling = 5;
                                    break;
                                case 6:
                                    m_rtmWaveInf.m_stRtmWaveInf.nSamplingIndex = 6;
                                    data = "10ms";
                                    Sampling = 10;
                                    break;
                                case 7:
                                    m_rtmWaveInf.m_stRtmWaveInf.nSamplingIndex = 7;
                                    data = "20ms";
                                    Sampling = 20;
                                    break;
                                case 8:
                                    m_rtmWaveInf.m_stRtmWaveInf.nSamplingIndex = 8;
                                    data = "30ms";
                                    Sampling = 30;
                                    break;
                                case 9:
                                    m_rtmWaveInf.m_stRtmWaveInf.nSamplingIndex = 9;
                                    data = "50ms";
                                    Sampling = 50;
                                    break;
                                case 10:
                                    m_rtmWaveInf.m_stRtmWaveInf.nSamplingIndex = 10;
                                    data = "100ms";
                                    Sampling = 100;
                                    break;
                                case 11:
                                    m_rtmWaveInf.m_stRtmWaveInf.nSamplingIndex = 11;
                                    data = "200ms";
                                    Sampling = 200;
                                    break;
                                case 12:
                                    m_rtmWaveInf.m_stRtmWaveInf.nSamplingIndex = 12;
                                    data = "500ms";
                                    Sampling = 500;
                                    break;
                                case 13:
                                    m_rtmWaveInf.m_stRtmWaveInf.nSamplingIndex = 13;
                                    data = "1s";
                                    Sampling = 1000;
                                    break;
                            }

                            // The label picks the target field, not the code: a row containing the
                            // low label writes nSamplingTime, and any other sampling row writes
                            // nHighSamplingTime. An unlisted code writes 0 to that field.
                            if (name.Contains(namelist[7])) { // 低速
                                m_rtmWaveInf.m_stRtmWaveInf.nSamplingTime = Sampling;
                            } else {
                                m_rtmWaveInf.m_stRtmWaveInf.nHighSamplingTime = Sampling;
                            }
                        } else if (name == namelist[8]) { // 自局／他局
                            // Station flag: 0 and 1 map to the own and other labels; any other
                            // value stays numeric.
                            switch ((int)rdata[idx]) {
                                case 0:
                                    data = namelist[9];
                                    break;
                                case 1:
                                    data = namelist[10];
                                    break;
                            }
                        } else if (name == namelist[11]) { // アラームコード
                            // Only the low byte selects the name; for example 0x0114 gives 20,
                            // which shows "OC". Values above 63 keep the raw full-word number as
                            // their text.
                            data2 = (byte)((int)rdata[idx] & 0xff);
                            switch (data2) {
                                case 0:
                                    data = "---";
                                    break;
                                case 1:
                                    data = "IPE";
                                    break;
                                case 2:
                                    data = "dbH";
                                    break;
                                case 3:
                                    data = "dCF";
                                    break;
                                case 4:
                                    data = "dＯ";
                                    break;
                                case 5:
                                    data = "EF";
                                    break;
                                case 6:
                                    data = "Er1";
                                    break;
                                case 7:
                                    data = "Er2";
                                    break;
                                case 8:
                                    data = "Er3";
                                    break;
                                case 9:
                                    data = "Er4";
                                    break;
                                case 10:
                                    data = "Er5";
                                    break;
                                case 11:
                                    data = "Er6";
                                    break;
                                case 12:
                                    data = "Er7";
                                    break;
                                case 13:
                                    data = "Er8";
                                    break;
                                case 14:
                                    data = "Er9";
                                    break;
                                case 15:
                                    data = "ErA";
                                    break;
                                case 16:
                                    data = "Erb";
                                    break;
                                case 17:
                                    data = "Lin";
                                    break;
                                case 18:
                                    data = "LU";
                                    break;
                                case 19:
                                    data = "nrb";
                                    break;
                                case 20:
                                    data = "OC";
                                    break;
                                case 21:
                                    data = "OH1";
                                    break;
                                case 22:
                                    data = "OH2";
                                    break;
                                case 23:
                                    data = "OH3";
                                    break;
                                case 24:
                                    data = "OH4";
                                    break;
                                case 25:
                                    data = "OL1";
                                    break;
                                case 26:
                                    data = "OL2";
                                    break;
                                case 27:
                                    data = "OL3";
                                    break;
                                case 28:
                                    data = "OLU";
                                    break;
                                case 29:
                                    data = "OS";
                                    break;
                                case 30:
                                    data = "OU";
                                    break;
                                case 31:
                                    data = "PbF";
                                    break;
                                case 32:
                                    data = "PG";
                                    break;
                                case 33:
                                    data = "Ar1";
                                    break;
                                case 34:
                                    data = "Ar2";
                                    break;
                                case 35:
                                    data = "Ar3";
                                    break;
                                case 36:
                                    data = "Ar4";
                                    break;
                                case 37:
                                    data = "Ar5";
                                    break;
                                case 38:
                                    data = "Ar6";
                                    break;
                                case 39:
                                    data = "Ar7";
                                    break;
                                case 40:
                                    data = "Ar8";
                                    break;
                                case 41:
                                    data = "Ar9";
                                    break;
                                case 42:
                                    data = "ArA";
                                    break;
                                case 43:
                                    data = "Arb";
                                    break;
                                case 44:
                                    data = "ArC";
                                    break;
                                case 45:
                                    data = "Ard";
                                    break;
                                case 46:
                                    data = "ArE";
                                    break;
                                case 47:
                                    data = "ArF";
                                    break;
                                case 48:
                                    data = "dbA";
                                    break;
                                case 49:
                                    data = "ECF";
                                    break;
                                case 50:
                                    data = "ErH";
                                    break;
                                case 51:
                                    data = "Err";
                                    break;
                                case 52:
                                    data = "LOC";
                                    break;
                                case 53:
                                    data = "dFA";
                                    break;
                                case 54:
                                    data = "Et1";
                                    break;
                                case 55:
                                    data = "ET2";
                                    break;
                                case 56:
                                    data = "EC";
                                    break;
                                case 57:
                                    data = "AF";
                                    break;
                                case 58:
                                    data = "dL1";
                                    break;
                                case 59:
                                    data = "dL2";
                                    break;
                                case 60:
                                    data = "dL3";
                                    break;
                                case 61:
                                    data = "OPL";
                                    break;
                                case 62:
                                    data = "SiF";
                                    break;
                                case 63:
                                    data = "Srf";
                                    break;
                            }
                        } else if (name.Contains(namelist[12])) { // トリガ前ポイント数
                            // A label that also contains the high label writes nNumOfHighPreTrig;
                            // otherwise it writes nNumOfPreTrig. The value is cast to short, the
                            // row text stays the raw number, and RelocateWaveData reads both
                            // counts.
                            if (name.Contains(namelist[13])) {
                                m_rtmWaveInf.m_stRtmWaveInf.nNumOfHighPreTrig = (short)(int)rdata[idx];
                            } else {
                                m_rtmWaveInf.m_stRtmWaveInf.nNumOfPreTrig = (short)(int)rdata[idx];
                            }
                        } else if (name == namelist[14]) { // ユーザトリガ検出
                            // Only bit 2 is read. For example, 6 (binary 110) gives 1, shown as
                            // yes; 3 (binary 011) gives 0, shown as no.
                            int kind = ((int)rdata[idx] & 4) >> 2;
                            switch (kind) {
                                case 0:
                                    data = namelist[15];
                                    break;
                                case 1:
                                    data = namelist[16];
                                    break;
                            }
                        }
                        // Stops at the first matching item, so if the table has duplicate names
                        // the earliest one wins.
                        break;
                    }
                }
            }
            // One entry is added for every row, even when nothing matched, which keeps the result
            // aligned with GetTraceBackBankSetting.
            data_List.Add(data);
        }
        return data_List.ToArray();
    }

    // 正規化処理
    public unsafe void RelocateWaveData()
    {
        // Realigns a mixed-rate capture. For each selected channel it copies samples spaced
        // sampleNum apart, starting at syncPos, from the channel's base buffer to the start of its
        // view buffer, Access.Data.Count times. It reads the last bank record's K82Setting and the
        // pre-trigger counts written by GetTraceBackBankData, so it must run after both.
        WrapTraceBackBankReadInfo rdata = null;
        rdata = Access.TraceCommand.TraceBackBankReadInfo;
        double HSampling = m_rtmWaveInf.m_stRtmWaveInf.GetHighSamplingTime_us(rdata.K82Setting);
        double LSampling = m_rtmWaveInf.m_stRtmWaveInf.GetLowSamplingTime_us(rdata.K82Setting);

        // 低速/高速　何回必要か
		double sampleNum = HSampling / LSampling;

		// 同期格納位置
		double syncPos = m_rtmWaveInf.m_stRtmWaveInf.nNumOfPreTrig - 1 - m_rtmWaveInf.m_stRtmWaveInf.nNumOfHighPreTrig * sampleNum;

		// sampleNum and syncPos are computed before this test. Double division by zero yields
		// Infinity or NaN instead of throwing, and the test keeps those values from being used.
		// Equal rates also skip the work.
		if (!((HSampling == 0) || (LSampling == 0))) {
			if ((HSampling != LSampling)) {
				// 振分先の開始アドレスを取得する
				// アナログ
				int* baseAnalogCh1 = Access.Data.Ch1Reference;
				int* baseAnalogCh2 = Access.Data.Ch2Reference;
				int* baseAnalogCh3 = Access.Data.Ch3Reference;
				int* baseAnalogCh4 = Access.Data.Ch4Reference;
				int* baseAnalogCh5 = Access.Data.Ch5Reference;
				int* baseAnalogCh6 = Access.Data.Ch6Reference;
				int* baseAnalogCh7 = Access.Data.Ch7Reference;
				int* baseAnalogCh8 = Access.Data.Ch8Reference;

				// デジタル
				byte* baseDigitalCh1 = Access.DigitalData.Ch1Reference;
				byte* baseDigitalCh2 = Access.DigitalData.Ch2Reference;
				byte* baseDigitalCh3 = Access.DigitalData.Ch3Reference;
				byte* baseDigitalCh4 = Access.DigitalData.Ch4Reference;
				byte* baseDigitalCh5 = Access.DigitalData.Ch5Reference;
				byte* baseDigitalCh6 = Access.DigitalData.Ch6Reference;
				byte* baseDigitalCh7 = Access.DigitalData.Ch7Reference;
				byte* baseDigitalCh8 = Access.DigitalData.Ch8Reference;
				byte* baseDigitalCh9 = Access.DigitalData.Ch9Reference;
				byte* baseDigitalCh10 = Access.DigitalData.Ch10Reference;
				byte* baseDigitalCh11 = Access.DigitalData.Ch11Reference;
				byte* baseDigitalCh12 = Access.DigitalData.Ch12Reference;
				byte* baseDigitalCh13 = Access.DigitalData.Ch13Reference;
				byte* baseDigitalCh14 = Access.DigitalData.Ch14Reference;
				byte* baseDigitalCh15 = Access.DigitalData.Ch15Reference;
				byte* baseDigitalCh16 = Access.DigitalData.Ch16Reference;

				// ビューのアルゴリズム用にアナログチャネル数分の振分先開始アドレスを宣言
				int* analogChannnel1 = null;
				int* analogChannnel2 = null;
				int* analogChannnel3 = null;
				int* analogChannnel4 = null;
				int* analogChannnel5 = null;
				int* analogChannnel6 = null;
				int* analogChannnel7 = null;
				int* analogChannnel8 = null;
				// ビューのアルゴリズム用にデジタルチャネル数分の振分先開始アドレスを宣言
				byte* digitalChannnel1 = null;
				byte* digitalChannnel2 = null;
				byte* digitalChannnel3 = null;
				byte* digitalChannnel4 = null;
				byte* digitalChannnel5 = null;
				byte* digitalChannnel6 = null;
				byte* digitalChannnel7 = null;
				byte* digitalChannnel8 = null;
				byte* digitalChannnel9 = null;
				byte* digitalChannnel10 = null;
				byte* digitalChannnel11 = null;
				byte* digitalChannnel12 = null;
				byte* digitalChannnel13 = null;
				byte* digitalChannnel14 = null;
				byte* digitalChannnel15 = null;
				byte* digitalChannnel16 = null;


				// アナログchの開始アドレスを取得
				for (int i = 0; i < getRtmWaveInfo().m_stRtmWaveInf.nNumOfAnalogCh; i++) {
					switch (i) {
						case 0:
							analogChannnel1 = Access.Data.Ch1ViewReference;
							break;
						case 1:
							analogChannnel2 = Access.Data.Ch2ViewReference;
							break;
						case 2:
							analogChannnel3 = Access.Data.Ch3ViewReference;
							break;
						case 3:
							analogChannnel4 = Access.Data.Ch4ViewReference;
							break;
						case 4:
							analogChannnel5 = Access.Data.Ch5ViewReference;
							break;
						case 5:
							analogChannnel6 = Access.Data.Ch6ViewReference;
							break;
						case 6:
							analogChannnel7 = Access.Data.Ch7ViewReference;
							break;
						case 7:
							analogChannnel8 = Access.Data.Ch8ViewReference;
							break;
					}
				}

				// デジタルchの開始アドレスを取得
				for (int i = 0; i < getRtmWaveInfo().m_stRtmWaveInf.nNumOfDigitalCh; i++) {
					switch (i) {
						case 0:
							digitalChannnel1 = Access.DigitalData.Ch1ViewReference;
							break;
						case 1:
							digitalChannnel2 = Access.DigitalData.Ch2ViewReference;
							break;
						case 2:
							digitalChannnel3 = Access.DigitalData.Ch3ViewReference;
							break;
						case 3:
							digitalChannnel4 = Access.DigitalData.Ch4ViewReference;
							break;
						case 4:
							digitalChannnel5 = Access.DigitalData.Ch5ViewReference;
							break;
						case 5:
							digitalChannnel6 = Access.DigitalData.Ch6ViewReference;
							break;
						case 6:
							digitalChannnel7 = Access.DigitalData.Ch7ViewReference;
							break;
						case 7:
							digitalChannnel8 = Access.DigitalData.Ch8ViewReference;
							break;
						case 8:
							digitalChannnel9 = Access.DigitalData.Ch9ViewReference;
							break;
						case 9:
							digitalChannnel10 = Access.DigitalData.Ch10ViewReference;
							break;
						case 10:
							digitalChannnel11 = Access.DigitalData.Ch11ViewReference;
							break;
						case 11:
							digitalChannnel12 = Access.DigitalData.Ch12ViewReference;
							break;
						case 12:
							digitalChannnel13 = Access.DigitalData.Ch13ViewReference;
							break;
						case 13:
							digitalChannnel14 = Access.DigitalData.Ch14ViewReference;
							break;
						case 14:
							digitalChannnel15 = Access.DigitalData.Ch15ViewReference;
							break;
						case 15:
							digitalChannnel16 = Access.DigitalData.Ch16ViewReference;
							break;
					}
				}

				// 正規化処理開始
				// 実際に高速なアナログ・デジタル点数をチェックする
				int analogHSamplingCount, analogRealChannel, digitalRealChannel;
				bool isAnalogRealChannel;

				analogHSamplingCount = 0;
				analogRealChannel = 0;
				digitalRealChannel = 0;
				isAnalogRealChannel = false;

				// アナログ
				if (analogChannnel1 != null) {
					// A channel whose isHighSampling is 0 is dropped from copying and counted in
					// analogHSamplingCount. A nonzero flag keeps the channel and counts it in
					// analogRealChannel.
					if (m_rtmWaveInf.m_stRtmWaveInf.astAnalogCh[0].isHighSampling == 0) {
						analogChannnel1 = null;
						++analogHSamplingCount;
						isAnalogRealChannel = true;
					} else {
						++analogRealChannel;
					}
				}
				if (analogChannnel2 != null) {
					if (m_rtmWaveInf.m_stRtmWaveInf.astAnalogCh[1].isHighSampling == 0) {
						analogChannnel2 = null;
						++analogHSamplingCount;
						isAnalogRealChannel = true;
					} else {
						++analogRealChannel;
					}
				}
				if (analogChannnel3 != null) {
					if (m_rtmWaveInf.m_stRtmWaveInf.astAnalogCh[2].isHighSampling == 0) {
						analogChannnel3 = null;
						++analogHSamplingCount;
						isAnalogRealChannel = true;
					} else {
						++analogRealChannel;
					}
				}
				if (analogChannnel4 != null) {
					if (m_rtmWaveInf.m_stRtmWaveInf.astAnalogCh[3].isHighSampling == 0) {
						analogChannnel4 = null;
						++analogHSamplingCount;
						isAnalogRealChannel = true;
					} else {
						++analogRealChannel;
					}
				}
				if (analogChannnel5 != null) {
					if (m_rtmWaveInf.m_stRtmWaveInf.astAnalogCh[4].isHighSampling == 0) {
						analogChannnel5 = null;
						++analogHSamplingCount;
						isAnalogRealChannel = true;
					} else {
						++analogRealChannel;
					}
				}
				if (analogChannnel6 != null) {
					if (m_rtmWaveInf.m_stRtmWaveInf.astAnalogCh[5].isHighSampling == 0) {
						analogChannnel6 = null;
						++analogHSamplingCount;
						isAnalogRealChannel = true;
					} else {
						++analogRealChannel;
					}
				}
				if (analogChannnel7 != null) {
					if (m_rtmWaveInf.m_stRtmWaveInf.astAnalogCh[6].isHighSampling == 0) {
						analogChannnel7 = null;
						++analogHSamplingCount;
						isAnalogRealChannel = true;
					} else {
						++analogRealChannel;
					}
				}
				if (analogChannnel8 != null) {
					if (m_rtmWaveInf.m_stRtmWaveInf.astAnalogCh[7].isHighSampling == 0) {
						analogChannnel8 = null;
						++analogHSamplingCount;
						isAnalogRealChannel = true;
					} else {
						++analogRealChannel;
					}
				}

				// デジタル
				if (digitalChannnel1 != null) {
					// Every enabled digital channel is kept; digital channels have no per-channel
					// rate test.
					++digitalRealChannel;
				}
				if (digitalChannnel2 != null) {
					++digitalRealChannel;
				}
				if (digitalChannnel3 != null) {
					++digitalRealChannel;
				}
				if (digitalChannnel4 != null) {
					++digitalRealChannel;
				}
				if (digitalChannnel5 != null) {
					++digitalRealChannel;
				}
				if (digitalChannnel6 != null) {
					++digitalRealChannel;
				}
				if (digitalChannnel7 != null) {
					++digitalRealChannel;
				}
				if (digitalChannnel8 != null) {
					++digitalRealChannel;
				}
				if (digitalChannnel9 != null) {
					++digitalRealChannel;
				}
				if (digitalChannnel10 != null) {
					++digitalRealChannel;
				}
				if (digitalChannnel11 != null) {
					++digitalRealChannel;
				}
				if (digitalChannnel12 != null) {
					++digitalRealChannel;
				}
				if (digitalChannnel13 != null) {
					++digitalRealChannel;
				}
				if (digitalChannnel14 != null) {
					++digitalRealChannel;
				}
				if (digitalChannnel15 != null) {
					++digitalRealChannel;
				}
				if (digitalChannnel16 != null) {
					++digitalRealChannel;
				}

				// 高速点があってかつ、振分先が存在する場合、この処理を行う。
				if ((analogHSamplingCount != 0) & (analogRealChannel + digitalRealChannel) != 0) {
					int pos;
					for (uint count = 0; count < Access.Data.Count; count++) {
						// The source index is syncPos + sampleNum * count, truncated toward zero
						// by the int cast. Example: sampleNum 4, nNumOfPreTrig 100 and
						// nNumOfHighPreTrig 20 give syncPos 100 - 1 - 80 = 19, so counts 0, 1 and
						// 2 read indices 19, 23 and 27.
						pos = (int)(syncPos + sampleNum * count);

						// 指定の位置から、高速点を同期格納を調整してバッファの先頭位置に振分ける
						if (analogChannnel1 != null) {
							*analogChannnel1 = *(baseAnalogCh1 + pos); // 波形データ1(アナログCH1)
							// Each view pointer advances one slot per pass, so view index count
							// receives source index pos.
							analogChannnel1++;
						}

						if (analogChannnel2 != null) {
							*analogChannnel2 = *(baseAnalogCh2 + pos); // 波形データ2(アナログCH2)
							analogChannnel2++;
						}

						if (analogChannnel3 != null) {
							*analogChannnel3 = *(baseAnalogCh3 + pos); // 波形データ3(アナログCH3)
							analogChannnel3++;
						}

						if (analogChannnel4 != null) {
							*analogChannnel4 = *(baseAnalogCh4 + pos); // 波形データ4(アナログCH4)
							analogChannnel4++;
						}

						if (analogChannnel5 != null) {
							*analogChannnel5 = *(baseAnalogCh5 + pos); // 波形データ5(アナログCH5)
							analogChannnel5++;
						}

						if (analogChannnel6 != null) {
							*analogChannnel6 = *(baseAnalogCh6 + pos); // 波形データ6(アナログCH6)
							analogChannnel6++;
						}

						if (analogChannnel7 != null) {
							*analogChannnel7 = *(baseAnalogCh7 + pos); // 波形データ7(アナログCH7)
							analogChannnel7++;
						}

						if (analogChannnel8 != null) {
							*analogChannnel8 = *(baseAnalogCh8 + pos); // 波形データ8(アナログCH8)
							analogChannnel8++;
						}

						// Digital channels use the same pos as the analog channels, so both kinds
						// share one source index on each pass.
						if (digitalChannnel1 != null) {
							*digitalChannnel1 = *(baseDigitalCh1 + pos); // 波形データ1(デジタルCH1)
							digitalChannnel1++;
						}

						if (digitalChannnel2 != null) {
							*digitalChannnel2 = *(baseDigitalCh2 + pos); // 波形データ2(デジタルCH2)
							digitalChannnel2++;
						}

						if (digitalChannnel3 != null) {
							*digitalChannnel3 = *(baseDigitalCh3 + pos); // 波形データ3(デジタルCH3)
							digitalChannnel3++;
						}

						if (digitalChannnel4 != null) {
							*digitalChannnel4 = *(baseDigitalCh4 + pos); // 波形データ4(デジタルCH4)
							digitalChannnel4++;
						}

						if (digitalChannnel5 != null) {
							*digitalChannnel5 = *(baseDigitalCh5 + pos); // 波形データ5(デジタルCH5)
							digitalChannnel5++;
						}

						if (digitalChannnel6 != null) {
							*digitalChannnel6 = *(baseDigitalCh6 + pos); // 波形データ6(デジタルCH6)
							digitalChannnel6++;
						}

						if (digitalChannnel7 != null) {
							*digitalChannnel7 = *(baseDigitalCh7 + pos); // 波形データ7(デジタルCH7)
							digitalChannnel7++;
						}

						if (digitalChannnel8 != null) {
							*digitalChannnel8 = *(baseDigitalCh8 + pos); // 波形データ8(デジタルCH8)
							digitalChannnel8++;
						}

						if (digitalChannnel9 != null) {
							*digitalChannnel9 = *(baseDigitalCh9 + pos); // 波形データ9(デジタルCH9)
							digitalChannnel9++;
						}

						if (digitalChannnel10 != null) {
							*digitalChannnel10 = *(baseDigitalCh10 + pos); // 波形データ10(デジタルCH10)
							digitalChannnel10++;
						}

						if (digitalChannnel11 != null) {
							*digitalChannnel11 = *(baseDigitalCh11 + pos); // 波形データ11(デジタルCH11)
							digitalChannnel11++;
						}

						if (digitalChannnel12 != null) {
							*digitalChannnel12 = *(baseDigitalCh12 + pos); // 波形データ12(デジタルCH12)
							digitalChannnel12++;
						}

						if (digitalChannnel13 != null) {
							*digitalChannnel13 = *(baseDigitalCh13 + pos); // 波形データ13(デジタルCH13)
							digitalChannnel13++;
						}

						if (digitalChannnel14 != null) {
							*digitalChannnel14 = *(baseDigitalCh14 + pos); // 波形データ14(デジタルCH14)
							digitalChannnel14++;
						}

						if (digitalChannnel15 != null) {
							*digitalChannnel15 = *(baseDigitalCh15 + pos); // 波形データ15(デジタルCH15)
							digitalChannnel15++;
						}

						if (digitalChannnel16 != null) {
							*digitalChannnel16 = *(baseDigitalCh16 + pos); // 波形データ16(デジタルCH16)
							digitalChannnel16++;
						}
					}
				}
			}
		}
    }

    // リアルタイムトレース関数を新規作成
    public int SendTriggerInfo(TraceMode mode)
    {
        // Sends the current wave settings, then the trigger information command for the mode.
        // Returns DE_ERR_POINT_OVER if SetWaveData fails, otherwise the command's code.
        int iRet;
        bool bRet;

        // 波形トレースアクセス(トリガ)の設定情報を波形トレース情報から作成
        bRet = trgAccess.SetWaveData(m_rtmWaveInf.m_stRtmWaveInf, mode);
        if (bRet == false) {
            return (int)DBGIf.DE_ERR_POINT_OVER;
        }
        
        // トリガー情報伝送コマンド
        iRet = Access.SendTriggerInfo(mode);
        return iRet;
    }

    // リアルタイムトレース中状態通知
    public ushort GetRealTimeTraceStatus()
    {
        // Passes trgAccess's status word through unchanged.
        return trgAccess.GetRealTimeTraceStatus();
    }

    /// <summary>
    /// Reads INVModel from the wave info structure set up at construction.
    /// </summary>
    public string GetInvModel()
    {
        return (m_rtmWaveInf.m_stRtmWaveInf.INVModel);
    }

    /// <summary>
    /// Exposes the same trgAccess instance the wrappers use. Commands sent through it directly skip
    /// the SetWaveData step the wrappers run first.
    /// </summary>
    public TrgAccess Access
    {
        // プロパティ値を返す
        get {
            return trgAccess;
        }
    }

    #region "デリゲードフィールド",""

    /// <summary>
    /// Backing delegate for the graph line event. The add and remove accessors are Synchronized, so
    /// they lock the instance and concurrent subscriptions cannot lose each other.
    /// </summary>
    private EventHandler m_GraphLineHandlerEvent;
    private event EventHandler m_GraphLineHandler
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        add {
            m_GraphLineHandlerEvent = (EventHandler)System.Delegate.Combine(m_GraphLineHandlerEvent, value);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        remove {
            m_GraphLineHandlerEvent = (EventHandler)System.Delegate.Remove(m_GraphLineHandlerEvent, value);
        }
    }
    /// <summary>
    /// Copies the delegate to a local before the null test, so a concurrent remove cannot leave a
    /// null to invoke. Handlers run on the caller's thread, in subscription order.
    /// </summary>
    protected void raise_m_GraphLineHandler(object value0, System.EventArgs value1)
    {
        EventHandler handler = null;
        handler = m_GraphLineHandlerEvent;
        if ((handler != null)) {
            handler(value0, value1);
        }
    }
    
    /// <summary>
    /// Backing delegate for the graph position event, with the same synchronized add and remove
    /// pattern.
    /// </summary>
    private EventHandler m_GraphPosHandlerEvent;
    private event EventHandler m_GraphPosHandler
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        add {
            m_GraphPosHandlerEvent = (EventHandler)System.Delegate.Combine(m_GraphPosHandlerEvent, value);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        remove {
            m_GraphPosHandlerEvent = (EventHandler)System.Delegate.Remove(m_GraphPosHandlerEvent, value);
        }
    }
    /// <summary>
    /// Uses the same copy-then-invoke pattern as the line event.
    /// </summary>
    protected void raise_m_GraphPosHandler(object value0, System.EventArgs value1)
    {
        EventHandler handler = null;
        handler = m_GraphPosHandlerEvent;
        if ((handler != null)) {
            handler(value0, value1);
        }
    }
    
    /// <summary>
    /// Backing delegate for the update event. AddObserver adds to it, and Start in RTM mode raises
    /// it.
    /// </summary>
    private EventHandler m_HandlerEvent;
    private event EventHandler m_Handler
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        add {
            m_HandlerEvent = (EventHandler)System.Delegate.Combine(m_HandlerEvent, value);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        remove {
            m_HandlerEvent = (EventHandler)System.Delegate.Remove(m_HandlerEvent, value);
        }
    }
    /// <summary>
    /// Uses the same copy-then-invoke pattern; the sender and arguments are passed through
    /// unchanged.
    /// </summary>
    protected void raise_m_Handler(object value0, System.EventArgs value1)
    {
        EventHandler handler = null;
        handler = m_HandlerEvent;
        if ((handler != null)) {
            handler(value0, value1);
        }
    }
    #endregion
}
