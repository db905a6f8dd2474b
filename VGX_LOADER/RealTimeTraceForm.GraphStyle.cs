/*
 * Lets the user fit and restyle the vertical layout of 24 trace channels on the chart control
 * axGrpVGLdr1, where indexes 0–7 map to its AchY1–AchY8 properties and 8–23 map to DchY1–DchY16.
 * button_YGraphAdjust_Click asks the control to adjust itself and copies the resulting baselines
 * and amplitudes into graphPos. It then recomputes every channel's scale, and for the first eight
 * channels rounds the axis range up to GRID_SIZE steps using trigger limits that GetTrgValue finds
 * in the inverter's analog source table. The line, grid and background dialogs store the user's
 * choices in graphLine as Win32 colour values and push them to the matching control properties,
 * and the baseline box writes one channel's offset to both graphPos and the control. graphPos and
 * graphLine act as the form-side copy of what the control shows, so every change updates both in
 * the same step, and redraws are requested only while isTracing is false.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VGX_LOADER.Properties;

namespace VGX_LOADER
{
    public partial class RealTimeTraceForm : Form
    {
        #region 編集
        /// <summary>
        /// Ｙ軸調整ボタンButtonクリックイベント 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_YGraphAdjust_Click(object sender, EventArgs e)
        {
            // --------------------
            // 基準設定メソッド 
            // --------------------
            // グラフ内部座標を設定
            axGrpVGLdr1.FuncGrpYGraphAdjust();

            // --------------------
            // グラフ内部座標を更新 
            // --------------------
            graphPos.nChYBias[0] = (short)axGrpVGLdr1.AchY1Bias;
            // Together with index 0 just above, the baselines that FuncGrpYGraphAdjust has just
            // set are copied back in channel order: indexes 0–7 come from AchY1–AchY8Bias and 8–23
            // from DchY1–DchY16Bias, each narrowed to short. Every switch in this file uses the
            // same index-to-property order, so graphPos only mirrors the control correctly if that
            // order is kept.
            graphPos.nChYBias[1] = (short)axGrpVGLdr1.AchY2Bias;
            graphPos.nChYBias[2] = (short)axGrpVGLdr1.AchY3Bias;
            graphPos.nChYBias[3] = (short)axGrpVGLdr1.AchY4Bias;
            graphPos.nChYBias[4] = (short)axGrpVGLdr1.AchY5Bias;
            graphPos.nChYBias[5] = (short)axGrpVGLdr1.AchY6Bias;
            graphPos.nChYBias[6] = (short)axGrpVGLdr1.AchY7Bias;
            graphPos.nChYBias[7] = (short)axGrpVGLdr1.AchY8Bias;
            graphPos.nChYBias[8] = (short)axGrpVGLdr1.DchY1Bias;
            graphPos.nChYBias[9] = (short)axGrpVGLdr1.DchY2Bias;
            graphPos.nChYBias[10] = (short)axGrpVGLdr1.DchY3Bias;
            graphPos.nChYBias[11] = (short)axGrpVGLdr1.DchY4Bias;
            graphPos.nChYBias[12] = (short)axGrpVGLdr1.DchY5Bias;
            graphPos.nChYBias[13] = (short)axGrpVGLdr1.DchY6Bias;
            graphPos.nChYBias[14] = (short)axGrpVGLdr1.DchY7Bias;
            graphPos.nChYBias[15] = (short)axGrpVGLdr1.DchY8Bias;
            graphPos.nChYBias[16] = (short)axGrpVGLdr1.DchY9Bias;
            graphPos.nChYBias[17] = (short)axGrpVGLdr1.DchY10Bias;
            graphPos.nChYBias[18] = (short)axGrpVGLdr1.DchY11Bias;
            graphPos.nChYBias[19] = (short)axGrpVGLdr1.DchY12Bias;
            graphPos.nChYBias[20] = (short)axGrpVGLdr1.DchY13Bias;
            graphPos.nChYBias[21] = (short)axGrpVGLdr1.DchY14Bias;
            graphPos.nChYBias[22] = (short)axGrpVGLdr1.DchY15Bias;
            graphPos.nChYBias[23] = (short)axGrpVGLdr1.DchY16Bias;

            // The amplitudes are mirrored into nChZoom in the same order. They must be read after
            // the adjust call and before the scale loop below, because that loop divides by them.
            graphPos.nChZoom[0] = axGrpVGLdr1.AchY1Amplitude;
            graphPos.nChZoom[1] = axGrpVGLdr1.AchY2Amplitude;
            graphPos.nChZoom[2] = axGrpVGLdr1.AchY3Amplitude;
            graphPos.nChZoom[3] = axGrpVGLdr1.AchY4Amplitude;
            graphPos.nChZoom[4] = axGrpVGLdr1.AchY5Amplitude;
            graphPos.nChZoom[5] = axGrpVGLdr1.AchY6Amplitude;
            graphPos.nChZoom[6] = axGrpVGLdr1.AchY7Amplitude;
            graphPos.nChZoom[7] = axGrpVGLdr1.AchY8Amplitude;
            graphPos.nChZoom[8] = axGrpVGLdr1.DchY1Amplitude;
            graphPos.nChZoom[9] = axGrpVGLdr1.DchY2Amplitude;
            graphPos.nChZoom[10] = axGrpVGLdr1.DchY3Amplitude;
            graphPos.nChZoom[11] = axGrpVGLdr1.DchY4Amplitude;
            graphPos.nChZoom[12] = axGrpVGLdr1.DchY5Amplitude;
            graphPos.nChZoom[13] = axGrpVGLdr1.DchY6Amplitude;
            graphPos.nChZoom[14] = axGrpVGLdr1.DchY7Amplitude;
            graphPos.nChZoom[15] = axGrpVGLdr1.DchY8Amplitude;
            graphPos.nChZoom[16] = axGrpVGLdr1.DchY9Amplitude;
            graphPos.nChZoom[17] = axGrpVGLdr1.DchY10Amplitude;
            graphPos.nChZoom[18] = axGrpVGLdr1.DchY11Amplitude;
            graphPos.nChZoom[19] = axGrpVGLdr1.DchY12Amplitude;
            graphPos.nChZoom[20] = axGrpVGLdr1.DchY13Amplitude;
            graphPos.nChZoom[21] = axGrpVGLdr1.DchY14Amplitude;
            graphPos.nChZoom[22] = axGrpVGLdr1.DchY15Amplitude;
            graphPos.nChZoom[23] = axGrpVGLdr1.DchY16Amplitude;

            // ----------------------------------------
            // コントロールプロパティ (目盛り) を更新 
            // ----------------------------------------
            for (var i = 0; i < VIEW_CH_MAX; i++)
            {
                // The scale sent to the control is the stored scale divided by the amplitude; for
                // example, a stored scale of 100 with amplitude 2 gives 50. The division is
                // floating-point, so an amplitude of 0 yields infinity (or NaN for 0/0) instead of
                // throwing.
                var value = graphPos.fChScale[i] / graphPos.nChZoom[i];

                // Routes the computed value to the ScaleValue property of channel i, using the
                // index order described above.
                switch (i)
                {
                    case 0: axGrpVGLdr1.AchY1ScaleValue = value; break;
                    case 1: axGrpVGLdr1.AchY2ScaleValue = value; break;
                    case 2: axGrpVGLdr1.AchY3ScaleValue = value; break;
                    case 3: axGrpVGLdr1.AchY4ScaleValue = value; break;
                    case 4: axGrpVGLdr1.AchY5ScaleValue = value; break;
                    case 5: axGrpVGLdr1.AchY6ScaleValue = value; break;
                    case 6: axGrpVGLdr1.AchY7ScaleValue = value; break;
                    case 7: axGrpVGLdr1.AchY8ScaleValue = value; break;
                    case 8: axGrpVGLdr1.DchY1ScaleValue = value; break;
                    case 9: axGrpVGLdr1.DchY2ScaleValue = value; break;
                    case 10: axGrpVGLdr1.DchY3ScaleValue = value; break;
                    case 11: axGrpVGLdr1.DchY4ScaleValue = value; break;
                    case 12: axGrpVGLdr1.DchY5ScaleValue = value; break;
                    case 13: axGrpVGLdr1.DchY6ScaleValue = value; break;
                    case 14: axGrpVGLdr1.DchY7ScaleValue = value; break;
                    case 15: axGrpVGLdr1.DchY8ScaleValue = value; break;
                    case 16: axGrpVGLdr1.DchY9ScaleValue = value; break;
                    case 17: axGrpVGLdr1.DchY10ScaleValue = value; break;
                    case 18: axGrpVGLdr1.DchY11ScaleValue = value; break;
                    case 19: axGrpVGLdr1.DchY12ScaleValue = value; break;
                    case 20: axGrpVGLdr1.DchY13ScaleValue = value; break;
                    case 21: axGrpVGLdr1.DchY14ScaleValue = value; break;
                    case 22: axGrpVGLdr1.DchY15ScaleValue = value; break;
                    case 23: axGrpVGLdr1.DchY16ScaleValue = value; break;
                }
            }

            // ---------------------------------
            // Ｙ軸スケールから目盛りを設定 
            // ---------------------------------
            // アナログ帳票設定 
            var scale_positive = new float[8]; ;
            var scale_negative = new float[8];

            // The positive and negative axis values for AxisY1–AxisY8 are read after the adjust
            // call, so they reflect the adjusted chart. Index i in these arrays pairs with
            // analog[i] and with channel i in the loop below.
            scale_positive[0] = axGrpVGLdr1.AxisY1PScale;
            scale_positive[1] = axGrpVGLdr1.AxisY2PScale;
            scale_positive[2] = axGrpVGLdr1.AxisY3PScale;
            scale_positive[3] = axGrpVGLdr1.AxisY4PScale;
            scale_positive[4] = axGrpVGLdr1.AxisY5PScale;
            scale_positive[5] = axGrpVGLdr1.AxisY6PScale;
            scale_positive[6] = axGrpVGLdr1.AxisY7PScale;
            scale_positive[7] = axGrpVGLdr1.AxisY8PScale;

            scale_negative[0] = axGrpVGLdr1.AxisY1NScale;
            scale_negative[1] = axGrpVGLdr1.AxisY2NScale;
            scale_negative[2] = axGrpVGLdr1.AxisY3NScale;
            scale_negative[3] = axGrpVGLdr1.AxisY4NScale;
            scale_negative[4] = axGrpVGLdr1.AxisY5NScale;
            scale_negative[5] = axGrpVGLdr1.AxisY6NScale;
            scale_negative[6] = axGrpVGLdr1.AxisY7NScale;
            scale_negative[7] = axGrpVGLdr1.AxisY8NScale;

            // A fresh SettingInfo is built on every click. The inverter information and then the
            // analog source information for the current traceMode are loaded before
            // getAnalogSourceInfo is queried.
            var setting = new SettingInfo();

            // インバーター機種設定の情報を取得
            setting.readInvInfo();

            // アナログのデータソースを取得 
            setting.readAnalogSourceInfo((global::TraceMode)traceMode);

            // The table is looked up only by the model and generation codes of analog channel 0,
            // so all eight channels below are resolved against that one table.
            var ana = setting.getAnalogSourceInfo(rtm.m_stRtmWaveInf.astAnalogCh[0].byKisyuCode, rtm.m_stRtmWaveInf.astAnalogCh[0].byGenerationCode);
            // When no table is found, the handler stops after the warning. The baselines,
            // amplitudes and scales applied above stay in effect, but the grid rounding for the
            // eight channels and the final redraw are both skipped.
            if (null == ana)
            {
                // インバータ設定情報設定エラーメッセージ 表示
                Common.dispWarning(Resources.WarnMsg_TraceInvSettingErr);
                return;
            }

            // For each channel i from 0 to 7, the trigger limits turn the axis range into a
            // rounded scaling value. That value is stored in graphPos, written to the control and,
            // for the selected channel, shown in the input boxes.
            for (var i = 0; i < 8; i++)
            {
                float max = 0.0F;
                float min = 0.0F;

                // The bool result is not checked. When no item matches, max and min come back as
                // 0, both ratios below stay 0, and the positive-side rounding branch is taken
                // because 0 <= 0.
                GetTrgValue(ana, analog[i].byFuncCodeKind, analog[i].byFuncCodeNo, analog[i].nSign, out max, out min);

                var scale_p_value = 0.0F; // 計算式の右辺True部
                // A zero limit is skipped so there is no division by zero. The ratio then stays 0
                // and loses the comparison below against any positive ratio on the other side.
                if (max != 0.0F)
                {
                    // Ratio of the positive axis value to the trigger maximum; for example, 300 /
                    // 200 = 1.5, and a ratio above 1 means the axis extends past the limit.
                    scale_p_value = scale_positive[i] / max;
                }
                var scale_n_value = 0.0F; // 計算式の右辺False部
                if (min != 0.0F)
                {
                    // Same ratio for the negative side; for example, -300 / -200 = 1.5 when both
                    // values are negative.
                    scale_n_value = scale_negative[i] / min;
                }


                // ------------------------------------
                // 右辺 > (大きい)１の数値で計算
                // 65535(周波数設定されたデータ)は別計算
                // ------------------------------------

                var value = 0.0F; // 新スケーリング値     

                // This branch applies only when the maximum is exactly 65535 and either ratio
                // exceeds 1. Otherwise the side with the larger ratio is rounded, and a tie goes
                // to the positive side.
                if ((scale_p_value > 1.0F || scale_n_value > 1.0F) && max == 65535.0F)
                {
                    // The scaling value becomes the maximum itself, 65535, which still fits the
                    // ushort stored below.
                    value = max;

                    // Overrides the amplitude read from the control. The 0.25 is sent to the
                    // control's amplitude and shown in numericUpDown_zoom later in this same
                    // iteration.
                    graphPos.nChZoom[i] = 0.25F;
                }
                // ------------------------------------
                // 左辺 = 右辺
                // 右辺は50単位にする 
                // ------------------------------------
                else if (scale_n_value <= scale_p_value)
                {
                    // ------------------------
                    // GridSize = 50
                    // 見やすいように50単位にする
                    // ------------------------
                    if (scale_positive[i] % GRID_SIZE != 0.0F)
                    {
                        // 例(0/50) = 50まで -->                        
                        value = scale_positive[i] + (GRID_SIZE - scale_positive[i] % GRID_SIZE);
                    }
                    else
                    {
                        // In the non-multiple case just above, the positive value was rounded up
                        // to the next GRID_SIZE step: with a step of 50, 120 gives 120 + (50 − 120
                        // % 50) = 120 + 30 = 150. An exact multiple such as 150 is kept unchanged
                        // here.
                        value = scale_positive[i];
                    }
                }
                else
                {
                    // The negative side wins here, and its magnitude is rounded up to the next
                    // grid step. C# float % keeps the sign of the dividend, so with a step of 50,
                    // -120 % 50 = -20 and the result is 120 + (50 − 20) = 150.
                    if (scale_negative[i] % GRID_SIZE != 0.0F)
                    {
                        // -50単位     
                        value = scale_negative[i] * -1 + (GRID_SIZE + scale_negative[i] % GRID_SIZE);
                    }
                    else
                    {
                        // A negative value already on a grid step, for example -150, is simply
                        // negated to its magnitude, 150.
                        value = scale_negative[i] * -1;
                    }
                }

                // ------------------------------------
                // 軸目盛りを設定(スケーリング値)
                // ------------------------------------
                graphPos.fChScale[i] = (ushort)value;

                // ------------------------------------
                // インプット設定
                // ------------------------------------
                var dch = this.getSelectedChIndex();
                if (dch >= 0)
                {
                    // Just above, the scaling value was narrowed to ushort into fChScale, which drops
                    // any fraction. Setting Value raises ValueChanged only when the number differs;
                    // that runs numericUpDown_YPos_ValueChanged, which writes the same baseline back
                    // to the control and, when not tracing, draws with FuncGrpDraw(1).
                    numericUpDown_YPos.Value = graphPos.nChYBias[dch];
                    // nChZoom is explicitly converted to decimal. For all three boxes, a value outside
                    // the box's Minimum–Maximum makes NumericUpDown throw ArgumentOutOfRangeException.
                    numericUpDown_zoom.Value = (decimal)graphPos.nChZoom[dch];
                    // Shows the truncated ushort scale, not the float sent to the control. For a
                    // selected index of 0–7, the box shows the new rounded value from that channel's
                    // iteration onward; for 8–23, it keeps the value set before this loop.
                    numericUpDown_scale.Value = graphPos.fChScale[dch];
                }

                // ------------------------------------
                // コントロールプロパティへ設定 
                // ------------------------------------
                switch (i)
                {
                    // The control receives the float value before truncation. fChScale keeps the
                    // ushort, so 150.7 would be sent as 150.7 but stored as 150.
                    case 0: axGrpVGLdr1.AchY1ScaleValue = value; break;
                    case 1: axGrpVGLdr1.AchY2ScaleValue = value; break;
                    case 2: axGrpVGLdr1.AchY3ScaleValue = value; break;
                    case 3: axGrpVGLdr1.AchY4ScaleValue = value; break;
                    case 4: axGrpVGLdr1.AchY5ScaleValue = value; break;
                    case 5: axGrpVGLdr1.AchY6ScaleValue = value; break;
                    case 6: axGrpVGLdr1.AchY7ScaleValue = value; break;
                    case 7: axGrpVGLdr1.AchY8ScaleValue = value; break;
                    case 8: axGrpVGLdr1.DchY1ScaleValue = value; break;
                    case 9: axGrpVGLdr1.DchY2ScaleValue = value; break;
                    case 10: axGrpVGLdr1.DchY3ScaleValue = value; break;
                    case 11: axGrpVGLdr1.DchY4ScaleValue = value; break;
                    case 12: axGrpVGLdr1.DchY5ScaleValue = value; break;
                    case 13: axGrpVGLdr1.DchY6ScaleValue = value; break;
                    case 14: axGrpVGLdr1.DchY7ScaleValue = value; break;
                    case 15: axGrpVGLdr1.DchY8ScaleValue = value; break;
                    case 16: axGrpVGLdr1.DchY9ScaleValue = value; break;
                    case 17: axGrpVGLdr1.DchY10ScaleValue = value; break;
                    case 18: axGrpVGLdr1.DchY11ScaleValue = value; break;
                    case 19: axGrpVGLdr1.DchY12ScaleValue = value; break;
                    case 20: axGrpVGLdr1.DchY13ScaleValue = value; break;
                    case 21: axGrpVGLdr1.DchY14ScaleValue = value; break;
                    case 22: axGrpVGLdr1.DchY15ScaleValue = value; break;
                    case 23: axGrpVGLdr1.DchY16ScaleValue = value; break;
                }

                // The amplitude is written back for every channel, even though only the 65535
                // branch changes it. In the other branches, this re-sends the value read from the
                // control at the start.
                switch (i)
                {
                    case 0: axGrpVGLdr1.AchY1Amplitude = graphPos.nChZoom[i]; break;
                    case 1: axGrpVGLdr1.AchY2Amplitude = graphPos.nChZoom[i]; break;
                    case 2: axGrpVGLdr1.AchY3Amplitude = graphPos.nChZoom[i]; break;
                    case 3: axGrpVGLdr1.AchY4Amplitude = graphPos.nChZoom[i]; break;
                    case 4: axGrpVGLdr1.AchY5Amplitude = graphPos.nChZoom[i]; break;
                    case 5: axGrpVGLdr1.AchY6Amplitude = graphPos.nChZoom[i]; break;
                    case 6: axGrpVGLdr1.AchY7Amplitude = graphPos.nChZoom[i]; break;
                    case 7: axGrpVGLdr1.AchY8Amplitude = graphPos.nChZoom[i]; break;
                    case 8: axGrpVGLdr1.DchY1Amplitude = graphPos.nChZoom[i]; break;
                    case 9: axGrpVGLdr1.DchY2Amplitude = graphPos.nChZoom[i]; break;
                    case 10: axGrpVGLdr1.DchY3Amplitude = graphPos.nChZoom[i]; break;
                    case 11: axGrpVGLdr1.DchY4Amplitude = graphPos.nChZoom[i]; break;
                    case 12: axGrpVGLdr1.DchY5Amplitude = graphPos.nChZoom[i]; break;
                    case 13: axGrpVGLdr1.DchY6Amplitude = graphPos.nChZoom[i]; break;
                    case 14: axGrpVGLdr1.DchY7Amplitude = graphPos.nChZoom[i]; break;
                    case 15: axGrpVGLdr1.DchY8Amplitude = graphPos.nChZoom[i]; break;
                    case 16: axGrpVGLdr1.DchY9Amplitude = graphPos.nChZoom[i]; break;
                    case 17: axGrpVGLdr1.DchY10Amplitude = graphPos.nChZoom[i]; break;
                    case 18: axGrpVGLdr1.DchY11Amplitude = graphPos.nChZoom[i]; break;
                    case 19: axGrpVGLdr1.DchY12Amplitude = graphPos.nChZoom[i]; break;
                    case 20: axGrpVGLdr1.DchY13Amplitude = graphPos.nChZoom[i]; break;
                    case 21: axGrpVGLdr1.DchY14Amplitude = graphPos.nChZoom[i]; break;
                    case 22: axGrpVGLdr1.DchY15Amplitude = graphPos.nChZoom[i]; break;
                    case 23: axGrpVGLdr1.DchY16Amplitude = graphPos.nChZoom[i]; break;
                }
            }

            // The final redraw uses argument 0 and runs only when no trace is active. It is
            // reached only when the source table was found.
            if (!isTracing)
            {
                // トレース中でない場合のみ再描画
                axGrpVGLdr1.FuncGrpDraw(0);
            }
        }
        #endregion


        #region ファイル
        /// <summary>
        /// アナログ制御情報源データからトリガ基準最大値、最小値を取得。 
        /// </summary>
        private bool GetTrgValue(ANALOGUEINF ana, byte byFuncCodeKind, byte byFuncCodeNumber, short nSign, out float max, out float min)
        {
            // Linear search over the first nNumofItem entries of astAnalogItem. The first entry
            // that matches code kind, code number and sign together wins, and any later duplicates
            // are ignored.
            var find = false;

            // The outputs are preset to 0, so callers get 0 for both limits and false when nothing
            // matches or nNumofItem is 0.
            max = 0.0F;
            min = 0.0F;
            for (var i = 0; i < ana.nNumofItem; i++)
            {
                if (ana.astAnalogItem[i].byFuncCodeKind == byFuncCodeKind && ana.astAnalogItem[i].byFuncCodeNo == byFuncCodeNumber && ana.astAnalogItem[i].nSign == nSign)
                {
                    max = ana.astAnalogItem[i].fMaxTrgData;
                    min = ana.astAnalogItem[i].fMinTrgData;
                    find = true;
                    break;
                }
            }

            // True only if an entry matched, in which case max and min hold that entry's trigger
            // maximum and minimum.
            return find;
        }
        #endregion

        #region 表示

        /// <summary>
        /// ライン設定ダイアログを開く 
        /// </summary>
        private void SettingCHLine()
        {
            // The selected channel index picks both the graphLine slot and the control properties.
            // A negative index means no channel is selected, and no dialog is opened.
            var dch = this.getSelectedChIndex();
            if (dch < 0)
            {
                return;
            }
            // The dialog is seeded with the channel's current colour, line kind and thickness from
            // graphLine.
            var frm = new VGX_RTM_Dialog.Dialog_LineSet(graphLine.dwChLineColor[dch], graphLine.nChLineKind[dch], graphLine.nChLineThickness[dch]);
            var ret = frm.ShowDialog();
            // On any result other than OK, graphLine and the chart are left untouched. The dialog
            // is disposed on both paths.
            if (ret == DialogResult.OK)
            {
                // 変更された設定を取得し、反映
                frm.getLineData(out graphLine.dwChLineColor[dch], out graphLine.nChLineKind[dch], out graphLine.nChLineThickness[dch]);
                // getLineData has just written the dialog's choices straight into the graphLine
                // entry through out parameters. This switch pushes that entry to the channel's
                // colour, line kind and thickness properties, with 0–7 mapping to AchY1–AchY8 and
                // 8–23 to DchY1–DchY16.
                switch (dch)
                {
                    case 0:
                        // Colours are kept as Win32 COLORREF values in the 0x00BBGGRR layout;
                        // FromWin32 turns them into a Color, so 0x000000FF becomes red.
                        axGrpVGLdr1.AchY1LnCl = ColorTranslator.FromWin32((int)graphLine.dwChLineColor[dch]);
                        axGrpVGLdr1.AchY1Line = graphLine.nChLineKind[dch];
                        axGrpVGLdr1.AchY1LnBor = graphLine.nChLineThickness[dch];
                        break;
                    case 1:
                        axGrpVGLdr1.AchY2LnCl = ColorTranslator.FromWin32((int)graphLine.dwChLineColor[dch]);
                        axGrpVGLdr1.AchY2Line = graphLine.nChLineKind[dch];
                        axGrpVGLdr1.AchY2LnBor = graphLine.nChLineThickness[dch];
                        break;
                    case 2:
                        axGrpVGLdr1.AchY3LnCl = ColorTranslator.FromWin32((int)graphLine.dwChLineColor[dch]);
                        axGrpVGLdr1.AchY3Line = graphLine.nChLineKind[dch];
                        axGrpVGLdr1.AchY3LnBor = graphLine.nChLineThickness[dch];
                        break;
                    case 3:
                        axGrpVGLdr1.AchY4LnCl = ColorTranslator.FromWin32((int)graphLine.dwChLineColor[dch]);
                        axGrpVGLdr1.AchY4Line = graphLine.nChLineKind[dch];
                        axGrpVGLdr1.AchY4LnBor = graphLine.nChLineThickness[dch];
                        break;
                    case 4:
                        axGrpVGLdr1.AchY5LnCl = ColorTranslator.FromWin32((int)graphLine.dwChLineColor[dch]);
                        axGrpVGLdr1.AchY5Line = graphLine.nChLineKind[dch];
                        axGrpVGLdr1.AchY5LnBor = graphLine.nChLineThickness[dch];
                        break;
                    case 5:
                        axGrpVGLdr1.AchY6LnCl = ColorTranslator.FromWin32((int)graphLine.dwChLineColor[dch]);
                        axGrpVGLdr1.AchY6Line = graphLine.nChLineKind[dch];
                        axGrpVGLdr1.AchY6LnBor = graphLine.nChLineThickness[dch];
                        break;
                    case 6:
                        axGrpVGLdr1.AchY7LnCl = ColorTranslator.FromWin32((int)graphLine.dwChLineColor[dch]);
                        axGrpVGLdr1.AchY7Line = graphLine.nChLineKind[dch];
                        axGrpVGLdr1.AchY7LnBor = graphLine.nChLineThickness[dch];
                        break;
                    case 7:
                        axGrpVGLdr1.AchY8LnCl = ColorTranslator.FromWin32((int)graphLine.dwChLineColor[dch]);
                        axGrpVGLdr1.AchY8Line = graphLine.nChLineKind[dch];
                        axGrpVGLdr1.AchY8LnBor = graphLine.nChLineThickness[dch];
                        break;
                    case 8:
                        axGrpVGLdr1.DchY1LnCl = ColorTranslator.FromWin32((int)graphLine.dwChLineColor[dch]);
                        axGrpVGLdr1.DchY1Line = graphLine.nChLineKind[dch];
                        axGrpVGLdr1.DchY1LnBor = graphLine.nChLineThickness[dch];
                        break;
                    case 9:
                        axGrpVGLdr1.DchY2LnCl = ColorTranslator.FromWin32((int)graphLine.dwChLineColor[dch]);
                        axGrpVGLdr1.DchY2Line = graphLine.nChLineKind[dch];
                        axGrpVGLdr1.DchY2LnBor = graphLine.nChLineThickness[dch];
                        break;
                    case 10:
                        axGrpVGLdr1.DchY3LnCl = ColorTranslator.FromWin32((int)graphLine.dwChLineColor[dch]);
                        axGrpVGLdr1.DchY3Line = graphLine.nChLineKind[dch];
                        axGrpVGLdr1.DchY3LnBor = graphLine.nChLineThickness[dch];
                        break;
                    case 11:
                        axGrpVGLdr1.DchY4LnCl = ColorTranslator.FromWin32((int)graphLine.dwChLineColor[dch]);
                        axGrpVGLdr1.DchY4Line = graphLine.nChLineKind[dch];
                        axGrpVGLdr1.DchY4LnBor = graphLine.nChLineThickness[dch];
                        break;
                    case 12:
                        axGrpVGLdr1.DchY5LnCl = ColorTranslator.FromWin32((int)graphLine.dwChLineColor[dch]);
                        axGrpVGLdr1.DchY5Line = graphLine.nChLineKind[dch];
                        axGrpVGLdr1.DchY5LnBor = graphLine.nChLineThickness[dch];
                        break;
                    case 13:
                        axGrpVGLdr1.DchY6LnCl = ColorTranslator.FromWin32((int)graphLine.dwChLineColor[dch]);
                        axGrpVGLdr1.DchY6Line = graphLine.nChLineKind[dch];
                        axGrpVGLdr1.DchY6LnBor = graphLine.nChLineThickness[dch];
                        break;
                    case 14:
                        axGrpVGLdr1.DchY7LnCl = ColorTranslator.FromWin32((int)graphLine.dwChLineColor[dch]);
                        axGrpVGLdr1.DchY7Line = graphLine.nChLineKind[dch];
                        axGrpVGLdr1.DchY7LnBor = graphLine.nChLineThickness[dch];
                        break;
                    case 15:
                        axGrpVGLdr1.DchY8LnCl = ColorTranslator.FromWin32((int)graphLine.dwChLineColor[dch]);
                        axGrpVGLdr1.DchY8Line = graphLine.nChLineKind[dch];
                        axGrpVGLdr1.DchY8LnBor = graphLine.nChLineThickness[dch];
                        break;
                    case 16:
                        axGrpVGLdr1.DchY9LnCl = ColorTranslator.FromWin32((int)graphLine.dwChLineColor[dch]);
                        axGrpVGLdr1.DchY9Line = graphLine.nChLineKind[dch];
                        axGrpVGLdr1.DchY9LnBor = graphLine.nChLineThickness[dch];
                        break;
                    case 17:
                        axGrpVGLdr1.DchY10LnCl = ColorTranslator.FromWin32((int)graphLine.dwChLineColor[dch]);
                        axGrpVGLdr1.DchY10Line = graphLine.nChLineKind[dch];
                        axGrpVGLdr1.DchY10LnBor = graphLine.nChLineThickness[dch];
                        break;
                    case 18:
                        axGrpVGLdr1.DchY11LnCl = ColorTranslator.FromWin32((int)graphLine.dwChLineColor[dch]);
                        axGrpVGLdr1.DchY11Line = graphLine.nChLineKind[dch];
                        axGrpVGLdr1.DchY11LnBor = graphLine.nChLineThickness[dch];
                        break;
                    case 19:
                        axGrpVGLdr1.DchY12LnCl = ColorTranslator.FromWin32((int)graphLine.dwChLineColor[dch]);
                        axGrpVGLdr1.DchY12Line = graphLine.nChLineKind[dch];
                        axGrpVGLdr1.DchY12LnBor = graphLine.nChLineThickness[dch];
                        break;
                    case 20:
                        axGrpVGLdr1.DchY13LnCl = ColorTranslator.FromWin32((int)graphLine.dwChLineColor[dch]);
                        axGrpVGLdr1.DchY13Line = graphLine.nChLineKind[dch];
                        axGrpVGLdr1.DchY13LnBor = graphLine.nChLineThickness[dch];
                        break;
                    case 21:
                        axGrpVGLdr1.DchY14LnCl = ColorTranslator.FromWin32((int)graphLine.dwChLineColor[dch]);
                        axGrpVGLdr1.DchY14Line = graphLine.nChLineKind[dch];
                        axGrpVGLdr1.DchY14LnBor = graphLine.nChLineThickness[dch];
                        break;
                    case 22:
                        axGrpVGLdr1.DchY15LnCl = ColorTranslator.FromWin32((int)graphLine.dwChLineColor[dch]);
                        axGrpVGLdr1.DchY15Line = graphLine.nChLineKind[dch];
                        axGrpVGLdr1.DchY15LnBor = graphLine.nChLineThickness[dch];
                        break;
                    case 23:
                        axGrpVGLdr1.DchY16LnCl = ColorTranslator.FromWin32((int)graphLine.dwChLineColor[dch]);
                        axGrpVGLdr1.DchY16Line = graphLine.nChLineKind[dch];
                        axGrpVGLdr1.DchY16LnBor = graphLine.nChLineThickness[dch];
                        break;
                }
            }

            // Releases the dialog after both the OK and cancel paths. No redraw is requested here,
            // so the new line style appears when the chart is next drawn.
            frm.Dispose();
            frm = null;
        }

        /// <summary>
        /// グラフ背景の色を変更する 
        /// </summary>
        private void SettingGraphBkColor()
        {
            // The stored Win32 colour becomes the dialog's starting colour.
            var color = ColorTranslator.FromWin32((int)graphLine.dwGrpBackColor);

            var cd = new ColorDialog();
            cd.Color = color;
            // The dialog result is not checked, so the lines below run after OK and after Cancel.
            // On Cancel, cd.Color still holds the starting colour, so the same background is
            // stored and sent again.
            cd.ShowDialog();

            // 変更されたカラーを取得・反映
            graphLine.dwGrpBackColor = (uint)ColorTranslator.ToWin32(cd.Color);
            // graphLine keeps the colour as a uint COLORREF produced by ToWin32, while the control
            // receives the Color itself.
            axGrpVGLdr1.GrpBackColor = cd.Color;

            cd.Dispose();
            cd = null;
        }

        /// <summary>
        /// グリッドラインの設定
        /// </summary>
        private void SettingGridLine()
        {
            // ライン設定ダイアログを開く
            var frm = new VGX_RTM_Dialog.Dialog_LineSet(graphLine.dwGridLineColor, graphLine.nGridLineKind, graphLine.nGridLineThickness);
            // Uses the same dialog as the per-channel lines, seeded with the grid's colour, kind
            // and thickness.
            var ret = frm.ShowDialog();
            if (ret == DialogResult.OK)
            {
                // 変更された設定を取得し、反映
                frm.getLineData(out graphLine.dwGridLineColor, out graphLine.nGridLineKind, out graphLine.nGridLineThickness);
                // On OK, the grid values just written into graphLine go to the SubXAxis colour,
                // thickness and line properties. On cancel, nothing changes.
                axGrpVGLdr1.SubXAxisCl = ColorTranslator.FromWin32((int)graphLine.dwGridLineColor);
                axGrpVGLdr1.SubXAxisBo = graphLine.nGridLineThickness;
                axGrpVGLdr1.SubXAxisLn = graphLine.nGridLineKind;
            }

            // The dialog is disposed whatever result it returned.
            frm.Dispose();
            frm = null;
        }

        #endregion

        #region グラフイベント
        /// <summary>
        /// 基準位置の入力値変更 
        /// </summary>
        private void numericUpDown_YPos_ValueChanged(object sender, EventArgs e)
        {
            // Runs on user edits and also when button_YGraphAdjust_Click assigns Value. The box
            // always applies to whichever channel is currently selected.
            var ch = getSelectedChIndex();
            // The decimal is explicitly converted to short, and C# throws OverflowException for a
            // decimal outside the short range. The box's limits therefore need to stay inside that
            // range.
            graphPos.nChYBias[ch] = (short)this.numericUpDown_YPos.Value;
            // Index 0–7 sets AchY1–AchY8Bias and 8–23 sets DchY1–DchY16Bias, using the same order
            // in which the adjust handler read them.
            switch (ch)
            {
                case 0: axGrpVGLdr1.AchY1Bias = graphPos.nChYBias[ch]; break;
                case 1: axGrpVGLdr1.AchY2Bias = graphPos.nChYBias[ch]; break;
                case 2: axGrpVGLdr1.AchY3Bias = graphPos.nChYBias[ch]; break;
                case 3: axGrpVGLdr1.AchY4Bias = graphPos.nChYBias[ch]; break;
                case 4: axGrpVGLdr1.AchY5Bias = graphPos.nChYBias[ch]; break;
                case 5: axGrpVGLdr1.AchY6Bias = graphPos.nChYBias[ch]; break;
                case 6: axGrpVGLdr1.AchY7Bias = graphPos.nChYBias[ch]; break;
                case 7: axGrpVGLdr1.AchY8Bias = graphPos.nChYBias[ch]; break;
                case 8: axGrpVGLdr1.DchY1Bias = graphPos.nChYBias[ch]; break;
                case 9: axGrpVGLdr1.DchY2Bias = graphPos.nChYBias[ch]; break;
                case 10: axGrpVGLdr1.DchY3Bias = graphPos.nChYBias[ch]; break;
                case 11: axGrpVGLdr1.DchY4Bias = graphPos.nChYBias[ch]; break;
                case 12: axGrpVGLdr1.DchY5Bias = graphPos.nChYBias[ch]; break;
                case 13: axGrpVGLdr1.DchY6Bias = graphPos.nChYBias[ch]; break;
                case 14: axGrpVGLdr1.DchY7Bias = graphPos.nChYBias[ch]; break;
                case 15: axGrpVGLdr1.DchY8Bias = graphPos.nChYBias[ch]; break;
                case 16: axGrpVGLdr1.DchY9Bias = graphPos.nChYBias[ch]; break;
                case 17: axGrpVGLdr1.DchY10Bias = graphPos.nChYBias[ch]; break;
                case 18: axGrpVGLdr1.DchY11Bias = graphPos.nChYBias[ch]; break;
                case 19: axGrpVGLdr1.DchY12Bias = graphPos.nChYBias[ch]; break;
                case 20: axGrpVGLdr1.DchY13Bias = graphPos.nChYBias[ch]; break;
                case 21: axGrpVGLdr1.DchY14Bias = graphPos.nChYBias[ch]; break;
                case 22: axGrpVGLdr1.DchY15Bias = graphPos.nChYBias[ch]; break;
                case 23: axGrpVGLdr1.DchY16Bias = graphPos.nChYBias[ch]; break;
            }
            // Redraws with argument 1 only when no trace is running. During tracing, the new
            // baseline reaches the control without an immediate draw from this handler.
            if (!isTracing)
            {
                // トレース中でない場合のみ再描画
                axGrpVGLdr1.FuncGrpDraw(1);
            }
        }
        #endregion

    }
}
