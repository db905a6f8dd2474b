/*
 * Builds the loader's model, region, voltage and capacity lists from the CSV definition files in
 * the executable's folder, and maps inverter codes back to list indexes. DefineFiles reads only
 * the header rows of each file whose name ends in the language suffix, then sorts them by model
 * code, so a model index is a position in that sorted list. Every public lookup goes through
 * DefineFileOf, which rescans the folder and rereads the headers on each call. Voltage and
 * capacity indexes follow the order of the entries in the matching header rows. The inverter part
 * lists the checked connections and selects one by its list position.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic.FileIO;

namespace VGX_LOADER
{
    /// <summary>
    /// ローダー API (機種・仕向先・電圧・容量の一覧、接続インバータ、画面更新)。
    /// 一覧は実行ファイルと同じフォルダにある機能コード定義ファイル (Resources.DefineFileName + K37 の 16 進 4 桁 + "_J.csv" / "_E.csv") の見出し行から作る。
    /// </summary>
    public static partial class API
    {
        #region 定義ファイル

        /// <summary>
        /// 機能コード定義ファイル (CSV)。"#" で始まる行が見出し (機種・仕向先・電圧・容量・初期化の一覧)、
        /// "Code" 行が列名、以降が 1 行 1 機能コード。
        /// </summary>
        internal class DefineFile
        {
            /// <summary>ファイルのパス</summary>
            public string Path;
            /// <summary>見出し ("#Model" → 値の並び)</summary>
            public Dictionary<string, string[]> Header = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase);
            /// <summary>列名 → 列位置</summary>
            public Dictionary<string, int> Columns = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
            /// <summary>機能コードの行</summary>
            public List<string[]> Rows = new List<string[]>();

            /// <summary>定義ファイルを読込む (見出しのみなら headerOnly)</summary>
            public static DefineFile Read(string path, bool headerOnly)
            {
                DefineFile file = new DefineFile();
                file.Path = path;
                using (TextFieldParser parser = new TextFieldParser(path, System.Text.Encoding.UTF8))
                {
                    parser.SetDelimiters(",");
                    parser.HasFieldsEnclosedInQuotes = true;
                    parser.TrimWhiteSpace = false;
                    // Rows with no first field are skipped. A '#' row is stored under its name
                    // without the '#', and a later row with the same name replaces it. The first
                    // other row names the columns, and every row after it is a function-code row.
                    // With headerOnly the read stops at the column row, so Rows and Columns stay
                    // empty and '#' rows placed after that row are not read.
                    while (!parser.EndOfData)
                    {
                        string[] fields = parser.ReadFields();
                        if (fields == null || fields.Length == 0 || fields[0] == "")
                        {
                            continue;
                        }
                        if (fields[0].StartsWith("#"))
                        {
                            file.Header[fields[0].Substring(1)] = fields.Skip(1).ToArray();
                        }
                        else if (file.Columns.Count == 0)
                        {
                            if (headerOnly)
                            {
                                break;
                            }
                            for (int i = 0; i < fields.Length; i++)
                            {
                                file.Columns[fields[i]] = i;
                            }
                        }
                        else
                        {
                            file.Rows.Add(fields);
                        }
                    }
                }
                return file;
            }

            /// <summary>見出しの値 (なければ空)</summary>
            public string[] Get(string key)
            {
                string[] values;
                // A missing key yields an empty array, so ModelCode, ModelName and K37, which
                // index into it, throw IndexOutOfRangeException when the Model row is absent.
                return this.Header.TryGetValue(key, out values) ? values : new string[0];
            }

            /// <summary>機種コード (アプリケーションの機種)</summary>
            public uint ModelCode { get { return uint.Parse(this.Get("Model")[0]); } }
            /// <summary>機種名</summary>
            public string ModelName { get { return this.Get("Model")[1]; } }
            /// <summary>インバータの機種コード K37</summary>
            public ushort K37 { get { return Convert.ToUInt16(this.Get("Model")[2], 16); } }
            /// <summary>適用電圧の一覧 (V)</summary>
            public string[] Voltages { get { return this.Get("Voltage").Select(v => v.Split(':')[1]).ToArray(); } }
            /// <summary>適用電圧の電圧コード (機能コード u96 の値) の一覧</summary>
            public string[] VoltageCodes { get { return this.Get("Voltage").Select(v => v.Split(':')[0]).ToArray(); } }

            /// <summary>電圧インデックスの適用容量の一覧 ("容量コード:kW")</summary>
            public string[] Capacities(int volt)
            {
                // The key is 'Capacity' plus the voltage text: a Voltage entry '3:400' at index 0
                // selects the row '#Capacity400'.
                return this.Get("Capacity" + this.Voltages[volt]);
            }
        }

        /// <summary>定義ファイルのあるフォルダ (実行ファイルのフォルダ)</summary>
        internal static string DataFolder
        {
            get { return AppDomain.CurrentDomain.BaseDirectory; }
        }

        /// <summary>表示言語の定義ファイルを選ぶ (0:日本語 "_J", 1:英語 "_E")</summary>
        internal static int TargetCountry = 0;

        /// <summary>表示言語の定義ファイル (機種コード順) の見出し</summary>
        internal static List<DefineFile> DefineFiles()
        {
            // TargetCountry 0 picks '_J.csv' and any other value picks '_E.csv'; the
            // DefineFileName prefix mask and this suffix test together select the files.
            string suffix = (TargetCountry == 0) ? "_J.csv" : "_E.csv";
            return Directory.GetFiles(DataFolder, Properties.Resources.DefineFileName + "*.csv")
                .Where(f => f.EndsWith(suffix, StringComparison.OrdinalIgnoreCase))
                .Select(f => DefineFile.Read(f, true))
                .OrderBy(d => d.ModelCode)
                .ToList();
        }

        /// <summary>機種インデックスの定義ファイル (なければ例外)</summary>
        internal static DefineFile DefineFileOf(int model)
        {
            // An out-of-range model index throws ArgumentOutOfRangeException from the list
            // indexer.
            return DefineFiles()[model];
        }

        #endregion

        #region 機種・仕向先・電圧・容量

        /// <summary>機種名の一覧</summary>
        public static string[] GetModelList()
        {
            return DefineFiles().Select(d => d.ModelName).ToArray();
        }

        /// <summary>機種の仕向先の一覧</summary>
        public static string[] GetRegionList(int model)
        {
            return DefineFileOf(model).Get("Region");
        }

        /// <summary>機種・仕向先の適用電圧の一覧</summary>
        public static object[] GetVoltageList(int region, int model)
        {
            return DefineFileOf(model).Voltages.Cast<object>().ToArray();
        }

        /// <summary>機種・仕向先・電圧の適用容量 (kW) の一覧</summary>
        public static object[] GetCapacityList(int region, int model, int volt)
        {
            // Keeps only the kW part of each 'code:kW' entry, e.g. '7:5.5' gives '5.5'.
            return DefineFileOf(model).Capacities(volt).Select(c => (object)c.Split(':')[1]).ToArray();
        }

        /// <summary>機種のインバータ容量の一覧 (カンマ区切り)</summary>
        public static string GetINVCapaList(int model)
        {
            return string.Join(",", DefineFileOf(model).Get("InvCapa"));
        }

        /// <summary>機種の初期化方法の一覧 (カンマ区切り)</summary>
        public static string GetInitList(int model)
        {
            // Each Init entry is 'name=value' and only the name is listed, so the entries 'A=1'
            // and 'B=2' give 'A,B'.
            return string.Join(",", DefineFileOf(model).Get("Init").Select(i => i.Split('=')[0]));
        }

        /// <summary>機種の機能安全の初期化方法の一覧 (カンマ区切り、なければ空)</summary>
        public static string GetFuncSafetyInitList(int model, bool isSafetyList)
        {
            // Returns without reading any file when no safety list is wanted.
            if (!isSafetyList)
            {
                return "";
            }
            return string.Join(",", DefineFileOf(model).Get("SafetyInit").Select(i => i.Split('=')[0]));
        }

        /// <summary>機種コードの機種インデックス (なければ例外)</summary>
        public static int ToModelIndex(uint modelCode)
        {
            int index = DefineFiles().FindIndex(d => d.ModelCode == modelCode);
            if (index < 0)
            {
                throw new ArgumentException("model code: " + modelCode);
            }
            return index;
        }

        /// <summary>電圧コード (u96) の電圧インデックス (なければ例外)</summary>
        public static int ToVoltageIndex(ushort voltage, int region, int model)
        {
            // Matches the code as decimal text, so voltage 3 matches an entry '3:…' but not
            // '03:…'.
            int index = Array.IndexOf(DefineFileOf(model).VoltageCodes, voltage.ToString());
            if (index < 0)
            {
                throw new ArgumentException("voltage: " + voltage);
            }
            return index;
        }

        /// <summary>容量コードの容量インデックス (なければ例外)</summary>
        public static int ToCapacityIndex(ushort capacity, int region, int model, int volt)
        {
            // Compares the code part of each 'code:kW' entry as decimal text, in the same way as
            // ToVoltageIndex.
            int index = Array.FindIndex(DefineFileOf(model).Capacities(volt), c => c.Split(':')[0] == capacity.ToString());
            if (index < 0)
            {
                throw new ArgumentException("capacity: " + capacity);
            }
            return index;
        }

        /// <summary>機種の定義ファイル名の先頭 (Resources.DefineFileName + K37 の 16 進 4 桁)</summary>
        public static string GetFileHeader(int model)
        {
            // For example, K37 = 0x1A gives the suffix '001A'.
            return Properties.Resources.DefineFileName + DefineFileOf(model).K37.ToString("X4");
        }

        #endregion

        #region 接続インバータ

        /// <summary>
        /// 接続チェックされたインバータの一覧 ("No.01[ID] 名称"、ID は右詰め 3 桁、シミュレータは SIM)。なければ例外
        /// </summary>
        public static string[] GetConnectionInverterList()
        {
            CONNECTINF[] list;
            // The connection document is disposed as soon as the checked list has been taken from
            // it.
            using (ConnectDoc doc = new ConnectDoc())
            {
                list = doc.getConnectInfo().GetCheckedInvList();
            }
            if (list.Length == 0)
            {
                throw new InvalidOperationException("no inverter");
            }
            // For example, index 1, nID 5 and name 'A' give 'No.01[  5] A'; nID 256 shows 'SIM' in
            // place of the number.
            return list.Select(c => string.Format("No.{0:D2}[{1,3}] {2}", c.index, c.nID == 256 ? "SIM" : c.nID.ToString(), c.szName)).ToArray();
        }

        /// <summary>対象インバータを変更する (一覧の位置)。失敗すると例外</summary>
        public static void ChangeTargetInverter(int index)
        {
            // GetConnectionInverterList throws InvalidOperationException first when nothing is
            // checked. The range test short-circuits, so the connection number is set only for a
            // valid index. A non-zero return from that call is also reported as
            // ArgumentOutOfRangeException.
            if (index < 0 || index >= GetConnectionInverterList().Length || Loader_Func_ConnectionNo_Set(index) != 0)
            {
                throw new ArgumentOutOfRangeException("index");
            }
        }

        #endregion

        #region 画面更新

        /// <summary>コントロールのレイアウト更新を止める</summary>
        public static void SuspendUpdate(Control control)
        {
            control.SuspendLayout();
        }

        /// <summary>コントロールのレイアウト更新を再開する</summary>
        public static void ResumeUpdate(Control control)
        {
            // ResumeLayout() with no argument also performs any pending layout; each call should
            // follow a matching SuspendUpdate.
            control.ResumeLayout();
        }

        #endregion
    }
}
