using System;

[Serializable()]	//シリアライズ属性

public class ANALOG_WAVEINF
{
	public Int16 nInvNo;			//機器番号
	public Int16 nConnectNo;		//接続番号
	public byte byKisyuCode;		//機種
	public byte byGenerationCode;	//世代
	public string szInvName;		//機器名
	public byte byItem;		//波形数
	public string szWaveName;		//波形名
	public string szUnitName;		//単位名称
	public Int16 nDataFomat;		//アナログデータ形式
	public Int16 nSign;			//符号
	public byte byFuncCodeKind;	//ファンクションコードの種別
	public byte byFuncCodeNo;		//ファンクションコードの番号
	public int bDispFlg;			//表示チェックフラグ
	public byte byFunc;		//表/裏
	public Single fLpf;           //LPF値
	public int bTrgFlg;			//トリガ指定フラグ
	public Single fTrgValue;		//トリガ値
	public byte byTrgEdge;	//立ち上がり/立ち下がり	
	public int isHighSampling;         //サンプリング

	public ConversionFormula conversionFormula;//変換式

	public ANALOG_WAVEINF()
	{
		conversionFormula = new ConversionFormula();
	}
}

[Serializable()]
public class DIGITAL_WAVEINF
{
	public Int16 nInvNo;			//機器番号
	public Int16 nConnectNo;		//接続番号
	public byte byKisyuCode;		//機種
	public byte byGenerationCode;   //世代
	public string szInvName;		//機器名
	public byte byBlock;		//ブロック(Ａ,Ｂ,Ｃ,・・)
	public byte byItem;
	public string szWaveName;		//波形名
	public byte byFileNo;		//種別
	public byte byBitPosi;
	public int bDispFlg;			//表示チェックフラグ
	public int bTrgFlg;			//トリガ指定フラグ
	public byte byTrgEdge;	//立ち上がり/立ち下がり
}

[Serializable()] 
public class AUTO_TRACEINF
{
	public int bAuto;			//自動記録フラグ
	public long tStartTime;       //記録開始日時
	public int bSave;			//保存フラグ
	public int bSaveSize;		//保存サイズの条件
	public string szSaveFile;		//保存ファイル名
	public Int16 nSaveSize;		//保存サイズ(MB)
	public Int16 nSaveSizeAll;		//保存全サイズ(MB)
}

[Serializable()]
public class GRAPH_LINEINF
{
	//波形プロパティ情報
	public UInt32[] dwChLineColor;	//線の色
	public Int16[] nChLineKind;		//線の種類
	public Int16[] nChLineThickness;	//線の太さ
	public UInt32 dwGridLineColor;	//グリッドの色
	public Int16 nGridLineKind;	//グリッドの種類
	public Int16 nGridLineThickness;	//グリッドの太さ
	public UInt32 dwCurALineColor;	//カーソルＡの色
	public Int16 nCurALineKind;	//カーソルＡの種類
	public Int16 nCurALineThickness;	//カーソルＡの太さ
	public UInt32 dwCurBLineColor;	//カーソルＢの色
	public Int16 nCurBLineKind;	//カーソルＢの種類
	public Int16 nCurBLineThickness;	//カーソルＢの太さ
	public UInt32 dwGrpBackColor;	//背景色
	public Int16 nGridSubAxisLineNum;   //サブ軸の数(0～9)	
	public UInt32 dwCurtriggerLineColor;  //トリガカーソルの色
	public Int16 nCurtriggerLineKind;     //トリガカーソルの種類
	public Int16 nCurtriggerLineThickness;//トリガカーソルの太さ

	public GRAPH_LINEINF() : base()
	{
		dwChLineColor = new UInt32[24];
		nChLineKind = new Int16[24];
		nChLineThickness = new Int16[24];
	}
}

[Serializable()]
public class GRAPH_POSITIONINF
{
	//波形表示位置情報	
	public Int16[] nChYBias;		//Ｙ軸バイアス位置
	public UInt16[] nChXBias;		//Ｘ軸バイアス位置
	public Single[] nChZoom;		//Ｘ軸倍率
	public UInt16[] fChScale;		//レンジ
	public byte byGraphTime;  //表示開始時間（手動記録を行った後に記録する）

	public GRAPH_POSITIONINF() : base()
	{
		nChYBias = new Int16[24];
		nChXBias = new UInt16[24];
		nChZoom = new Single[24];
		fChScale = new UInt16[24];
	}
}

[Serializable()]
public class RTM_WAVEINF
{
	public Int16 nNumOfAnalogCh;	//アナログ信号数
	public Int16 nNumOfDigitalCh;	//デジタル信号数
	public ANALOG_WAVEINF[] astAnalogCh;	//アナログ信号設定
	public DIGITAL_WAVEINF[] astDigitalCh;  //デジタル信号設定
	public byte[] byChKind;   //波形種別 
	public Int32 nSamplingIndex;	//アナログサンプリング周波数タイプ(低)
	public Int16 nHighSamplingIndex;    //アナログサンプリング周波数タイプ（高）

	public double nSamplingTime;//アナログサンプリング周期（低） ミリ秒
	public double nHighSamplingTime;//アナログサンプリング周期（高） ミリ秒
	public Int16 nNumOfPreTrig;  //プレトリガ記録周波数　

	public Int16 nNumOfHighPreTrig;	//プレトリガ記録周波数（高）

	public string INVModel;		//機種形名
	public readonly AUTO_TRACEINF stAutoTrace = new AUTO_TRACEINF();
	//自動記録情報

	//表示情報
	public readonly GRAPH_LINEINF stGrpLine = new GRAPH_LINEINF();  //波形プロパティ情報
	public readonly GRAPH_POSITIONINF stGrpPos = new GRAPH_POSITIONINF(); //波形表示位置情報

	//リアルタイム記録時のトリガ条件
	public byte byTrgCondition;               //フリーラン記録の記録条件
	public byte bySaveKind;			//記録方式
	public Int32 bExCmdFlg;           //外部コマンドフラグ（外部コマンドで記録を実行したかどうかの判定に利用）

	public RTM_WAVEINF() : base()
	{
		astAnalogCh = new ANALOG_WAVEINF[8];
		int i;
		for (i = 0; i < 8; i++) {
			astAnalogCh[i] = new ANALOG_WAVEINF();
		}
		astDigitalCh = new DIGITAL_WAVEINF[16];
		for (i = 0; i < 16; i++) {
			astDigitalCh[i] = new DIGITAL_WAVEINF();
		}
		byChKind = new byte[24];

	}

	//サンプリング周期を求める(Acr1)
	public double GetAcr_us(int type)
	{
		switch (type) {
			case 0:
				return 50; //20kHz

			case 1:
				return 62.48; //16kHz

			case 2:
				return 66.64; //15kHz

			case 3:
				return 83.36; //12kHz

			case 4:
				return 100; //10kHz

			default:
				return 0;
		}
	}

	//サンプリング周期を求める(Asr)
	public double GetAsr_us(int type)
	{
		switch (type) {
			case 0:
				return 200; //5kHz

			case 1:
				return 249.92; //4kHz

			case 2:
				return 266.56; //3.75kHz

			case 3:
				return 333.44; //3kHz

			case 4:
				return 400; //2.5kHz

			default:
				return 0;
		}
	}

	//サンプリング周期を求める(低サンプリング)
	public double GetLowSamplingTime_us(int type)
	{
		if (nSamplingIndex == 2) {
			return GetAsr_us(type) * 2;
		} else {
			return nSamplingTime * 1000; //ミリ秒単位で保持されているのでマイクロ秒に変換
		}
	}

	//サンプリング周期を求める(高サンプリング)
	public double GetHighSamplingTime_us(int mode, int type)
	{
		double acrVal = GetAcr_us(type);
		double value;
		if (mode == 0) {
			value = acrVal;
		} else {
			value = acrVal * 2;
		}
		return value;
	}


	// 高サンプリング周期を求める(nHighSamplingIndex 使う時用)
	// nHighSamplingIndex=0 ならAcr1, =1ならAcr3の値を使用
	public double GetHighSamplingTime_us(int type)
	{
		double acrVal = GetAcr_us(type);
		double value;
		if (nHighSamplingIndex == 0) {
			value = acrVal;
		} else {
			value = acrVal * 2;
		}
		return value;
	}
}
