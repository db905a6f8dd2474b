/*
 * Reads the alarm monitor screen layout from an INI file in one constructor pass and exposes it
 * through read-only properties, an indexer and GetItemName. [AlarmMonitor] holds the reset and
 * init function codes and the counts. [AlarmDisp] maps each display row to a data column and names
 * the columns. [AlarmHistory] lists history entries. Each [AlarmN] section holds a status function
 * and one entry per data column. [AlarmFormat] lists codes. The indexer and GetItemName both map a
 * display number through the display-order list before indexing, so display order can differ from
 * column order. A missing file leaves counts at zero.
 */
using System;
using System.Collections.Generic;
using System.IO;

using static VGX_LOADER.Class.CINIread;

namespace VGX_LOADER.FormSource.DriveMonitor
{
    /// <summary>
    /// アラームモニタ画面のデータを保持するクラス。
    /// iniファイルから読み取る。
    /// </summary>
    public class AlarmMonitorDataCollection
    {
        /// <summary>
        /// セクション名
        /// </summary>
        private const string SECTION_NAME = "AlarmMonitor";

        /// <summary>
        /// 全リセットファンクション
        /// </summary>
        private const string KEY_RESET = "AlarmReset";

        /// <summary>
        /// 全リセットビット位置
        /// </summary>
        private const string KEY_RESET_BITPOS = "AlarmReset_BitPos";

        /// <summary>
        /// 現在値初期化ファンクション
        /// </summary>
        private const string KEY_INIT = "AlarmInit";

        /// <summary>
        /// 現在値初期化値
        /// </summary>
        private const string KEY_INIT_VAL = "AlarmInit_Val";

        /// <summary>
        /// アラームパターン数
        /// </summary>
        private const string KEY_COUNT = "AlarmCount";

         /// <summary>
        /// データ項目数
        /// </summary>
        private const string KEY_DATA_COUNT = "AlarmDataCnt";

        /// <summary>
        /// 表示セクション
        /// </summary>
        private const string SECTION_DISP = "AlarmDisp";

        /// <summary>
        /// 表示行数
        /// </summary>
        private const string KEY_ROW_NUM = "RowNumber";

        /// <summary>
        /// 0基点表示順
        /// </summary>
        private const string KEY_DISP_POS = "Code{0}";

        /// <summary>
        /// 表示項目
        /// </summary>
        private const string KEY_ITEM = "Item{0}";

        /// <summary>
        /// 履歴表示セクション
        /// </summary>
        private const string SECTION_HISTORY = "AlarmHistory";

        /// <summary>
        /// 履歴項目数
        /// </summary>
        private const string KEY_HISTORYCNT = "HistoryCount";

        /// <summary>
        /// アラームパターンセクション
        /// </summary>
        private const string SECTION_ALARM = "Alarm{0}";

        /// <summary>
        /// ステータスコードファンクションキー
        /// </summary>
        private const string KEY_STATUSFUNC = "StatusFunc";

        /// <summary>
        /// ファンクションキー
        /// </summary>
        private const string KEY_FUNC = "Func{0}";

        /// <summary>
        /// データ型キー
        /// </summary>
        private const string KEY_TYPE = "Type{0}";

        /// <summary>
        /// 書式上書きセクション
        /// </summary>
        private const string SECTION_FORMAT = "AlarmFormat";

        /// <summary>
        /// アイテム数
        /// </summary>
        private const string KEY_FORMAT_CNT = "ItemCount";

        /// <summary>
        /// 書式上書きコード
        /// </summary>
        private const string KEY_FORMAT_CODE = "Code{0}";

        //** プロパティ **
        /// <summary>
        /// 履歴リセットファンクションキー
        /// </summary>
        public string ResetFunctionCode
        {
            get;
            private set;
        }

        /// <summary>
        /// 履歴リセットファンクションビット位置
        /// </summary>
        public int ResetBitPosition
        {
            get;
            private set;
        }

        /// <summary>
        /// 現在値初期化ファンクションキー
        /// </summary>
        public string InitializeFunctionCode
        {
            get;
            private set;
        }

        /// <summary>
        /// 現在値初期化値
        /// </summary>
        public ushort InitializeValue
        {
            get;
            private set;
        }

        /// <summary>
        /// 行数
        /// </summary>
        public int Count
        {
            get;
            private set;
        }

        /// <summary>
        /// 列数
        /// </summary>
        public int DataCount
        {
            get;
            private set;
        }

        /// <summary>
        /// ステータスファンクションキー
        /// </summary>
        public List<string> StatusCode
        {
            get;
            private set;
        }

        /// <summary>
        /// 表示行数
        /// </summary>
        public int DisplayCount
        {
            get;
            private set;
        }

        /// <summary>
        /// 履歴項目数
        /// </summary>
        public int HistoryCount
        {
            get;
            private set;
        }

        /// <summary>
        /// 履歴分
        /// </summary>
        public List<AlarmMonitorData> HistoryCode
        {
            get;
            private set;
        }

        /// <summary>
        /// アイテム数
        /// </summary>
        public int FormatCount
        {
            get;
            private set;
        }

        /// <summary>
        /// 固定フォーマットリスト取得プロパティ
        /// </summary>
        public List<string> Format
        {
            // Returns the internal list itself, so any change a caller makes is seen here too.
            get { return formatList; }        
        }

        /// <summary>
        /// Outer index is the alarm pattern (section AlarmN); inner index is the data column, 0 to
        /// DataCount-1.
        /// </summary>
        private List<List<AlarmMonitorData>> dataList;

        /// <summary>
        /// Item names in file column order, not display order.
        /// </summary>
        private List<string> itemList;

        /// <summary>
        /// For each display row, the data column shown there, read from the CodeN keys of
        /// AlarmDisp.
        /// </summary>
        private List<int> dispList;

        /// <summary>
        /// Codes read from the AlarmFormat section, in key order.
        /// </summary>
        private List<string> formatList;

        /// <summary>
        /// アラーム番号、表示番号をキーにデータを取得するインデクサ
        /// </summary>
        /// <param name="alarmNo"></param>
        /// <param name="dispNo"></param>
        /// <returns></returns>
        public AlarmMonitorData this[int alarmNo, int dispNo]
        {
            get
            {
                // For example, if Code0=3 then this[2,0] returns dataList[2][3]. A dispNo at or
                // past DisplayCount, or a stored column at or past DataCount, throws
                // ArgumentOutOfRangeException.
                int dataNo = dispList[dispNo];
                return dataList[alarmNo][dataNo];
            }
        }

        /// <summary>
        /// アラームの情報を取得するリストを返す
        /// </summary>
        public List<List<AlarmMonitorData>> DataList
        {
            // Returns the live nested list, not a copy.
            get { return dataList; }
        }

        public AlarmMonitorDataCollection(string path)
        {
            // These lists are created before the file check, so they are empty rather than null
            // when the file is missing.
            dispList = new List<int>();
            dataList = new List<List<AlarmMonitorData>>();
            formatList = new List<string>();

            // ファイルがなかったら空で初期化して終了
            if (File.Exists(path) == false)
            {
                // ファイルが存在しない
                this.ResetFunctionCode = string.Empty;
                // This path never sets itemList, HistoryCode or StatusCode, so they stay null.
                // HistoryCount and FormatCount keep their default of 0.
                this.ResetBitPosition = 0;
                this.InitializeFunctionCode = string.Empty;
                this.InitializeValue = 0;
                this.Count = 0;
                this.DataCount = 0;
                this.DisplayCount = 0;
                return;
            }

            // iniファイルを開く
            cIni ini = new cIni(path);

            // タイトルデータを読み取る

            this.ResetFunctionCode = ini.GetIniString(SECTION_NAME, KEY_RESET);
            // Convert.ToInt32 returns 0 for null and throws FormatException for text that is not a
            // number, so a bad value stops the whole load.
            this.ResetBitPosition = Convert.ToInt32(ini.GetIniString(SECTION_NAME, KEY_RESET_BITPOS));
            this.InitializeFunctionCode = ini.GetIniString(SECTION_NAME, KEY_INIT);
            // ToUInt16 also throws OverflowException for values outside 0 to 65535.
            this.InitializeValue = Convert.ToUInt16(ini.GetIniString(SECTION_NAME, KEY_INIT_VAL));
            this.Count = Convert.ToInt32(ini.GetIniString(SECTION_NAME, KEY_COUNT));
            this.DataCount = Convert.ToInt32(ini.GetIniString(SECTION_NAME, KEY_DATA_COUNT));

            // 表示行数読み取り

            this.DisplayCount = Convert.ToInt32(ini.GetIniString(SECTION_DISP, KEY_ROW_NUM));
            // 表示位置を読み取る

            for (int row = 0; row < this.DisplayCount; row++)
            {
                // 表示位置を読み取る
                string keyName = string.Format(KEY_DISP_POS, row);
                // Each value is a 0-based data column index. It is not range-checked here and
                // fails only when the indexer or GetItemName uses it.
                int dispPos = Convert.ToInt32(ini.GetIniString(SECTION_DISP, keyName));
                dispList.Add(dispPos);
            }

            this.itemList = new List<string>();
            for (int index = 0; index < this.DataCount; index++)
            {
                // Keys run Item0 to Item(DataCount-1).
                string name = ini.GetIniString(SECTION_DISP, string.Format(KEY_ITEM, index));
                this.itemList.Add(name);
            }

            // 履歴を読み取る

            this.HistoryCount = Convert.ToInt32(ini.GetIniString(SECTION_HISTORY, KEY_HISTORYCNT));

            // History entries use their own count and the Func{n} and Type{n} keys, independent of
            // DataCount.
            this.HistoryCode = new List<AlarmMonitorData>();

            for (int col = 0; col < this.HistoryCount; col++)
            {
                AlarmMonitorData tempStatusData = new AlarmMonitorData();
                tempStatusData.FunctionCode = ini.GetIniString(SECTION_HISTORY, string.Format(KEY_FUNC, col));
                tempStatusData.FormatType = ini.GetIniString(SECTION_HISTORY, string.Format(KEY_TYPE, col));

                this.HistoryCode.Add(tempStatusData);
            }

            // アラームtoStatus用ファンクションを読む

            this.StatusCode = new List<string>();

            // そのほかのデータを読み取る

            // それぞれのアラームパターンを読んでいく

            for (int row = 0; row < this.Count; row++)
            {
                // One section per pattern, for example Count=2 reads [Alarm0] and [Alarm1].
                string sectionName = string.Format(SECTION_ALARM, row);

                // StatusCode[row] pairs with dataList[row] by index.
                this.StatusCode.Add(ini.GetIniString(sectionName, KEY_STATUSFUNC));

                // アラームパターン一個分のデータリストを作成
                this.dataList.Add(new List<AlarmMonitorData>());

                // Every pattern gets exactly DataCount entries, so dataList[row][col] is valid for
                // any col below DataCount.
                for (int col = 0; col < this.DataCount; col++)
                {
                    AlarmMonitorData tempData = new AlarmMonitorData();

                    tempData.FunctionCode = ini.GetIniString(sectionName, string.Format(KEY_FUNC, col));
                    tempData.FormatType = ini.GetIniString(sectionName, string.Format(KEY_TYPE, col));

                    this.dataList[row].Add(tempData);
                }
            }

            // 書式上書きセクション読み込み

            this.FormatCount = Convert.ToInt32(ini.GetIniString(SECTION_FORMAT, KEY_FORMAT_CNT));

            // Uses the same Code{n} key pattern as the display positions, but in the AlarmFormat
            // section.
            for (int index = 0; index < this.FormatCount; index++)
            {
                string keyName = string.Format(KEY_FORMAT_CODE, index);
                string name = ini.GetIniString(SECTION_FORMAT, keyName);
                this.formatList.Add(name);
            }
        }

        /// <summary>
        /// 表示項目名を取得する
        /// </summary>
        /// <param name="dispNo">アラームファイルに書いてある表示項目としての番号</param>
        /// <returns></returns>
        public string GetItemName(int dispNo)
        {
            // The same mapping as the indexer. For example, if Code1=0 then GetItemName(1) returns
            // the value of Item0.
            int dataNo = this.dispList[dispNo];
            return itemList[dataNo];
        }
    }
}
