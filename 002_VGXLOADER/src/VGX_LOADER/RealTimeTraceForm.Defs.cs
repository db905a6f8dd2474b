/*
 * The trace window's own definitions that its other parts use but the first commit does not hold:
 * the LOGFONT the axis font is measured with, the trigger and trace status bits the trace library
 * reports (GetTriggerStatus, GetRealTimeTraceStatus), the channel counts, and the graph tab's
 * channel rows (InitCHViewTab / OnUpdateViewTub).
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace VGX_LOADER
{
    public partial class RealTimeTraceForm
    {
        /// <summary>フォント情報（Font.ToLogFont の受け取り先）</summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public class LOGFONT
        {
            public int lfHeight;
            public int lfWidth;
            public int lfEscapement;
            public int lfOrientation;
            public int lfWeight;
            public byte lfItalic;
            public byte lfUnderline;
            public byte lfStrikeOut;
            public byte lfCharSet;
            public byte lfOutPrecision;
            public byte lfClipPrecision;
            public byte lfQuality;
            public byte lfPitchAndFamily;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string lfFaceName;
        }

        /// <summary>トリガ状態（GetTriggerStatus のビット）。0x2000 はリングバッファの一巡</summary>
        public enum TRG_STATUS_CODE
        {
            TRACE_WAIT_TRIGER = 0x0001,     // トリガ待ち
            TRACE_NOW = 0x0002,             // トレース中
            TRACE_START = 0x0004,           // トレース開始直後
            TRACE_STOP = 0x0008,            // トレース停止
        }

        /// <summary>トレース異常（GetRealTimeTraceStatus のビット）。詳細は 0x8000/0x4000/0x2000</summary>
        public enum RTM_ERROR_STATUS
        {
            TRC_NACK_ERR = 0x0001,          // 否定応答
            TRC_CMMERR_ERR = 0x0002,        // 通信異常
            TRC_ALL_ERROR = 0x0004,         // その他の異常
            TRC_FILE_ERR = 0x0008,          // ファイル異常
            TRC_DISCON_ERR = 0x0010,        // データ欠落（不連続）
        }

        /// <summary>チャンネル数</summary>
        public enum MAX_NUMBER
        {
            MAXN_ANALOGWAVE = Define.RTM_MAXANALOGBLOCKS,
            MAXN_DIGITALWAVE = Define.RTM_MAXDIGITALBLOCKS,
        }

        /// <summary>グラフタブのチャンネル表示行を作る（チャンネル選択ボタンの右）</summary>
        private void InitCHViewTab()
        {
            this.A_ChSetting = new ChViewSetting[ANALOG_CH_MAX];
            this.D_ChSetting = new ChViewSetting[DIGITAL_CH_MAX];
            for (int i = 0; i < VIEW_CH_MAX; i++)
            {
                ChViewSetting view = new ChViewSetting();
                view.Location = new Point(radioCh[i].Right, radioCh[i].Top - 2);
                view.Width = this.panel_GraphTab.Width - view.Left;
                this.panel_GraphTab.Controls.Add(view);
                if (i < ANALOG_CH_MAX) A_ChSetting[i] = view; else D_ChSetting[i - ANALOG_CH_MAX] = view;
            }
        }

        /// <summary>グラフタブのチャンネル表示行を波形設定に合わせる（表示するチャンネルだけ）</summary>
        private void OnUpdateViewTub()
        {
            for (int i = 0; i < VIEW_CH_MAX; i++)
            {
                bool analogCh = i < ANALOG_CH_MAX;
                ChViewSetting view = analogCh ? A_ChSetting[i] : D_ChSetting[i - ANALOG_CH_MAX];
                bool show = analogCh ? analog[i].bDispFlg != 0 : digital[i - ANALOG_CH_MAX].bDispFlg != 0;
                view.ChName = show ? (analogCh ? ANA_CH_TEXT + (i + 1) : DIG_CH_TEXT + (i - ANALOG_CH_MAX + 1)) : "";
                view.LineName = show ? (analogCh ? analog[i].szWaveName : digital[i - ANALOG_CH_MAX].szWaveName) : "";
                view.LineColor = show ? ColorTranslator.FromWin32((int)graphLine.dwChLineColor[i]) : this.panel_GraphTab.BackColor;
            }
        }
    }
}
