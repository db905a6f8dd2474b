/*
 * Holds one trace's RTM_WAVEINF settings and hands out its parts through getters. The constructor
 * fills the defaults that differ from zero and, for trace-back mode, starts the sampling index at
 * 2.
 */
using System;

/// <summary>
/// トレース１件分の波形設定（RTM_WAVEINF）を保持する
/// </summary>
public class RtmWaveInfo : IDisposable
{
	public RTM_WAVEINF m_stRtmWaveInf;

	private TraceMode mode;

	public RtmWaveInfo(TraceMode mode)
	{
		this.mode = mode;
		m_stRtmWaveInf = new RTM_WAVEINF();
		// Covers all 24 per-channel slots, 8 analog plus 16 digital, in the shared zoom and
		// line-thickness arrays.
		for (int i = 0; i < Define.RTM_MAXANALOGBLOCKS + Define.RTM_MAXDIGITALBLOCKS; i++) {
			m_stRtmWaveInf.stGrpPos.nChZoom[i] = 1;				//Ｘ軸倍率（等倍）
			m_stRtmWaveInf.stGrpLine.nChLineThickness[i] = 1;	//線の太さ
		}
		m_stRtmWaveInf.stAutoTrace.nSaveSizeAll = 1;		//保存全サイズ（波形詳細設定の既定 1MB）
		if (mode == TraceMode.TBM) {
			m_stRtmWaveInf.nSamplingIndex = 2;		//遡及トレースはインバータの設定（Time set 3）から
		}
	}

	public TraceMode Mode
	{
		get { return mode; }
	}

	public ANALOG_WAVEINF getAnalogWaveInf(int ch)
	{
		return m_stRtmWaveInf.astAnalogCh[ch];
	}

	public DIGITAL_WAVEINF getDigitalWaveInf(int ch)
	{
		return m_stRtmWaveInf.astDigitalCh[ch];
	}

	public AUTO_TRACEINF getAutoTraceInf()
	{
		return m_stRtmWaveInf.stAutoTrace;
	}

	public GRAPH_LINEINF getGraphLineInf()
	{
		return m_stRtmWaveInf.stGrpLine;
	}

	public GRAPH_POSITIONINF getGraphPosInf()
	{
		return m_stRtmWaveInf.stGrpPos;
	}

	public void Dispose()
	{
	}
}
