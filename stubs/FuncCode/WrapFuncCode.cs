/*
 * Stand-in for WrapFuncCode of the maker's function-code library (a native wrapper that can't be had):
 * one function code, its definition (one row of the definition file, see API.DefineFile), its value
 * and the flags the function-code window reads and sets. Only the members the program calls.
 * Global namespace, as the program's files use it without a using directive.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

public class WrapFuncCode
{
    /// <summary>定義ファイルの列 (列名 → 値)</summary>
    private readonly Dictionary<string, string> def;
    private double value;
    private int changeFlg;
    private byte errorFlg;
    private int errorCode;
    private int editTypeFlg;
    private byte userDefineBitArray;
    private double comparisonValue;
    private int comparisonFlg;
    private byte decimalPoint;

    /// <summary>定義ファイルの 1 行から作る (値は初期値)</summary>
    internal WrapFuncCode(Dictionary<string, string> def)
    {
        this.def = def;
        this.editTypeFlg = Int("EditType");
        this.decimalPoint = (byte)Int("Decimal");
        this.value = getDefaltValue();
    }

    /// <summary>コピー</summary>
    internal WrapFuncCode(WrapFuncCode src)
    {
        this.def = src.def;
        this.value = src.value;
        this.changeFlg = src.changeFlg;
        this.errorFlg = src.errorFlg;
        this.errorCode = src.errorCode;
        this.editTypeFlg = src.editTypeFlg;
        this.userDefineBitArray = src.userDefineBitArray;
        this.comparisonValue = src.comparisonValue;
        this.comparisonFlg = src.comparisonFlg;
        this.decimalPoint = src.decimalPoint;
    }

    private string Str(string column)
    {
        string s;
        return def.TryGetValue(column, out s) ? s : "";
    }

    private int Int(string column)
    {
        int n;
        return int.TryParse(Str(column), out n) ? n : 0;
    }

    private double Dbl(string column)
    {
        string s = Str(column);
        double d;
        if (s.StartsWith("0x"))
        {
            return Convert.ToInt32(s.Substring(2), 16);
        }
        return double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? d : 0;
    }

    #region 定義
    public string getCode() { return Str("Code"); }
    public string getName() { return Str("Name"); }
    public string getInitial() { return Str("Initial"); }
    public string getUnit() { return Str("Unit"); }
    /// <summary>範囲などの説明 (改行 "\n" 区切り)</summary>
    public string getInfomation() { return Str("Info").Replace("\\n", "\n"); }
    /// <summary>選択肢 ("値: 文字列,…")</summary>
    public string getListContents() { return Str("List"); }
    /// <summary>ロック元の機能コード</summary>
    public string getLockCode() { return Str("Lock"); }
    public double getDefaltValue() { return Dbl("Default"); }
    public double getMinValue() { return Dbl("Min"); }
    public double getMaxValue() { return Dbl("Max"); }
    public double getStep() { return Dbl("Step"); }
    /// <summary>通信キャンセル (bit0: 999, bit1: ゼロジャンプ, bit2: OFF, bit7: 通信値 7FFFh)</summary>
    public byte getCancelBitArray() { return (byte)Int("Cancel"); }
    /// <summary>シークレットレベル (0, 1, 2)</summary>
    public short getSecret() { return (short)Int("Secret"); }
    /// <summary>表示 (1: 表示する)</summary>
    public byte getDispFlg() { return (byte)Int("Disp"); }
    public ushort getDataFormat() { return (ushort)Int("Format"); }
    /// <summary>属性 (上位バイト: 小数点以下桁数, 下位バイト: データフォーマット)</summary>
    public ushort getZokusei() { return (ushort)((Int("Decimal") << 8) | Int("Format")); }
    /// <summary>属性を定義ファイルから読んだか (1: 読んだ)</summary>
    public int getZokuseiReadFlg() { return 1; }
    /// <summary>通信 (0: 通常, 1: 通信専用, 2: HW, 3: 機能安全)</summary>
    public byte getCommunicationFlg() { return (byte)Int("Comm"); }
    public int getReadOnlyFlg() { return Int("ReadOnly"); }
    public int getNoChangableWhileDrivingFlg() { return Int("NoChangeRun"); }
    public int getHexFlg() { return Int("Hex"); }
    public int getDataCopy() { return Int("DataCopy"); }
    /// <summary>ロックされる機能コードか (1: ロック元の値で解除)</summary>
    public int getLockedFlg() { return getLockCode() == "" ? 0 : 1; }
    public int getOperationCode() { return Int("Operation"); }
    public int getTuningFlg() { return Int("Tuning"); }
    /// <summary>ロックを解除するロック元の値</summary>
    public double[] getUnLockValue()
    {
        return Array.ConvertAll(Str("Unlock").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries),
            s => double.Parse(s, CultureInfo.InvariantCulture));
    }
    #endregion

    #region 値とフラグ
    public double getValue() { return value; }
    public void setValue(double value) { this.value = value; }
    /// <summary>文字列 (10 進、"0x" 付き 16 進) の値を設定する</summary>
    public void setValue(string value)
    {
        this.value = value.StartsWith("0x") ? Convert.ToInt32(value.Substring(2), 16) : double.Parse(value);
    }
    public int getChangeFlg() { return changeFlg; }
    public void setChangeFlg(int flg) { changeFlg = flg; }
    public byte getErrorFlg() { return errorFlg; }
    public void setErrorFlg(byte flg) { errorFlg = flg; }
    public int getErrorCode() { return errorCode; }
    public void setErrorCode(int code) { errorCode = code; }
    /// <summary>編集方法 (1: 選択, 2: 数値, 3: 文字列)</summary>
    public int getEditTypeFlg() { return editTypeFlg; }
    public void setEditTypeFlg(int flg) { editTypeFlg = flg; }
    /// <summary>ユーザ定義 1-5 に含まれるか (bit0-4)</summary>
    public byte getUserDefineBitArray() { return userDefineBitArray; }
    public void setUserDefineBitArray(byte bits) { userDefineBitArray = bits; }
    public int getDecimal() { return decimalPoint; }
    public void setDecimal(byte dec) { decimalPoint = dec; }
    /// <summary>比較先の値</summary>
    public double getComparisonValue() { return comparisonValue; }
    /// <summary>比較先と違うか (1: 違う)</summary>
    public int getComparisonFlg() { return comparisonFlg; }

    internal void setComparison(double other)
    {
        comparisonValue = other;
        comparisonFlg = (other != value) ? 1 : 0;
    }

    internal void clearComparison()
    {
        comparisonValue = 0;
        comparisonFlg = 0;
    }
    #endregion

    #region 通信値
    /// <summary>通信値 (キャンセル値は 7FFFh、符号付きは 2 の補数、小数は 10^桁 倍)</summary>
    internal ushort toTransferData()
    {
        if (value == 0x7FFF && getCancelBitArray() != 0)
        {
            return 0x7FFF;
        }
        return unchecked((ushort)(int)Math.Round(value * Math.Pow(10, Int("Decimal"))));
    }

    /// <summary>通信値から値を設定する</summary>
    internal double fromTransferData(ushort data)
    {
        if (data == 0x7FFF && getCancelBitArray() != 0)
        {
            return 0x7FFF;
        }
        int n = getMinValue() < 0 ? (short)data : data;
        return Math.Round(n / Math.Pow(10, Int("Decimal")), Int("Decimal"));
    }
    #endregion
}
