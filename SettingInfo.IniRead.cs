/*
 * Loads per-model trace settings from INI files. readInvInfo must run first, because it reads the
 * model list from the loader INI and sets m_nNumofKisyuInf, which sizes every array the other
 * readers build. Each reader then finds the model's own file through getModelFile and leaves a
 * default entry when the model names no file. It then either parses keys here or passes a pinned
 * NUL-terminated file name to a native setter.
 */
using System.Collections.Generic;
using System.Text;

public partial class SettingInfo
{
	private const string DigitalSection = "DIGITALINF";

	private const string TBMDigitalSection = "TBMDIGITALINF";

	private const string DigitalKey = "Digital";

	private const int MaxAnalogItem = 50;

	private const int MaxDigitalBlock = 16;

	private const int MaxDigitalItem = 30;

	//////////////////////////////////////////////////
	//機種情報（XLoader.ini の KisyuInf0_～）を読み込む
	public unsafe void readInvInfo()
	{
		string iniFile = Utility.GetApplicationDirectoryPath() + "\\" + InvInfo.LoaderIni;
		List<InvInfo> list = new List<InvInfo>();

		// Models are numbered from 0 and read until the first index whose _KisyuCode key is empty,
		// so a gap in the numbering ends the list.
		for (int i = 0; Utility.ReadStringFromIniFile(iniFile, InvInfo.Section, InvInfo.KeyHead + i + "_KisyuCode") != ""; i++) {
			// The constructor receives a pointer to the current loop index.
			list.Add(new InvInfo(&i));
		}
		m_invInfo = list.ToArray();
		m_nNumofKisyuInf = m_invInfo.Length;
	}

	//機種ごとのアナログ入力設定情報
	public unsafe void readAnalogSourceInfo(TraceMode mode)
	{
		string section = (mode == TraceMode.TBM) ? TBMAnalogSection : AnalogSection;

		m_stAnalogueInf = new ANALOGUEINF[m_nNumofKisyuInf];
		for (int i = 0; i < m_nNumofKisyuInf; i++) {
			m_stAnalogueInf[i] = new ANALOGUEINF();
			string file = getModelFile(i);
			if (file == null) {
				continue;
			}
			int count = 0;
			// Counts consecutive _Name keys from 0, stopping at the first empty one or at 50, and
			// passes that count to the native setter.
			while (count < MaxAnalogItem && Utility.ReadStringFromIniFile(file, section, AnalogKey + count + "_Name") != "") {
				count++;
			}
			// fixed pins the byte array so the native setter gets a stable pointer to the
			// NUL-terminated name while it runs.
			fixed (byte* fileName = toNative(file)) {
				setAnalogSourceInfo(m_stAnalogueInf[i], (sbyte*)fileName, &count, mode);
			}
		}
	}

	//機種ごとのデジタル入力設定情報
	public void readDigitalSourceInfo(TraceMode mode)
	{
		string section = (mode == TraceMode.TBM) ? TBMDigitalSection : DigitalSection;

		m_stDigitalInf = new DIGITALINF[m_nNumofKisyuInf];
		for (int i = 0; i < m_nNumofKisyuInf; i++) {
			m_stDigitalInf[i] = new DIGITALINF();
			string file = getModelFile(i);
			if (file == null) {
				continue;
			}
			DIGITALINF digital = m_stDigitalInf[i];
			// Blocks (Digital0_, Digital1_, and so on) and their items (Digital0_0_, Digital0_1_,
			// and so on) are read until the first missing Name key, with at most 16 blocks and 30
			// items per block.
			while (digital.nNumofBlock < MaxDigitalBlock) {
				string blockKey = DigitalKey + digital.nNumofBlock + "_";
				string blockName = Utility.ReadStringFromIniFile(file, section, blockKey + "Name");
				if (blockName == "") {
					break;
				}
				DIGITALBLOCK block = digital.astDigitalBlock[digital.nNumofBlock++];
				block.szBlockName = blockName;
				while (block.nNumofItem < MaxDigitalItem) {
					string itemKey = blockKey + block.nNumofItem + "_";
					string itemName = Utility.ReadStringFromIniFile(file, section, itemKey + "Name");
					if (itemName == "") {
						break;
					}
					DIGITALITEM item = block.astDigitaItem[block.nNumofItem];
					item.byIndex = (byte)block.nNumofItem++;
					item.szName = itemName;
					//ファンクション種別（"M" や "H1" などの文字）
					int funcKind = 0;
					foreach (char c in Utility.ReadStringFromIniFile(file, section, itemKey + "FncKind")) {
						// Packs the kind's characters into one int, one byte each: "H1" becomes
						// ('H' << 8) | '1' = 18481, while "M" stays 77. getDigitalFuncCodeKind
						// then converts that packed value.
						funcKind = (funcKind << 8) | c;
					}
					item.byFuncCodeKind = (byte)getDigitalFuncCodeKind(funcKind);
					item.byFuncCodeNo = readByte(file, section, itemKey + "FncNo");
					item.byFileNo = readByte(file, section, itemKey + "FileNo");
					item.byBitPosi = readByte(file, section, itemKey + "BitPosi");
				}
			}
		}
	}

	//機種ごとのトレース情報
	public unsafe void readRealTimeTraceInfo(TraceMode mode)
	{
		m_stRealTimeInf = new REALTIMEINF[m_nNumofKisyuInf];
		for (int i = 0; i < m_nNumofKisyuInf; i++) {
			m_stRealTimeInf[i] = new REALTIMEINF();
			string file = getModelFile(i);
			if (file == null) {
				continue;
			}
			fixed (byte* fileName = toNative(file)) {
				setRealTimeTraceInfo(m_stRealTimeInf[i], (sbyte*)fileName, mode);
			}
		}
	}

	//機種ごとのトレースバックバンク設定情報
	public unsafe void readTraceBackBankSetting()
	{
		m_stTraceBackBankInfo = new TRACE_BACK_BANK_INFO[m_nNumofKisyuInf];
		for (int i = 0; i < m_nNumofKisyuInf; i++) {
			m_stTraceBackBankInfo[i] = new TRACE_BACK_BANK_INFO();
			// The model entry is linked to its bank info before the file check, so the link exists
			// even for models without a file.
			m_invInfo[i].m_kisyuInfo.pstTraceBackBankInfo = m_stTraceBackBankInfo[i];
			string file = getModelFile(i);
			if (file == null) {
				// Models without a file get an empty items array rather than null.
				m_stTraceBackBankInfo[i].items = new TRACE_BACK_BANK_ITEM[0];
				continue;
			}
			fixed (byte* fileName = toNative(file)) {
				setTraceBackBankInfo(m_stTraceBackBankInfo[i], (sbyte*)fileName);
			}
		}
	}

	//機種の波形データファイル（アプリケーションのフォルダ、日本向け以外は 名前_E.ini があればそれ）、無ければ null
	private string getModelFile(int i)
	{
		string name = m_invInfo[i].m_kisyuInfo.szFileName;
		if (name == "") {
			return null;
		}
		string file = Utility.GetApplicationDirectoryPath() + "\\" + name;
		// Example: "Model.ini" becomes "Model_E.ini"; this name is chosen only when TargetCountry
		// is nonzero and that file exists.
		string english = System.IO.Path.ChangeExtension(file, null) + "_E" + System.IO.Path.GetExtension(file);
		return (VGX_LOADER.API.TargetCountry != 0 && System.IO.File.Exists(english)) ? english : file;
	}

	//ネイティブ文字列（NUL終端、new string(sbyte*) と同じ既定のエンコーディング）
	private static byte[] toNative(string text)
	{
		return Encoding.Default.GetBytes(text + "\0");
	}

	private static byte readByte(string file, string section, string key)
	{
		string wString = Utility.ReadStringFromIniFile(file, section, key);
		// An empty value reads as 0; any other text must parse to a number from 0 to 255, or
		// byte.Parse throws.
		return (wString == "") ? (byte)0 : byte.Parse(wString);
	}
}
