/*
 * Holds settings for each pair of model code and generation code, kept in arrays that share one
 * index, and answers lookups by those two codes. The private loaders read one section and key at a
 * time through Utility.ReadStringFromIniFile, turn the text into numbers and treat empty text as
 * zero. They fill analog items, trace limits and trace-back bank items. Letter codes for function
 * code kinds become numbers through GetAnalogAddress for strings or getDigitalFuncCodeKind for
 * packed characters. Every lookup scans only the first m_nNumofKisyuInf entries, and the
 * constructor sets that count to zero.
 */
using System;

public partial class SettingInfo : System.IDisposable
{

	/// <summary>
	/// Per-model entries; position i here matches position i in m_stAnalogueInf, m_stDigitalInf and
	/// m_stRealTimeInf, and the lookup methods rely on that.
	/// </summary>
	private InvInfo[] m_invInfo;

	private ANALOGUEINF[] m_stAnalogueInf;
	private DIGITALINF[] m_stDigitalInf;
	private REALTIMEINF[] m_stRealTimeInf;

	private TRACE_BACK_BANK_INFO[] m_stTraceBackBankInfo;

	/// <summary>
	/// Number of valid entries the lookups scan, counted from the start of each array.
	/// </summary>
	private int m_nNumofKisyuInf;

	/// <summary>
	/// Analog items are read from the TBM section only in TBM mode, and from the shared section in
	/// RTM and HIM modes.
	/// </summary>
	private const string AnalogSection = "ANALOGUEINF";

	private const string TBMAnalogSection = "TBMANALOGUEINF";

	private const string AnalogKey = "Analog";

	private const string RTMTraceSection = "REALTIMEINF";

	private const string HIMTraceSection = "HISTORICALINF";

	private const string TBMTraceSection = "TRACEBACKINF";

	/// <summary>
	/// Trace key prefixes get an underscore appended, so RealtimeInf becomes
	/// RealtimeInf_NumofMaxData.
	/// </summary>
	private const string RTMTraceKey = "RealtimeInf";

	private const string HIMTraceKey = "HistoricalInf";

	private const string TBMTraceKey = "TracebackInf";

	//////////////////////////////////////////////////
	//デストラクタ
	private void ReleaseResources()
	{
	}


	//////////////////////////////////////////////////
	//情報を指定機種の分だけ生成
	public SettingInfo()
	{
		// With zero entries, every lookup below returns null until the count is raised.
		m_nNumofKisyuInf = 0;
	}


	public InvInfo getInvInfo(byte byKisyuCode, byte byGenerationCode)
	{
		int i;
		InvInfo pinvInfo = null;

		pinvInfo = null;

		// Linear scan in array order; if two entries share both codes, the first one wins.
		for (i = 0; i < m_nNumofKisyuInf; i++) {
			if (m_invInfo[i].m_kisyuInfo.byKisyuCode == byKisyuCode
			    && m_invInfo[i].m_kisyuInfo.byGenerationCode == byGenerationCode) {
				pinvInfo = m_invInfo[i];
				break;
			}
		}

		return pinvInfo;
	}


	/// <summary>
	/// Finds the model's position in m_invInfo and returns the analog info at that same position,
	/// so both arrays must be filled in step.
	/// </summary>
	public ANALOGUEINF getAnalogSourceInfo(byte byKisyuCode, byte byGenerationCode)
	{
		int i = 0;
		ANALOGUEINF pAnalog;
		int getflg = 0;

		for (i = 0; i < m_nNumofKisyuInf; i++) {
			if (m_invInfo[i].m_kisyuInfo.byKisyuCode == byKisyuCode
			    && m_invInfo[i].m_kisyuInfo.byGenerationCode == byGenerationCode) {
				getflg = 1;
				break;
			}
		}

		// On a miss, i has reached the count, so the flag decides whether to index, not i.
		if (getflg == 0) {
			pAnalog = null;
		} else {
			pAnalog = m_stAnalogueInf[i];
		}

		return pAnalog;
	}


	/// <summary>
	/// Same position-based lookup as getAnalogSourceInfo, returning the digital info instead.
	/// </summary>
	public DIGITALINF getDigitalSourceInfo(byte byKisyuCode, byte byGenerationCode)
	{
		int i = 0;
		DIGITALINF pDigital;
		int getflg = 0;

		for (i = 0; i < m_nNumofKisyuInf; i++) {
			if (m_invInfo[i].m_kisyuInfo.byKisyuCode == byKisyuCode
			    && m_invInfo[i].m_kisyuInfo.byGenerationCode == byGenerationCode) {
				getflg = 1;
				break;
			}
		}

		if (getflg == 0) {
			pDigital = null;
		} else {
			pDigital = m_stDigitalInf[i];
		}

		return pDigital;
	}


	/// <summary>
	/// Same position-based lookup as getAnalogSourceInfo, returning the real-time trace limits
	/// instead.
	/// </summary>
	public REALTIMEINF getRealTimeTraceInfo(byte byKisyuCode, byte byGenerationCode)
	{
		int i = 0;
		REALTIMEINF pTrace;
		int getflg = 0;

		for (i = 0; i < m_nNumofKisyuInf; i++) {
			if (m_invInfo[i].m_kisyuInfo.byKisyuCode == byKisyuCode
			    && m_invInfo[i].m_kisyuInfo.byGenerationCode == byGenerationCode) {
				getflg = 1;
				break;
			}
		}

		if (getflg == 0) {
			pTrace = null;
		} else {
			pTrace = m_stRealTimeInf[i];
		}

		return pTrace;
	}


	/// <summary>
	/// Reads by array position, not by code; an i outside m_invInfo throws
	/// IndexOutOfRangeException.
	/// </summary>
	public byte getbyKisyuCode(int i)
	{
		byte byRet = m_invInfo[i].m_kisyuInfo.byKisyuCode;
		return byRet;
	}


	public byte getbyGenerationCode(int i)
	{
		byte byRet = m_invInfo[i].m_kisyuInfo.byGenerationCode;
		return byRet;
	}


	//指定条件のトレースバックバンク取得
	public TRACE_BACK_BANK_INFO getTraceBackBankSetting(byte byKisyuCode, byte byGenerationCode)
	{
		InvInfo pInfo = null;

		// Leaves the code match to getInvInfo and returns the bank info stored on that entry, or
		// null if no model matches.
		pInfo = getInvInfo(byKisyuCode, byGenerationCode);

		if (pInfo == null) {
			return null;
		} else {
			return pInfo.m_kisyuInfo.pstTraceBackBankInfo;
		}
	}
	/// <summary>
	/// Turns a function code kind (a letter, or a letter and a digit) into its numeric kind by
	/// exact, case-sensitive match, so "o" and "O" differ; for example "H3" gives 33. Results fall
	/// in the ranges 0–19, 30–42, 200–222 and 247–250. Any other text, empty text included, gives
	/// -1, which callers that cast to byte receive as 255.
	/// </summary>
	public int GetAnalogAddress(string initial)
	{
		int nAddress = 0;

		if (initial == "F") {
			nAddress = 0;
		} else if (initial == "E") {
			nAddress = 1;
		} else if (initial == "C") {
			nAddress = 2;
		} else if (initial == "P") {
			nAddress = 3;
		} else if (initial == "H") {
			nAddress = 4;
		} else if (initial == "A") {
			nAddress = 5;
		} else if (initial == "o") {
			nAddress = 6;
		} else if (initial == "S") {
			nAddress = 7;
		} else if (initial == "M") {
			nAddress = 8;
		} else if (initial == "L") {
			nAddress = 9;
		} else if (initial == "r") {
			nAddress = 10;
		} else if (initial == "U") {
			nAddress = 11;
		} else if (initial == "J") {
			nAddress = 13;

			//リトライ回路情報追加
		} else if (initial == "y") {
			nAddress = 14;

			//起動情報追加修正
		} else if (initial == "W") {
			nAddress = 15;
		} else if (initial == "X") {
			nAddress = 16;
		} else if (initial == "Z") {
			nAddress = 17;

			//Bankトレース情報追加修正
		} else if (initial == "b") {
			nAddress = 18;

			//入力信号情報一元化
		} else if (initial == "d") {
			nAddress = 19;

		} else if (initial == "!") {
			nAddress = 247;
		} else if (initial == "q") {
			nAddress = 248;
		} else if (initial == "i") {
			nAddress = 249;
		} else if (initial == "u") {
			nAddress = 250;
		} else if (initial == "E1") {
			nAddress = 30;
		} else if (initial == "H1") {
			nAddress = 31;
		} else if (initial == "H2") {
			nAddress = 32;
		} else if (initial == "H3") {
			nAddress = 33;
		} else if (initial == "H4") {
			nAddress = 34;
		} else if (initial == "H5") {
			nAddress = 35;
		} else if (initial == "A1") {
			nAddress = 36;
		} else if (initial == "o1") {
			nAddress = 37;
		} else if (initial == "o2") {
			nAddress = 38;
		} else if (initial == "U1") {
			nAddress = 39;
		} else if (initial == "SF") {
			nAddress = 40;
		} else if (initial == "M1") {
			nAddress = 41;
		} else if (initial == "M2") {
			nAddress = 42;
		} else if (initial == "r1") {
			nAddress = 200;
		} else if (initial == "r2") {
			nAddress = 201;
		} else if (initial == "r3") {
			nAddress = 202;
		} else if (initial == "r4") {
			nAddress = 203;
		} else if (initial == "r5") {
			nAddress = 204;
		} else if (initial == "K1") {
			nAddress = 206;
		} else if (initial == "K2") {
			nAddress = 207;
		} else if (initial == "i0") {
			nAddress = 208;
		} else if (initial == "i1") {
			nAddress = 209;
		} else if (initial == "i2") {
			nAddress = 210;
		} else if (initial == "i3") {
			nAddress = 211;
		} else if (initial == "i4") {
			nAddress = 212;
		} else if (initial == "i5") {
			nAddress = 213;
		} else if (initial == "i6") {
			nAddress = 214;
		} else if (initial == "n1") {
			nAddress = 215;
		} else if (initial == "n2") {
			nAddress = 216;
		//論理演算情報領域は、ドラゴン側が削って一つ目はFC=0になるので
		//メタル側とrelayloaderのライブラリ側で直したら影響をうけたので
		//ここだけ値を前とあわせる
		} else if (initial == "0") {
			nAddress = 220;
		} else if (initial == "1") {
			nAddress = 221;
		} else if (initial == "2") {
			nAddress = 222;
		} else if (initial == "3") {
			nAddress = 221; //223→221 2016/10/24
		//Banktrace情報
		} else if (initial == "n") {
			nAddress = 12;
		//リトライ情報 2017/05/16
		} else if (initial == "K") {
			nAddress = 205;
		} else {
			nAddress = -1;
		}

		return nAddress;
	}


	//指定ch番号の情報を取得
	unsafe private void setAnalogSourceInfo(ANALOGUEINF analog, sbyte* fileName, int* index, TraceMode mode)
	{
		// The native string is copied into a managed string once and reused for every read below.
		string fileNameVal = new string(fileName);
		ANALOGITEM pAnalogItem;
		string analogSectionKey;
		string analogKey;
		string wString = null;

		analogSectionKey = null;
		pAnalogItem = null;
		analogKey = null;

		// index holds the item count; zero returns at once and leaves analog untouched, including
		// its earlier nNumofItem.
		if (0 == *(index)) {
			return;
		}

		analogSectionKey = null;
		if (mode == TraceMode.RTM || mode == TraceMode.HIM) {
			analogSectionKey = AnalogSection;
		} else if (mode == TraceMode.TBM) {
			analogSectionKey = TBMAnalogSection;
		}
		// astAnalogItem must already hold at least this many items, because entries are reused and
		// filled rather than created here.
		analog.nNumofItem = *(index);
		pAnalogItem = null;
		int itemIdx = 0;
		for (itemIdx = 0; itemIdx < *(index); itemIdx++) {
			pAnalogItem = analog.astAnalogItem[itemIdx];
			pAnalogItem.byIndex = (byte)itemIdx;
			// Keys are numbered from zero; item 2, for example, reads Analog2_Name,
			// Analog2_FncKind and so on.
			analogKey = AnalogKey + itemIdx.ToString() + "_";
			pAnalogItem.szName = Utility.ReadStringFromIniFile(fileNameVal, analogSectionKey, analogKey + "Name");
			wString = Utility.ReadStringFromIniFile(fileNameVal, analogSectionKey, analogKey + "FncKind");
			// RTM and HIM files give the kind as a letter code translated by GetAnalogAddress, and
			// unknown codes become 255 after the cast; TBM files give it as a plain number.
			if (mode == TraceMode.RTM || mode == TraceMode.HIM) {
				pAnalogItem.byFuncCodeKind = (byte)GetAnalogAddress(wString);
			} else if (mode == TraceMode.TBM) {
				pAnalogItem.byFuncCodeKind = (wString == "") ? (byte)0 : byte.Parse(wString);
			}

			wString = Utility.ReadStringFromIniFile(fileNameVal, analogSectionKey, analogKey + "FncNo");
			// Empty values become zero; non-numeric or out-of-range text makes Parse throw, which
			// stops loading.
			pAnalogItem.byFuncCodeNo = (wString == "") ? (byte)0 : byte.Parse(wString);
			wString = Utility.ReadStringFromIniFile(fileNameVal, analogSectionKey, analogKey + "DataFormat");
			pAnalogItem.wDataFormat = (wString == "") ? (ushort)0 : ushort.Parse(wString);
			wString = Utility.ReadStringFromIniFile(fileNameVal, analogSectionKey, analogKey + "SourcePointer");
			pAnalogItem.bySourcePointer = (wString == "") ? (byte)0 : byte.Parse(wString);
			pAnalogItem.szUnitName = Utility.ReadStringFromIniFile(fileNameVal, analogSectionKey, analogKey + "UnitName");
			wString = Utility.ReadStringFromIniFile(fileNameVal, analogSectionKey, analogKey + "Sign");
			pAnalogItem.nSign = (wString == "") ? (byte)0 : byte.Parse(wString);
			// Trigger limits prefer MinTrgVal and MaxTrgVal and fall back to MinValue and MaxValue
			// when the first key is empty.
			wString = Utility.ReadStringFromIniFile(fileNameVal, analogSectionKey, analogKey + "MinTrgVal");
			if ("" == wString) {
				wString = Utility.ReadStringFromIniFile(fileNameVal, analogSectionKey, analogKey + "MinValue");
			}
			pAnalogItem.fMinTrgData = (wString == "") ? (float)0.0 : (float)Convert.ToDouble(wString);
			wString = Utility.ReadStringFromIniFile(fileNameVal, analogSectionKey, analogKey + "MaxTrgVal");
			if ("" == wString) {
				wString = Utility.ReadStringFromIniFile(fileNameVal, analogSectionKey, analogKey + "MaxValue");
			}
			pAnalogItem.fMaxTrgData = (wString == "") ? (float)0.0 : (float)Convert.ToDouble(wString);

			// サンプリング周波数
			wString = Utility.ReadStringFromIniFile(fileNameVal, analogSectionKey, analogKey + "Sampling");
			// Any non-zero Sampling value marks the item as high sampling; only zero or an empty
			// value means low.
			int sampling = (wString == "") ? 0 : int.Parse(wString);
			if (0 == sampling) {
				pAnalogItem.isHighSampling = 0;
			} else {
				pAnalogItem.isHighSampling = 1;
			}

			//変換式
			wString = Utility.ReadStringFromIniFile(fileNameVal, analogSectionKey, analogKey + "ConversionFormula");
			// Each item gets a new formula built from its text, then told the sign: nSign 1 sets
			// minus, and any other value clears it.
			pAnalogItem.conversionFormula = new ConversionFormula();
			pAnalogItem.conversionFormula.Set(wString);
			if (pAnalogItem.nSign == 1) {
				pAnalogItem.conversionFormula.SetMinus(true);
			} else {
				pAnalogItem.conversionFormula.SetMinus(false);
			}
		}
	}


	//指定ch番号の情報を取得
	unsafe private void setRealTimeTraceInfo(REALTIMEINF trace, sbyte* fileName, TraceMode mode)
	{
		string traceSectionKey;
		string traceKey;
		string wString = null;

		string fileNameVal = new string(fileName);

		traceKey = null;
		wString = null;
		traceSectionKey = null;

		// HIM and RTM have their own sections; every other mode, TBM included, reads the
		// trace-back section.
		if (mode == TraceMode.HIM) {
			traceKey = HIMTraceKey + "_";
			traceSectionKey = HIMTraceSection;
		} else if (mode == TraceMode.RTM) {
			traceKey = RTMTraceKey + "_";
			traceSectionKey = RTMTraceSection;
		} else {
			traceKey = TBMTraceKey + "_";
			traceSectionKey = TBMTraceSection;
		}

		wString = Utility.ReadStringFromIniFile(fileNameVal, traceSectionKey, traceKey + "NumofMaxData");
		// Each count falls back to zero when its key is empty.
		trace.nNumOfRealMaxData = (wString == "") ? 0 : int.Parse(wString);
		wString = Utility.ReadStringFromIniFile(fileNameVal, traceSectionKey, traceKey + "NumofMaxPreTrigData");
		trace.nNumOfRealMaxPreTrigData = (wString == "") ? 0 : int.Parse(wString);
		wString = Utility.ReadStringFromIniFile(fileNameVal, traceSectionKey, traceKey + "NumofGet_AnalogCh");
		trace.nNumOfGet_AnalogCh = (wString == "") ? 0 : int.Parse(wString);
		wString = Utility.ReadStringFromIniFile(fileNameVal, traceSectionKey, traceKey + "NumofGet_DigitalCh");
		trace.nNumOfGet_DigitalCh = (wString == "") ? 0 : int.Parse(wString);
		wString = Utility.ReadStringFromIniFile(fileNameVal, traceSectionKey, traceKey + "NumofDisp_AnalogCh");
		trace.nNumOfDisp_AnalogCh = (wString == "") ? 0 : int.Parse(wString);
		wString = Utility.ReadStringFromIniFile(fileNameVal, traceSectionKey, traceKey + "NumofDisp_DigitalCh");
		trace.nNumOfDisp_DigitalCh = (wString == "") ? 0 : int.Parse(wString);
	}


	//トレースバックバンク設定情報
	unsafe private void setTraceBackBankInfo(TRACE_BACK_BANK_INFO traceBackBankInfo, sbyte* fileName)
	{
		string section = "TRACEBACKBANKINF";  //設定ファイルのセクション名
		string key = "TBMItem";  //トレースバックバンク項目のキー
		string fileNameVal = new string(fileName);
		string itemKeyName;
		string strInfo;
		int itemNum;
		int i;
		TRACE_BACK_BANK_ITEM traceBackBankItem;

		// The place of the bank number is fixed rather than read from the file: its kind comes
		// from code "K" (205) and its number is 74.
		traceBackBankInfo.funcKind_BankNo = (byte)GetAnalogAddress("K");
		traceBackBankInfo.funcNo_BankNo = 74;

		// TBMItem_List gives the item count; empty means zero, and the array is then empty and the
		// loop does not run.
		strInfo = Utility.ReadStringFromIniFile(fileNameVal, section, "TBMItem_List");
		itemNum = (strInfo == "") ? 0 : int.Parse(strInfo);

		//TBMのバンクの情報
		traceBackBankInfo.items = new TRACE_BACK_BANK_ITEM[itemNum];

		// Items in the file are numbered from 1 while the array starts at 0, so TBMItem1_ fills
		// items[0].
		for (i = 1; i <= itemNum; i++) {
			traceBackBankInfo.items[(i - 1)] = new TRACE_BACK_BANK_ITEM();
			traceBackBankItem = traceBackBankInfo.items[(i - 1)];

			itemKeyName = key + i + "_";

			traceBackBankItem.name = Utility.ReadStringFromIniFile(fileNameVal, section, itemKeyName + "Name");
			// FncKind is a letter code; an unknown one gives -1, which becomes 255 after the byte
			// cast.
			traceBackBankItem.funcKind = (byte)GetAnalogAddress(Utility.ReadStringFromIniFile(fileNameVal, section, itemKeyName + "FncKind"));

			strInfo = Utility.ReadStringFromIniFile(fileNameVal, section, itemKeyName + "FncNo");
			traceBackBankItem.funcNo = (byte)((strInfo == "") ? 0 : byte.Parse(strInfo));

			strInfo = Utility.ReadStringFromIniFile(fileNameVal, section, itemKeyName + "DataFormat");
			traceBackBankItem.dataFormatNo = (ushort)((strInfo == "") ? 0 : ushort.Parse(strInfo));

			strInfo = Utility.ReadStringFromIniFile(fileNameVal, section, itemKeyName + "Bank");
			traceBackBankItem.bank = (byte)((strInfo == "") ? 0 : byte.Parse(strInfo));

			strInfo = Utility.ReadStringFromIniFile(fileNameVal, section, itemKeyName + "MaskVal");
			traceBackBankItem.maskVal = (ushort)((strInfo == "") ? 0 : ushort.Parse(strInfo));
		}
	}
	

	/// <summary>
	/// Works like GetAnalogAddress but takes the code packed into an int: a single character is its
	/// own value, and two characters arrive as first &lt;&lt; 8 | second, so "H1" is ('H' &lt;&lt;
	/// 8) | '1'. Unmatched values, '!' included, return 0, the same as 'F'.
	/// </summary>
	private int getDigitalFuncCodeKind(int funcKind){
		int digitalFuncCodeKind = 0;
		//デジタルファンクションコードから記憶記録表のファンクションコードの値に変換
		switch ((int)funcKind) {
			case 'F':
				digitalFuncCodeKind = 0;
				break;
			case 'E':
				digitalFuncCodeKind = 1;
				break;
			case 'C':
				digitalFuncCodeKind = 2;
				break;
			case 'P':
				digitalFuncCodeKind = 3;
				break;
			case 'H':
				digitalFuncCodeKind = 4;
				break;
			case 'A':
				digitalFuncCodeKind = 5;
				break;
			case 'o':
				digitalFuncCodeKind = 6;
				break;
			case 'S':
				digitalFuncCodeKind = 7;
				break;
			case 'M':
				digitalFuncCodeKind = 8;
				break;
			case 'L':
				digitalFuncCodeKind = 9;
				break;
			case 'r':
				digitalFuncCodeKind = 10;
				break;
			case 'U':
				digitalFuncCodeKind = 11;
				break;
			case 'n':
				digitalFuncCodeKind = 12;
				break;
			case 'J':
				digitalFuncCodeKind = 13;
				break;
			case 'y':
				digitalFuncCodeKind = 14;
				break;
			case 'W':
				digitalFuncCodeKind = 15;
				break;
			case 'X':
				digitalFuncCodeKind = 16;
				break;
			case 'Z':
				digitalFuncCodeKind = 17;
				break;
			case 'b':
				digitalFuncCodeKind = 18;
				break;
			case 'd':
				digitalFuncCodeKind = 19;
				break;
			case 'q':
				digitalFuncCodeKind = 248;
				break;
			case 'i':
				digitalFuncCodeKind = 249;
				break;
			case 'u':
				digitalFuncCodeKind = 250;
				break;
			case 'K':
				digitalFuncCodeKind = 205;
				break;
			case ('E' << 8) | '1':
				digitalFuncCodeKind = 30;
				break;
			case ('H' << 8) | '1':
				digitalFuncCodeKind = 31;
				break;
			case ('H' << 8) | '2':
				digitalFuncCodeKind = 32;
				break;
			case ('H' << 8) | '3':
				digitalFuncCodeKind = 33;
				break;
			case ('H' << 8) | '4':
				digitalFuncCodeKind = 34;
				break;
			case ('H' << 8) | '5':
				digitalFuncCodeKind = 35;
				break;
			case ('A' << 8) | '1':
				digitalFuncCodeKind = 36;
				break;
			case ('o' << 8) | '1':
				digitalFuncCodeKind = 37;
				break;
			case ('o' << 8) | '2':
				digitalFuncCodeKind = 38;
				break;
			case ('U' << 8) | '1':
				digitalFuncCodeKind = 39;
				break;
			case ('S' << 8) | 'F':
				digitalFuncCodeKind = 40;
				break;
			case ('M' << 8) | '1':
				digitalFuncCodeKind = 41;
				break;
			case ('M' << 8) | '2':
				digitalFuncCodeKind = 42;
				break;
			case ('r' << 8) | '1':
				digitalFuncCodeKind = 200;
				break;
			case ('r' << 8) | '2':
				digitalFuncCodeKind = 201;
				break;
			case ('r' << 8) | '3':
				digitalFuncCodeKind = 202;
				break;
			case ('r' << 8) | '4':
				digitalFuncCodeKind = 203;
				break;
			case ('r' << 8) | '5':
				digitalFuncCodeKind = 204;
				break;
			case ('K' << 8) | '1':
				digitalFuncCodeKind = 206;
				break;
			case ('K' << 8) | '2':
				digitalFuncCodeKind = 207;
				break;
			case ('i' << 8) | '0':
				digitalFuncCodeKind = 208;
				break;
			case ('i' << 8) | '1':
				digitalFuncCodeKind = 209;
				break;
			case ('i' << 8) | '2':
				digitalFuncCodeKind = 210;
				break;
			case ('i' << 8) | '3':
				digitalFuncCodeKind = 211;
				break;
			case ('i' << 8) | '4':
				digitalFuncCodeKind = 212;
				break;
			case ('i' << 8) | '5':
				digitalFuncCodeKind = 213;
				break;
			case ('i' << 8) | '6':
				digitalFuncCodeKind = 214;
				break;
			case ('n' << 8) | '1':
				digitalFuncCodeKind = 215;
				break;
			case ('n' << 8) | '2':
				digitalFuncCodeKind = 216;
				break;
			//論理演算情報の１番はFC0から値を取る
			case '0':
				digitalFuncCodeKind = 220;
				break;
			case '1':
				digitalFuncCodeKind = 221;
				break;
			case '2':
				digitalFuncCodeKind = 222;
				break;
			case '3':
				digitalFuncCodeKind = 223;
				break;
			default:
				break;
		}

		return digitalFuncCodeKind;
	}


	/// <summary>
	/// Only the disposing path calls ReleaseResources; a call with false does nothing.
	/// </summary>
	protected virtual void Dispose(bool disposing)
	{
		if (disposing) {
			ReleaseResources();
		}
	}


	/// <summary>
	/// Runs the managed cleanup path and then tells the garbage collector not to finalize this
	/// object.
	/// </summary>
	public void Dispose()
	{
		Dispose(true);
		System.GC.SuppressFinalize(this);
	}

}
