/*
 * Stand-in for WrapFuncCodeCollection of the maker's function-code library (a native wrapper that
 * can't be had): the function codes of one definition file (API.DefineFile, CSV) with their values;
 * parameter files (.FN1 / .CSV, one plain CSV layout: header rows, then "Code,Name,Value,UserDefine"
 * rows); reading, writing, comparing and initialising the target inverter through PrdAdaptor
 * (the simulated inverter). Only the members the program calls. Global namespace, as the program's
 * files use it without a using directive; the typed list of getFuncCodes is in namespace Wrap.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using VGX_LOADER;
using Wrap;

namespace Wrap
{
    /// <summary>機能コードの一覧 (foreach で WrapFuncCode を返す ArrayList)</summary>
    public class FuncCodeList : ArrayList
    {
        public new Enumerator GetEnumerator()
        {
            return new Enumerator(base.GetEnumerator());
        }

        public struct Enumerator
        {
            private readonly IEnumerator e;
            internal Enumerator(IEnumerator e) { this.e = e; }
            public WrapFuncCode Current { get { return (WrapFuncCode)e.Current; } }
            public bool MoveNext() { return e.MoveNext(); }
        }
    }
}

public class WrapFuncCodeCollection
{
    /// <summary>コメントの最大文字数</summary>
    private const int COMMENT_MAX = 256;
    /// <summary>通信異常 (ステータス 01h)</summary>
    private const int ERROR_STATUS_01H = 36;
    /// <summary>機能コードのアドレス違い (定義にない)</summary>
    private const int ERROR_FUNCTION_ADDRESS = 29;
    /// <summary>範囲外</summary>
    private const int ERROR_DATA_RANGE_OVER = 31;
    /// <summary>パスワード保護中</summary>
    private const int ERROR_PASSWORD_PROTECT = 33;
    /// <summary>機能安全の初期化: 確認待ち</summary>
    private const int INIT_WAITING = 25;

    private List<WrapFuncCode> codes = new List<WrapFuncCode>();
    private API.DefineFile define;
    private string openDspFile = "";
    private string filePath = "";
    private string saveFilePath = "";
    private string date = "";
    private string comment = "";
    private string userDefineNames = "User1,User2,User3,User4,User5";
    private int region;
    private int invCapa;
    private int volt;
    private int capa;
    private string cmpInverterName = "";
    private string cmpFileName = "";
    private WrapFuncCode[] targetNoExist = new WrapFuncCode[0];
    private WrapFuncCode[] originNoExist = new WrapFuncCode[0];
    private int copyMode;

    public WrapFuncCodeCollection()
    {
    }

    /// <summary>コピー (機能コードも複製する)</summary>
    public WrapFuncCodeCollection(WrapFuncCodeCollection src)
    {
        codes = src.codes.Select(c => new WrapFuncCode(c)).ToList();
        define = src.define;
        openDspFile = src.openDspFile;
        filePath = src.filePath;
        saveFilePath = src.saveFilePath;
        date = src.date;
        comment = src.comment;
        userDefineNames = src.userDefineNames;
        region = src.region;
        invCapa = src.invCapa;
        volt = src.volt;
        capa = src.capa;
    }

    #region 機能コード
    public WrapFuncCode getFuncCode(int index) { return codes[index]; }

    /// <summary>機能コード ("F00") の検索。なければ null</summary>
    public WrapFuncCode getFuncCode(string code)
    {
        return codes.FirstOrDefault(c => c.getCode() == code);
    }

    public FuncCodeList getFuncCodes()
    {
        FuncCodeList list = new FuncCodeList();
        list.AddRange(codes);
        return list;
    }

    public int getSizeAllFuncCode() { return codes.Count; }

    /// <summary>機能コードの値 (なければ 0)</summary>
    public byte getVGModel(string code)
    {
        WrapFuncCode fc = getFuncCode(code);
        return fc == null ? (byte)0 : (byte)fc.getValue();
    }

    /// <summary>行の機能コードの値を変更する</summary>
    public void changeValue(int row, int value) { codes[row].setValue(value); }

    /// <summary>定格切替 (F80) を変更する</summary>
    public void SetCurrentRatingSwitch(int value) { setCodeValue("F80", value); }

    /// <summary>インバータ容量 (n01) を変更する</summary>
    public void changeVG7VoltCapa(int value)
    {
        setCodeValue("n01", value);
        invCapa = value;
    }

    /// <summary>モータ容量 (P02) を変更する</summary>
    public void changeVG7VoltCapa_P02(int value) { setCodeValue("P02", value); }

    private void setCodeValue(string code, double value)
    {
        WrapFuncCode fc = getFuncCode(code);
        if (fc != null)
        {
            fc.setValue(value);
        }
    }

    public void clearError()
    {
        foreach (WrapFuncCode fc in codes)
        {
            fc.setErrorFlg(0);
            fc.setErrorCode(0);
        }
    }

    /// <summary>インバータから受けた比較データを消す</summary>
    public void clearCommunicationData()
    {
        codes.ForEach(c => c.clearComparison());
        targetNoExist = new WrapFuncCode[0];
        originNoExist = new WrapFuncCode[0];
        cmpInverterName = "";
        cmpFileName = "";
    }
    #endregion

    #region 定義ファイル
    private static string fullPath(string path)
    {
        return Path.IsPathRooted(path) ? path : Path.Combine(API.DataFolder, path);
    }

    /// <summary>
    /// 定義ファイルを読込む。仕向先 (u97)、インバータ容量 (n01)、電圧コード (u96)、容量コード (u98) は引数のインデックスのもの。
    /// 0: 正常, 1: 不正なファイル, 3: ファイルなし
    /// </summary>
    public int init(string path, int kisyu, int region, int invCapa, int volt, int capa)
    {
        path = fullPath(path);
        if (!File.Exists(path))
        {
            return 3;
        }
        API.DefineFile file;
        try
        {
            file = API.DefineFile.Read(path, false);
            if (volt < 0 || volt >= file.Voltages.Length || capa < 0 || capa >= file.Capacities(volt).Length)
            {
                return 1;
            }
        }
        catch (Exception)
        {
            return 1;
        }
        define = file;
        openDspFile = path;
        filePath = Path.GetFileName(path);
        this.region = region;
        this.invCapa = invCapa;
        this.volt = volt;
        this.capa = capa;
        codes = new List<WrapFuncCode>();
        foreach (string[] row in file.Rows)
        {
            Dictionary<string, string> def = file.Columns.Where(c => c.Value < row.Length).ToDictionary(c => c.Key, c => row[c.Value]);
            WrapFuncCode fc = new WrapFuncCode(def);
            double d;
            if (!new[] { "Default", "Min", "Max" }.All(c => def.ContainsKey(c) && (def[c].StartsWith("0x") || double.TryParse(def[c], NumberStyles.Float, CultureInfo.InvariantCulture, out d))))
            {
                fc.setErrorFlg(1);
            }
            codes.Add(fc);
        }
        setCodeValue("u97", region);
        setCodeValue("n01", invCapa);
        setCodeValue("u96", getVoltageCode());
        setCodeValue("u98", getCapacity());
        return 0;
    }

    /// <summary>定義ファイルを替える (同じ機能コードの値・ユーザ定義・フラグは引き継ぐ)</summary>
    public int changeDefineFile(string path, int kisyu, int region, int invCapa, int volt, int capa)
    {
        List<WrapFuncCode> old = codes;
        int result = init(path, kisyu, region, invCapa, volt, capa);
        if (result != 0)
        {
            return result;
        }
        foreach (WrapFuncCode o in old)
        {
            WrapFuncCode fc = getFuncCode(o.getCode());
            if (fc != null && !new[] { "u97", "n01", "u96", "u98" }.Contains(o.getCode()))
            {
                fc.setValue(o.getValue());
                fc.setChangeFlg(o.getChangeFlg());
                fc.setUserDefineBitArray(o.getUserDefineBitArray());
            }
        }
        return 0;
    }

    /// <summary>開いている定義ファイルのパス</summary>
    public string getOpenDspFile() { return openDspFile; }

    /// <summary>定義ファイルを書き出す</summary>
    public void exportFile(string path) { File.Copy(openDspFile, path, true); }

    /// <summary>表示言語の定義ファイルに切替える (0: 日本語, 1: 英語)</summary>
    public void IniFileSwitchTargetCountry(string language, int usOrJp) { API.TargetCountry = usOrJp; }

    /// <summary>定義ファイルの切替先 (0: 日本語, 1: 英語)</summary>
    public int isFileSwitchTargetStatus() { return API.TargetCountry; }

    public uint getModelCode() { return define == null ? 0 : define.ModelCode; }
    public int getRegion() { return region; }
    /// <summary>適用電圧 (V)</summary>
    public int getVoltage() { return int.Parse(define.Voltages[volt]); }
    /// <summary>電圧コード (u96 の値)</summary>
    private int getVoltageCode() { return int.Parse(define.VoltageCodes[volt]); }
    /// <summary>適用容量コード</summary>
    public ushort getCapacity() { return ushort.Parse(define.Capacities(volt)[capa].Split(':')[0]); }
    /// <summary>適用容量 (kW)</summary>
    public double getCapacityValue() { return double.Parse(define.Capacities(volt)[capa].Split(':')[1], CultureInfo.InvariantCulture); }
    /// <summary>最高速度 (F03)</summary>
    public double getMaxFrequency()
    {
        WrapFuncCode fc = getFuncCode("F03");
        return fc == null ? 0 : fc.getValue();
    }

    /// <summary>データの機種名。0: 正常</summary>
    public int getCurrentInverterModel(out string model)
    {
        model = define == null ? "" : define.ModelName;
        return define == null ? 1 : 0;
    }
    #endregion

    #region 見出し
    /// <summary>パラメータファイルに記された定義ファイル名</summary>
    public string getFilePath() { return filePath; }
    public void setFilePath(string path) { filePath = path; }
    /// <summary>保存・読込したパラメータファイルのパス</summary>
    public string getSaveFilePath() { return saveFilePath; }
    public string getDate() { return date; }
    public string getComment() { return comment; }

    /// <summary>コメントを設定する (長すぎれば false)</summary>
    public bool setComment(string text)
    {
        if (text.Length > COMMENT_MAX)
        {
            return false;
        }
        comment = text;
        return true;
    }

    /// <summary>ユーザ定義 1-5 の名称 (カンマ区切り)</summary>
    public string getUserDefineNames() { return userDefineNames; }
    public void setUserDefineNames(string names) { userDefineNames = names; }
    public string getCmpInverterName() { return cmpInverterName; }
    public string getCmpFileName() { return cmpFileName; }
    /// <summary>比較先にない機能コード</summary>
    public WrapFuncCode[] getTargetNoExistFuncCode() { return targetNoExist; }
    /// <summary>比較先・ファイルにだけある機能コード</summary>
    public WrapFuncCode[] getOriginNoExistFuncCode() { return originNoExist; }
    #endregion

    #region パラメータファイル
    private static string quote(string s)
    {
        return (s.IndexOfAny(new[] { ',', '"', '\r', '\n' }) < 0) ? s : "\"" + s.Replace("\"", "\"\"") + "\"";
    }

    private static string num(double d) { return d.ToString("R", CultureInfo.InvariantCulture); }

    /// <summary>パラメータファイル (.FN1 / .CSV) に書く。0: 正常, 1: 書けない</summary>
    public int writeToFile(string path)
    {
        date = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
        StringBuilder sb = new StringBuilder();
        sb.AppendLine("Model," + getModelCode());
        sb.AppendLine("Region," + region);
        sb.AppendLine("InvCapa," + invCapa);
        sb.AppendLine("Voltage," + getVoltage());
        sb.AppendLine("Capacity," + getCapacity());
        sb.AppendLine("DefineFile," + quote(filePath));
        sb.AppendLine("Date," + date);
        sb.AppendLine("Comment," + quote(comment));
        sb.AppendLine("UserDefineNames," + quote(userDefineNames));
        sb.AppendLine("Code,Name,Value,UserDefine");
        foreach (WrapFuncCode fc in codes)
        {
            sb.AppendLine(fc.getCode() + "," + quote(fc.getName()) + "," + num(fc.getValue()) + "," + fc.getUserDefineBitArray());
        }
        try
        {
            File.WriteAllText(path, sb.ToString(), Encoding.UTF8);
        }
        catch (Exception)
        {
            return 1;
        }
        saveFilePath = path;
        return 0;
    }

    /// <summary>パラメータファイルの見出しと行</summary>
    private static Dictionary<string, string> readParameterFile(string path, List<string[]> rows)
    {
        Dictionary<string, string> header = new Dictionary<string, string>();
        using (Microsoft.VisualBasic.FileIO.TextFieldParser parser = new Microsoft.VisualBasic.FileIO.TextFieldParser(path, Encoding.UTF8))
        {
            parser.SetDelimiters(",");
            parser.HasFieldsEnclosedInQuotes = true;
            bool data = false;
            while (!parser.EndOfData)
            {
                string[] f = parser.ReadFields();
                if (f == null || f.Length < 2)
                {
                    continue;
                }
                if (data)
                {
                    rows.Add(f);
                }
                else if (f[0] == "Code")
                {
                    data = true;
                }
                else
                {
                    header[f[0]] = f[1];
                }
            }
        }
        return header;
    }

    /// <summary>
    /// パラメータファイルを読込む (記された定義ファイル、なければ同じ機種の定義ファイルで)。
    /// 0: 正常, 1: 不正なファイル, 3: ファイル・定義ファイルなし
    /// </summary>
    public int readFromFile(string path, int amp)
    {
        if (!File.Exists(path))
        {
            return 3;
        }
        List<string[]> rows = new List<string[]>();
        Dictionary<string, string> h;
        string defPath;
        int voltIndex;
        int capaIndex;
        try
        {
            h = readParameterFile(path, rows);
            defPath = fullPath(h["DefineFile"]);
            if (!File.Exists(defPath))
            {
                API.DefineFile model = API.DefineFiles().FirstOrDefault(d => d.ModelCode == uint.Parse(h["Model"]));
                if (model == null)
                {
                    return 3;
                }
                defPath = model.Path;
            }
            API.DefineFile def = API.DefineFile.Read(defPath, true);
            voltIndex = Array.IndexOf(def.Voltages, h["Voltage"]);
            capaIndex = Array.FindIndex(def.Capacities(voltIndex), c => c.Split(':')[0] == h["Capacity"]);
        }
        catch (Exception)
        {
            return 1;
        }
        int result = init(defPath, 0, int.Parse(h["Region"]), int.Parse(h["InvCapa"]), voltIndex, capaIndex);
        if (result != 0)
        {
            return result;
        }
        List<WrapFuncCode> unknown = new List<WrapFuncCode>();
        foreach (string[] row in rows)
        {
            double value = double.Parse(row[2], CultureInfo.InvariantCulture);
            WrapFuncCode fc = getFuncCode(row[0]);
            if (fc == null)
            {
                fc = fileOnlyCode(row[0], row[1], value);
                fc.setErrorFlg(1);
                fc.setErrorCode(ERROR_FUNCTION_ADDRESS);
                unknown.Add(fc);
                continue;
            }
            fc.setValue(value);
            fc.setUserDefineBitArray(byte.Parse(row[3]));
            if (!isInRange(fc, value))
            {
                fc.setErrorFlg(1);
                fc.setErrorCode(ERROR_DATA_RANGE_OVER);
            }
        }
        originNoExist = unknown.ToArray();
        filePath = h["DefineFile"];
        saveFilePath = path;
        date = h["Date"];
        comment = h["Comment"];
        userDefineNames = h["UserDefineNames"];
        return 0;
    }

    /// <summary>定義にない機能コード (ファイル・比較先にだけある)</summary>
    private static WrapFuncCode fileOnlyCode(string code, string name, double value)
    {
        WrapFuncCode fc = new WrapFuncCode(new Dictionary<string, string> { { "Code", code }, { "Name", name }, { "Disp", "1" }, { "EditType", "2" } });
        fc.setValue(value);
        return fc;
    }

    private static bool isInRange(WrapFuncCode fc, double value)
    {
        return (fc.getMinValue() <= value && value <= fc.getMaxValue())
            || (value == 0x7FFF && (fc.getCancelBitArray() & 0x85) != 0)
            || (value == 0 && (fc.getCancelBitArray() & 0x2) != 0);
    }

    /// <summary>パラメータファイルと比較する。0: 正常, 3: ファイルなし, 1: 不正なファイル</summary>
    public int compareToFile(string path, int amp)
    {
        if (!File.Exists(path))
        {
            return 3;
        }
        List<string[]> rows = new List<string[]>();
        try
        {
            readParameterFile(path, rows);
        }
        catch (Exception)
        {
            return 1;
        }
        clearCommunicationData();
        List<WrapFuncCode> onlyFile = new List<WrapFuncCode>();
        HashSet<string> inFile = new HashSet<string>();
        foreach (string[] row in rows)
        {
            double value = double.Parse(row[2], CultureInfo.InvariantCulture);
            WrapFuncCode fc = getFuncCode(row[0]);
            inFile.Add(row[0]);
            if (fc == null)
            {
                onlyFile.Add(fileOnlyCode(row[0], row[1], value));
            }
            else
            {
                fc.setComparison(value);
            }
        }
        targetNoExist = codes.Where(c => !inFile.Contains(c.getCode())).ToArray();
        originNoExist = onlyFile.ToArray();
        cmpFileName = Path.GetFileName(path);
        return 0;
    }
    #endregion

    #region インバータ
    /// <summary>対象インバータの機能コードを読む (読めなければ例外)</summary>
    private static ushort readInverter(string code)
    {
        return PrdAdaptor.ReadFuncCode(code);
    }

    /// <summary>
    /// 全機能コードを対象インバータから読む (仕向先・電圧・容量も読んだ u97/u96/u98 から)。
    /// 0: 正常, 36: 通信異常 (読めなかった機能コードはエラー)
    /// </summary>
    public int readFromInverter(string path, int kisyu, int amp)
    {
        int result = 0;
        foreach (WrapFuncCode fc in codes)
        {
            try
            {
                fc.setValue(fc.fromTransferData(readInverter(fc.getCode())));
                fc.setChangeFlg(0);
            }
            catch (Exception)
            {
                fc.setErrorFlg(1);
                fc.setErrorCode(ERROR_STATUS_01H);
                result = ERROR_STATUS_01H;
            }
        }
        int index;
        region = (int)getFuncCodeValue("u97", region);
        invCapa = (int)getFuncCodeValue("n01", invCapa);
        index = Array.IndexOf(define.VoltageCodes, getFuncCodeValue("u96", getVoltageCode()).ToString());
        if (index >= 0)
        {
            volt = index;
        }
        index = Array.FindIndex(define.Capacities(volt), c => c.Split(':')[0] == getFuncCodeValue("u98", -1).ToString());
        capa = index >= 0 ? index : Math.Min(capa, define.Capacities(volt).Length - 1);
        date = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
        return result;
    }

    private double getFuncCodeValue(string code, double otherwise)
    {
        WrapFuncCode fc = getFuncCode(code);
        return fc == null ? otherwise : fc.getValue();
    }

    /// <summary>トレースバックの機能コードを読む (シミュレータは別の記憶を持たないので現在値)</summary>
    public int readTraceBackFromInverter(string path, int kisyu, int amp)
    {
        return readFromInverter(path, kisyu, amp);
    }

    /// <summary>
    /// 対象インバータに書く。mode 0: 変更した機能コード, 1: すべて, 2: 初期値と違うもの, 3: ユーザ定義 (bits) のもの。
    /// 読込専用は書かない。機能安全 (通信フラグ 3) は SF00 が 1 のときだけ。0: 正常, 36: 通信異常
    /// </summary>
    public int writeToInverter(string path, int kisyu, int amp, int mode, int bits)
    {
        short kyoku = PrdAdaptor.ReadKyoku();
        int result = 0;
        ushort sf00 = 0;
        try
        {
            sf00 = readInverter("SF00");
        }
        catch (Exception)
        {
        }
        foreach (WrapFuncCode fc in codes)
        {
            bool target = (mode == 0 && fc.getChangeFlg() == 1)
                || mode == 1
                || (mode == 2 && fc.getValue() != fc.getDefaltValue())
                || (mode == 3 && (fc.getUserDefineBitArray() & bits) != 0);
            if (!target || fc.getReadOnlyFlg() == 1)
            {
                continue;
            }
            if (fc.getCommunicationFlg() == 3 && fc.getCode() != "SF00" && sf00 != 1)
            {
                fc.setErrorFlg(1);
                fc.setErrorCode(ERROR_PASSWORD_PROTECT);
                continue;
            }
            try
            {
                PrdAdaptor.WriteFuncCode(kyoku, fc.getCode(), fc.toTransferData());
                fc.setChangeFlg(0);
                sf00 = (fc.getCode() == "SF00") ? fc.toTransferData() : sf00;
            }
            catch (Exception)
            {
                fc.setErrorFlg(1);
                fc.setErrorCode(ERROR_STATUS_01H);
                result = ERROR_STATUS_01H;
            }
        }
        return result;
    }

    /// <summary>対象インバータの値と比較する。0: 正常, 36: 通信異常</summary>
    public int compareToInverter(int kisyu, int amp)
    {
        clearCommunicationData();
        foreach (WrapFuncCode fc in codes)
        {
            try
            {
                fc.setComparison(fc.fromTransferData(readInverter(fc.getCode())));
            }
            catch (Exception)
            {
                fc.setErrorFlg(1);
                fc.setErrorCode(ERROR_STATUS_01H);
                return ERROR_STATUS_01H;
            }
        }
        try
        {
            int no = -1;
            API.Loader_Func_ConnectionNo_Get(ref no);
            cmpInverterName = API.GetConnectionInverterList()[no];
        }
        catch (Exception)
        {
            cmpInverterName = "";
        }
        return 0;
    }

    /// <summary>対象インバータの機種コード K37 から定義ファイルを選んで読込む (読めない・ないなら例外)</summary>
    public void SetModelFromInverter(int amp)
    {
        ushort k37 = readInverter("K37");
        API.DefineFile file = API.DefineFiles().First(d => d.K37 == k37);
        if (init(file.Path, 0, 0, 0, 0, 0) != 0)
        {
            throw new InvalidOperationException(file.Path);
        }
    }

    /// <summary>定義ファイルの機種 (K37) が対象インバータと同じか (読めなければ例外)</summary>
    public bool IsSameModelAsInverter()
    {
        return readInverter("K37") == define.K37;
    }

    /// <summary>
    /// 電圧 (u96)・容量 (u98) を対象インバータと比べる (getCopyMode: 0 同じ, 1 容量違い, 2 両方違い, 3 電圧違い)。
    /// 0: 正常, 36: 通信異常
    /// </summary>
    public int checkDifferenceVoltCapa(int amp, int capa, int volt)
    {
        bool voltDiffers;
        bool capaDiffers;
        try
        {
            voltDiffers = readInverter("u96") != getVoltageCode();
            capaDiffers = readInverter("u98") != getCapacity();
        }
        catch (Exception)
        {
            return ERROR_STATUS_01H;
        }
        copyMode = (voltDiffers && capaDiffers) ? 2 : voltDiffers ? 3 : capaDiffers ? 1 : 0;
        return 0;
    }

    public int getCopyMode() { return copyMode; }

    /// <summary>
    /// 対象インバータの初期化 (初期化一覧 + 機能安全の初期化一覧の index 番目: 定義ファイルの "名称=頭文字;…"、* はすべて)。
    /// 該当する機能コードに初期値を書く。機能安全の初期化は process 0 で確認待ち (25)、1 で実行、2 で中止。
    /// 0: 正常, 1: 失敗, 25: 確認待ち
    /// </summary>
    public int FuncSafeInit(int index, int kisyu, int amp, int process, string text)
    {
        string[] init = define.Get("Init");
        string[] safety = define.Get("SafetyInit");
        bool isSafety = index >= init.Length;
        string[] list = init.Concat(safety).ToArray();
        if (index < 0 || index >= list.Length)
        {
            return 1;
        }
        if (isSafety && process == 0)
        {
            return INIT_WAITING;
        }
        if (isSafety && process == 2)
        {
            return 0;
        }
        string[] initials = list[index].Split('=')[1].Split(';');
        short kyoku = PrdAdaptor.ReadKyoku();
        foreach (WrapFuncCode fc in codes)
        {
            if (fc.getReadOnlyFlg() == 1 || !(initials.Contains("*") || initials.Contains(fc.getInitial())))
            {
                continue;
            }
            WrapFuncCode factory = new WrapFuncCode(fc);
            factory.setValue(fc.getDefaltValue());
            try
            {
                PrdAdaptor.WriteFuncCode(kyoku, fc.getCode(), factory.toTransferData());
            }
            catch (Exception)
            {
                return 1;
            }
        }
        return 0;
    }

    /// <summary>機能安全のパスワードを対象インバータで照合する。0: 一致, 1: 不一致, 36: 通信異常</summary>
    public int checkFuncSafePassword(string password)
    {
        if (!SimInverter.IsOnline(PrdAdaptor.ReadKyoku()))
        {
            return ERROR_STATUS_01H;
        }
        return SimInverter.FuncSafePassword == password ? 0 : 1;
    }

    /// <summary>機能安全のパスワードを対象インバータに設定する。0: 正常, 36: 通信異常</summary>
    public int changeFuncSafePassword(string password)
    {
        if (!SimInverter.IsOnline(PrdAdaptor.ReadKyoku()))
        {
            return ERROR_STATUS_01H;
        }
        SimInverter.FuncSafePassword = password;
        return 0;
    }

    /// <summary>機能安全の機能コードを対象インバータの不揮発メモリに保存する。0: 正常</summary>
    public int FuncSafeEEPROMWrite()
    {
        return Module1.sendAllSave(PrdAdaptor.ReadKyoku());
    }
    #endregion
}
