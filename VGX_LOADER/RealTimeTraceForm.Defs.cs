/*
 * The trace window's own definitions that its other parts use:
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
            /// <summary>
            /// The fields keep the Win32 LOGFONT order because sequential layout places them by
            /// position, so Font.ToLogFont can fill this class directly; reordering them would put
            /// values in the wrong fields.
            /// </summary>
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
            /// <summary>
            /// The face name is held in a fixed inline buffer of 32 characters, the size the
            /// structure layout expects.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string lfFaceName;
        }

        /// <summary>トリガ状態（GetTriggerStatus のビット、トレースライブラリの TriggerStatus と同じ値）。0x2000 はリングバッファの一巡</summary>
        public enum TRG_STATUS_CODE
        {
            TRACE_WAIT_TRIGER = (int)TrgAccess.TriggerStatus.WaitTrigger,     // トリガ待ち
            TRACE_NOW = (int)TrgAccess.TriggerStatus.Tracing,            // トレース中
            TRACE_START = (int)TrgAccess.TriggerStatus.Start,           // トレース開始直後
            TRACE_STOP = (int)TrgAccess.TriggerStatus.Stop,           // トレース停止
        }

        /// <summary>トレース異常（GetRealTimeTraceStatus のビット、トレースライブラリの TraceStatus と同じ値）。詳細は 0x8000/0x4000/0x2000</summary>
        public enum RTM_ERROR_STATUS
        {
            TRC_NACK_ERR = (int)TrgAccess.TraceStatus.NackError,          // 否定応答
            TRC_CMMERR_ERR = (int)TrgAccess.TraceStatus.CommError,        // 通信異常
            TRC_ALL_ERROR = (int)TrgAccess.TraceStatus.AllError,         // その他の異常
            TRC_FILE_ERR = (int)TrgAccess.TraceStatus.FileError,          // ファイル異常
            TRC_DISCON_ERR = (int)TrgAccess.TraceStatus.Discontinuous,        // データ欠落（不連続）
        }

        /// <summary>チャンネル数</summary>
        public enum MAX_NUMBER
        {
            /// <summary>
            /// Both counts come from Define constants, so this enum follows any change made there.
            /// </summary>
            MAXN_ANALOGWAVE = Define.RTM_MAXANALOGBLOCKS,
            MAXN_DIGITALWAVE = Define.RTM_MAXDIGITALBLOCKS,
        }

        /// <summary>グラフタブのチャンネル表示行を作る（チャンネル選択ボタンの右）</summary>
        private void InitCHViewTab()
        {
            // The two arrays are sized separately, but one loop over VIEW_CH_MAX fills both: index
            // i goes to the analog slot i first, then to the digital slot i - ANALOG_CH_MAX. For
            // example, with ANALOG_CH_MAX at 8, i = 10 fills D_ChSetting[2].
            this.A_ChSetting = new ChViewSetting[ANALOG_CH_MAX];
            this.D_ChSetting = new ChViewSetting[DIGITAL_CH_MAX];
            for (int i = 0; i < VIEW_CH_MAX; i++)
            {
                ChViewSetting view = new ChViewSetting();
                // Each row starts at the right edge of its channel radio button, raised 2 pixels
                // to line up with it, so radioCh must already be laid out before this runs.
                view.Location = new Point(radioCh[i].Right, radioCh[i].Top - 2);
                // The width stretches the row to the panel's right edge.
                view.Width = this.panel_GraphTab.Width - view.Left;
                this.panel_GraphTab.Controls.Add(view);
                if (i < ANALOG_CH_MAX) A_ChSetting[i] = view; else D_ChSetting[i - ANALOG_CH_MAX] = view;
            }
        }

        /// <summary>グラフタブのチャンネル表示行を波形設定に合わせる（表示するチャンネルだけ）</summary>
        private void OnUpdateViewTub()
        {
            // This reads the row arrays that InitCHViewTab creates, so it must run after that
            // method.
            for (int i = 0; i < VIEW_CH_MAX; i++)
            {
                bool analogCh = i < ANALOG_CH_MAX;
                ChViewSetting view = analogCh ? A_ChSetting[i] : D_ChSetting[i - ANALOG_CH_MAX];
                bool show = analogCh ? analog[i].bDispFlg != 0 : digital[i - ANALOG_CH_MAX].bDispFlg != 0;
                // Hidden channels keep their row but show empty names. Label numbers are 1-based
                // within each group, so i = ANALOG_CH_MAX gives DIG_CH_TEXT + 1.
                view.ChName = show ? (analogCh ? ANA_CH_TEXT + (i + 1) : DIG_CH_TEXT + (i - ANALOG_CH_MAX + 1)) : "";
                view.LineName = show ? (analogCh ? analog[i].szWaveName : digital[i - ANALOG_CH_MAX].szWaveName) : "";
                // The colour array uses the combined index i and holds Win32 colour values. A
                // hidden row takes the panel's background colour, so its line disappears.
                view.LineColor = show ? ColorTranslator.FromWin32((int)graphLine.dwChLineColor[i]) : this.panel_GraphTab.BackColor;
            }
        }
    }
}
