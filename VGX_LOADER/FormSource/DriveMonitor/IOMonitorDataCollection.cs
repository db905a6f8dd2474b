/*
 * Builds the I/O monitor's terminal list from one section of an ini file in a single constructor
 * pass. The input and output counts are read first, and their sum drives a loop that reads a group
 * of indexed keys per terminal into an IOMonitorData. The list is then fixed, and callers reach it
 * only through Count, the indexer and the read-only counts. A missing file gives an empty
 * collection instead of an error.
 */
using System;
using System.Collections.Generic;
using System.IO;

using static VGX_LOADER.Class.CINIread;

namespace VGX_LOADER.FormSource.DriveMonitor
{
    /// <summary>
    /// I/Oモニタ画面のデータを保持するクラス。
    /// iniファイルから読み取る。先頭InputCount個が入力端子、残りが出力端子。
    /// </summary>
    public class IOMonitorDataCollection
    {
        /// <summary>
        /// 端子機能名のセクション名
        /// </summary>
        public const string SectionName = "IOFunction";

        /// <summary>
        /// 入力端子機能名のキー（{0}は機能Noの値）
        /// </summary>
        public const string XValueName = "X{0}";

        /// <summary>
        /// 出力端子機能名のキー（{0}は機能Noの値）
        /// </summary>
        public const string YValueName = "Y{0}";

        /// <summary>
        /// セクション名
        /// </summary>
        private const string SECTION_NAME = "IOMonitor";

        /// <summary>
        /// 入力端子数
        /// </summary>
        private const string KEY_INPUT_COUNT = "InputCount";

        /// <summary>
        /// 出力端子数
        /// </summary>
        private const string KEY_OUTPUT_COUNT = "OutputCount";

        /// <summary>
        /// リンク機能ファンクション
        /// </summary>
        private const string KEY_LINK = "LinkFunc";

        /// <summary>
        /// ファンクションキー
        /// </summary>
        private const string KEY_FUNC = "Func{0}";

        /// <summary>
        /// ビット位置キー
        /// </summary>
        private const string KEY_BIT = "Bit{0}";

        /// <summary>
        /// ノーマル機能コードキー（Open／Close／機能コード）
        /// </summary>
        private const string KEY_NORMAL_FUNC = "NormalFunc{0}";

        /// <summary>
        /// ノーマルビット位置キー
        /// </summary>
        private const string KEY_NORMAL_BIT = "NormalBit{0}";

        /// <summary>
        /// 表示名キー
        /// </summary>
        private const string KEY_NAME = "Name{0}";

        /// <summary>
        /// 機能Noキー
        /// </summary>
        private const string KEY_FUNC_NO = "FuncNo{0}";

        //** プロパティ **
        /// <summary>
        /// 全端子数（入力＋出力）
        /// </summary>
        public int Count
        {
            // After a load this equals InputCount + OutputCount; with no file it is 0.
            get { return dataList.Count; }
        }

        /// <summary>
        /// 入力端子数
        /// </summary>
        public int InputCount
        {
            get;
            private set;
        }

        /// <summary>
        /// 出力端子数
        /// </summary>
        public int OutputCount
        {
            get;
            private set;
        }

        /// <summary>
        /// リンク機能ファンクションキー
        /// </summary>
        public string LinkFunctionCode
        {
            get;
            private set;
        }

        /// <summary>
        /// 端子一覧
        /// </summary>
        private List<IOMonitorData> dataList;

        /// <summary>
        /// 端子番号をキーにデータを取得するインデクサ
        /// </summary>
        public IOMonitorData this[int index]
        {
            // Indexes 0 to InputCount - 1 are inputs and the rest are outputs; an index outside
            // the list throws ArgumentOutOfRangeException.
            get { return dataList[index]; }
        }

        /// <summary>
        /// Reads everything up front; a count or bit value that is not a number makes
        /// Convert.ToInt32 throw FormatException out of the constructor.
        /// </summary>
        public IOMonitorDataCollection(string path)
        {
            dataList = new List<IOMonitorData>();

            // ファイルがなかったら空で初期化して終了
            if (File.Exists(path) == false)
            {
                // With no file, all counts are zero and the list stays empty, so Count is 0 and
                // any index throws.
                this.InputCount = 0;
                this.OutputCount = 0;
                this.LinkFunctionCode = string.Empty;
                return;
            }

            // iniファイルを開く
            cIni ini = new cIni(path);

            // Convert.ToInt32 turns a null string into 0, so a null count gives no terminals of
            // that kind.
            this.InputCount = Convert.ToInt32(ini.GetIniString(SECTION_NAME, KEY_INPUT_COUNT));
            this.OutputCount = Convert.ToInt32(ini.GetIniString(SECTION_NAME, KEY_OUTPUT_COUNT));
            this.LinkFunctionCode = ini.GetIniString(SECTION_NAME, KEY_LINK);

            // 入力、出力の順に端子を読む
            for (int index = 0; index < this.InputCount + this.OutputCount; index++)
            {
                IOMonitorData data = new IOMonitorData();
                // Keys take the running index, e.g. with InputCount 2 and OutputCount 3 the loop
                // reads Func0 to Func4, where Func2 to Func4 are the three outputs.
                data.FunctionCode = ini.GetIniString(SECTION_NAME, string.Format(KEY_FUNC, index));
                // Bit values go through Convert.ToInt32 like the counts, so each terminal needs
                // numeric Bit and NormalBit entries.
                data.ReferenceBitPositon = Convert.ToInt32(ini.GetIniString(SECTION_NAME, string.Format(KEY_BIT, index)));
                data.NomalFunctionCode = ini.GetIniString(SECTION_NAME, string.Format(KEY_NORMAL_FUNC, index));
                data.NormalReferenceBitPosition = Convert.ToInt32(ini.GetIniString(SECTION_NAME, string.Format(KEY_NORMAL_BIT, index)));
                data.DisplayName = ini.GetIniString(SECTION_NAME, string.Format(KEY_NAME, index));
                data.FunctionNo = ini.GetIniString(SECTION_NAME, string.Format(KEY_FUNC_NO, index));
                // The list order is the index order, which keeps inputs ahead of outputs for the
                // indexer.
                dataList.Add(data);
            }
        }
    }
}
