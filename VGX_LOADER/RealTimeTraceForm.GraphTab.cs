/*
 * Drives the graph tab of the trace window and the cursor readouts tied to it. InitGraphTub maps
 * the 24 channel radio buttons (8 analog, then 16 digital) into radioCh and fills the time-range
 * list for the current trace mode. OnUpdateGraphTub then re-reads the per-channel display flags
 * and the graphPos and graphLine settings, pushes bias and scale to the axGrpVGLdr1 graph control
 * and redraws it. SetGraphCursorLine picks which cursor lines the control shows and moves the
 * gauge to them. The reset button copies the control's restored position values back into graphPos
 * and the numeric inputs.
 */
using System;
using System.Windows.Forms;

namespace VGX_LOADER
{
    public partial class RealTimeTraceForm : Form
    {

        /// <summary>
        /// Each mode keeps the numeric value of the matching global TraceMode member, so casts
        /// between the two enums preserve it. STD and REAL_TIME_TRACE are aliases of RTM, so a
        /// comparison with STD is true exactly when the mode is RTM, and ToString on that value may
        /// return any of the three names.
        /// </summary>
        public enum TRACE_MODE
        {
            RTM = (int)global::TraceMode.RTM,
            HIM = (int)global::TraceMode.HIM,
            TBM = (int)global::TraceMode.TBM,
            STD = RTM,
            REAL_TIME_TRACE = RTM
        }

        private void SetGraphCursorLine(GRP_DEST dst, GRP_CURSOR cur)
        {
            // All four cursor lines are switched off first, so only those enabled by the chosen
            // case stay visible. With GRP_DEST.NOTHING, or a cursor value that matches no case, no
            // line is shown.
            axGrpVGLdr1.CursolEnable = false;
            axGrpVGLdr1.CursolEnableB = false;
            axGrpVGLdr1.YkCursolEnable = false;
            axGrpVGLdr1.YkCursolEnableB = false;
            // The choice is stored in the dest and cursl fields before the switch, and the switch
            // reads those fields rather than the parameters.
            dest = dst;
            cursl = cur;
            // Stays 0 when no case assigns it, and in that case dspGageData below receives 0.
            int SetValue = 0;
            switch (dest)
            {
                case GRP_DEST.HORIZONTAL:    // Y
                    switch (cursl)
                    {
                        case GRP_CURSOR.A:
                            axGrpVGLdr1.YkCursolEnable = true;
                            // The horizontal line's Y value is cast to int before it positions the
                            // Y gauge scroll bar.
                            SetValue = (int)axGrpVGLdr1.YkCursolYDat;
                            GageYkSetScrollPos(SetValue);
                            break;
                        case GRP_CURSOR.B: // B
                            axGrpVGLdr1.YkCursolEnableB = true;
                            SetValue = (int)axGrpVGLdr1.YkCursolYDatB;
                            GageYkSetScrollPos(SetValue);
                            break;
                        case GRP_CURSOR.AB: // AB
                            axGrpVGLdr1.YkCursolEnable = true;
                            axGrpVGLdr1.YkCursolEnableB = true;
                            // With both lines shown, the gauge goes to the smaller coordinate.
                            // YkCursolYDat 120 and YkCursolYDatB 300 give 120; equal values give
                            // B's, which is the same number.
                            if (axGrpVGLdr1.YkCursolYDatB > axGrpVGLdr1.YkCursolYDat)
                            {
                                SetValue = (int)axGrpVGLdr1.YkCursolYDat;
                            }
                            else
                            {
                                SetValue = (int)axGrpVGLdr1.YkCursolYDatB;
                            }
                            GageYkSetScrollPos(SetValue);
                            break;
                    }
                    break;
                case GRP_DEST.VERTICAL:    // X
                    switch (cursl)
                    { 
                        case GRP_CURSOR.A: //A
                            axGrpVGLdr1.CursolEnable = true;
                            SetValue = axGrpVGLdr1.CursolXdat;
                            GageSetScrollPos(SetValue);
                            break;
                        case GRP_CURSOR.B: // B
                            axGrpVGLdr1.CursolEnableB = true;
                            SetValue = axGrpVGLdr1.CursolXdatB;
                            GageSetScrollPos(SetValue);
                            break;
                        case GRP_CURSOR.AB: // AB
                            axGrpVGLdr1.CursolEnable = true;
                            axGrpVGLdr1.CursolEnableB = true;
                            SetValue = (axGrpVGLdr1.CursolXdatB > axGrpVGLdr1.CursolXdat) ? axGrpVGLdr1.CursolXdat : axGrpVGLdr1.CursolXdatB;
                            // Vertical lines follow the same rule: CursolXdat 40 and CursolXdatB
                            // 25 give 25, the lower of the two X positions.
                            if (axGrpVGLdr1.CursolXdatB > axGrpVGLdr1.CursolXdat)
                            {
                                SetValue = axGrpVGLdr1.CursolXdat;
                            }
                            else
                            {
                                SetValue = axGrpVGLdr1.CursolXdatB;
                            }
                            GageSetScrollPos(SetValue);
                            break;
                    }
                    break;
                case GRP_DEST.NOTHING:    // none
                    break;
            }
            // Redraw after the enable flags change, then refresh the gauge readout for SetValue
            // and show the displayed span as "start - end", taken from the control.
            axGrpVGLdr1.FuncGrpDraw(1);
            dspGageData(SetValue, true, false);
            label_TraceTime.Text = axGrpVGLdr1.DispStartTime + " - " + axGrpVGLdr1.DispEndTime;
        }

        /// <summary>
        /// Sets the Enabled state of the A, B and A-B value boxes in all 8 analog and 16 digital
        /// monitor rows at once, with one flag per column, so each column can be switched
        /// independently of the others.
        /// </summary>
        private void Cursor_ChangeEnabled(bool flg_A, bool flg_B, bool flg_AB)
        {
            for (int i = 0; i < 8; i++)
            {
                A_ChMonSetting[i].GraphDataA.Enabled = flg_A;
                A_ChMonSetting[i].GraphDataB.Enabled = flg_B;
                A_ChMonSetting[i].GraphDataAB.Enabled = flg_AB; 
            }
            for (int i = 0; i < 16; i++)
            {
                D_ChMonSetting[i].GraphDataA.Enabled = flg_A;
                D_ChMonSetting[i].GraphDataB.Enabled = flg_B;
                D_ChMonSetting[i].GraphDataAB.Enabled = flg_AB;
            }
        }

        /// <summary>
        /// Returns the cursor tab to its starting state: the three time boxes are emptied and the
        /// vertical direction with cursor A is selected. Setting Checked raises a button's
        /// CheckedChanged event whenever its state actually changes.
        /// </summary>
        private void OnUpdateCursorTub()
        {
            textBox_Time_A.Text = "";
            textBox_Time_B.Text = "";
            textBox_Time_AB.Text = "";
            radioButton_Disp_Vertical.Checked = true;
            radioButton_CurA.Checked = true;
        }

        private void InitGraphTub()
        {
            // Slots 0-7 take the analog channel buttons and slots 8-23 the digital ones, the same
            // layout the reset handler's switch uses. Because index 23 is filled and the loop
            // below then runs to VIEW_CH_MAX, the array must hold exactly 24 buttons.
            radioCh = new RadioButton[VIEW_CH_MAX];

            radioCh[0] = radioButton_A_CH_1;
            radioCh[1] = radioButton_A_CH_2;
            radioCh[2] = radioButton_A_CH_3;
            radioCh[3] = radioButton_A_CH_4;
            radioCh[4] = radioButton_A_CH_5;
            radioCh[5] = radioButton_A_CH_6;
            radioCh[6] = radioButton_A_CH_7;
            radioCh[7] = radioButton_A_CH_8;

            radioCh[8] = radioButton_D_CH_1;
            radioCh[9] = radioButton_D_CH_2;
            radioCh[10] = radioButton_D_CH_3;
            radioCh[11] = radioButton_D_CH_4;
            radioCh[12] = radioButton_D_CH_5;
            radioCh[13] = radioButton_D_CH_6;
            radioCh[14] = radioButton_D_CH_7;
            radioCh[15] = radioButton_D_CH_8;
            radioCh[16] = radioButton_D_CH_9;
            radioCh[17] = radioButton_D_CH_10;
            radioCh[18] = radioButton_D_CH_11;
            radioCh[19] = radioButton_D_CH_12;
            radioCh[20] = radioButton_D_CH_13;
            radioCh[21] = radioButton_D_CH_14;
            radioCh[22] = radioButton_D_CH_15;
            radioCh[23] = radioButton_D_CH_16;

            for (int ii = 0; ii < VIEW_CH_MAX; ii++)
            {
                radioCh[ii].Text = "";
            }

            radioButton_5Part.Checked = true;

            // The scroll range is how far the inner panel overhangs its visible back panel. For
            // example, a 900-pixel panel in a 600-pixel back panel gives a maximum of 300.
            vScrollBar_GraphTab.Maximum = panel_GraphTab.Height - panel_GraphTabBack.Height;

            // The list's contents depend on the mode. TBM gets 1ms and 5ms in front of the 15
            // common entries (17 items). RTM, which is also STD, gets 20min, 30min and 60min after
            // them (18 items). HIM gets only the 15 common entries. Because entries are prepended
            // under TBM, the same index means a different range per mode: index 0 is 1ms under TBM
            // but 10ms otherwise.
            if (TraceMode == TRACE_MODE.TBM)
            {
                comboBox_range.Items.Add("1ms");
                comboBox_range.Items.Add("5ms");
            }
            comboBox_range.Items.Add("10ms");
            comboBox_range.Items.Add("20ms");
            comboBox_range.Items.Add("50ms");
            comboBox_range.Items.Add("100ms");
            comboBox_range.Items.Add("200ms");
            comboBox_range.Items.Add("500ms");
            comboBox_range.Items.Add("1s");
            comboBox_range.Items.Add("2s");
            comboBox_range.Items.Add("5s");
            comboBox_range.Items.Add("10s");
            comboBox_range.Items.Add("20s");
            comboBox_range.Items.Add("30s");
            comboBox_range.Items.Add("1min");
            comboBox_range.Items.Add("5min");
            comboBox_range.Items.Add("10min");
            if (TraceMode == TRACE_MODE.STD)
            {
                comboBox_range.Items.Add("20min");
                comboBox_range.Items.Add("30min");
                comboBox_range.Items.Add("60min");
            }
        }

        /// <summary>
        /// Rebuilds the graph tab from the current channel settings. SuspendLayout and ResumeLayout
        /// bracket the many control changes so that layout is recalculated once, at the end.
        /// </summary>
        private void OnUpdateGraphTub()
        {
            this.SuspendLayout();


            // Every channel button is unchecked and disabled first, so a channel whose display
            // flag was cleared since the last call cannot stay selectable.
            for (int ii = 0; ii < VIEW_CH_MAX; ii++)
            {
                radioCh[ii].Checked = false;
                radioCh[ii].Enabled = false;
            }

            bool bFlgA1 = false;
            int nIndexA1 = 0;

            // Enables the button of each analog channel with a nonzero display flag and remembers
            // the first such index. The digital loop below does the same with an offset of 8, so
            // digital channel 0 maps to slot 8.
            for (int ii = 0; ii < 8; ii++)
            {
                if (analog[ii].bDispFlg != 0)
                {
                    radioCh[ii].Enabled = true;
                    if (!bFlgA1)
                    {
                        nIndexA1 = ii;
                        bFlgA1 = true;
                    }
                }
            }

            bool bFlgD1 = false;
            int nIndexD1 = 0;
            for (int ii = 0; ii < 16; ii++)
            {
                if (digital[ii].bDispFlg != 0)
                {
                    radioCh[ii + 8].Enabled = true;
                    if (!bFlgD1)
                    {
                        nIndexD1 = ii + 8;
                        bFlgD1 = true;
                    }
                }
            }

            // With no channel displayed, no button gets checked, so the position, zoom and scale
            // inputs are disabled.
            if ((!bFlgA1) && (!bFlgD1))
            {
                numericUpDown_YPos.Enabled = false;
                numericUpDown_XPos.Enabled = false;
                numericUpDown_zoom.Enabled = false;
                numericUpDown_scale.Enabled = false;
            }
            else
            {
                numericUpDown_YPos.Enabled = true;
                numericUpDown_XPos.Enabled = true;
                numericUpDown_zoom.Enabled = true;
                numericUpDown_scale.Enabled = true;

                // Under TBM the X position limit is raised to 1100; in other modes this method
                // leaves the existing Maximum unchanged.
                if (traceMode == TRACE_MODE.TBM)
                {
                    numericUpDown_XPos.Maximum = 1100;
                }

                // The first displayed analog channel wins, and a digital one is selected only when
                // no analog channel is shown. For example, with all analog flags at 0 and only
                // digital[2] set, radioCh[10] is checked.
                if (bFlgA1)
                {
                    radioCh[nIndexA1].Checked = true;
                }
                else if (bFlgD1)
                {
                    radioCh[nIndexD1].Checked = true;
                }
            }

            // This index points into the mode-dependent range list built in InitGraphTub. A
            // byGraphTime at or beyond the item count makes the ComboBox throw
            // ArgumentOutOfRangeException.
            comboBox_range.SelectedIndex = graphPos.byGraphTime;   // コンボボックス （ﾀｲﾑﾚﾝｼﾞ設定）

            // A count of exactly 5 selects the 5-part grid; any other count, including 0, selects
            // the 4-part option.
            if (graphLine.nGridSubAxisLineNum == 5)
            {  // 5Part切替
                radioButton_5Part.Checked = true;
            }
            else
            {  // 4Part切替
                radioButton_4Part.Checked = true;
            }

            // Bias and scale are pushed for all 8 analog channels, whether displayed or not. The
            // scale sent is fChScale divided by the zoom, capped at the scale input's Maximum.
            // Scale 10 with zoom 2 sends 5; scale 500 with zoom 1 against a Maximum of 100 sends
            // 100.
            for (int ii = 0; ii < 8; ii++)
            {
                float dFixValue = 0.0f;
                dFixValue = graphPos.fChScale[ii] / graphPos.nChZoom[ii];
                if (dFixValue > (float)numericUpDown_scale.Maximum)
                {
                    dFixValue = (float)numericUpDown_scale.Maximum;
                }
                switch (ii)
                {
                    case 0:
                        axGrpVGLdr1.AchY1Bias = graphPos.nChYBias[ii];
                        axGrpVGLdr1.AchY1ScaleValue = dFixValue;
                        break;
                    case 1:
                        axGrpVGLdr1.AchY2Bias = graphPos.nChYBias[ii];
                        axGrpVGLdr1.AchY2ScaleValue = dFixValue;
                        break;
                    case 2:
                        axGrpVGLdr1.AchY3Bias = graphPos.nChYBias[ii];
                        axGrpVGLdr1.AchY3ScaleValue = dFixValue;
                        break;
                    case 3:
                        axGrpVGLdr1.AchY4Bias = graphPos.nChYBias[ii];
                        axGrpVGLdr1.AchY4ScaleValue = dFixValue;
                        break;
                    case 4:
                        axGrpVGLdr1.AchY5Bias = graphPos.nChYBias[ii];
                        axGrpVGLdr1.AchY5ScaleValue = dFixValue;
                        break;
                    case 5:
                        axGrpVGLdr1.AchY6Bias = graphPos.nChYBias[ii];
                        axGrpVGLdr1.AchY6ScaleValue = dFixValue;
                        break;
                    case 6:
                        axGrpVGLdr1.AchY7Bias = graphPos.nChYBias[ii];
                        axGrpVGLdr1.AchY7ScaleValue = dFixValue;
                        break;
                    case 7:
                        axGrpVGLdr1.AchY8Bias = graphPos.nChYBias[ii];
                        axGrpVGLdr1.AchY8ScaleValue = dFixValue;
                        break;
                }
            }
            // Slots 8-23 go to the graph's digital channels 1-16 with the same divide-and-cap
            // rule, so slot 8 sets DchY1 and slot 23 sets DchY16.
            for (int ii = 8; ii < VIEW_CH_MAX; ii++)
            {
                float dFixValue = 0.0f;
                dFixValue = graphPos.fChScale[ii] / graphPos.nChZoom[ii];
                if (dFixValue > (float)numericUpDown_scale.Maximum)
                {
                    dFixValue = (float)numericUpDown_scale.Maximum;
                }
                switch (ii)
                {
                    case 8:
                        axGrpVGLdr1.DchY1Bias = graphPos.nChYBias[ii];
                        axGrpVGLdr1.DchY1ScaleValue = dFixValue;
                        break;
                    case 9:
                        axGrpVGLdr1.DchY2Bias = graphPos.nChYBias[ii];
                        axGrpVGLdr1.DchY2ScaleValue = dFixValue;
                        break;
                    case 10:
                        axGrpVGLdr1.DchY3Bias = graphPos.nChYBias[ii];
                        axGrpVGLdr1.DchY3ScaleValue = dFixValue;
                        break;
                    case 11:
                        axGrpVGLdr1.DchY4Bias = graphPos.nChYBias[ii];
                        axGrpVGLdr1.DchY4ScaleValue = dFixValue;
                        break;
                    case 12:
                        axGrpVGLdr1.DchY5Bias = graphPos.nChYBias[ii];
                        axGrpVGLdr1.DchY5ScaleValue = dFixValue;
                        break;
                    case 13:
                        axGrpVGLdr1.DchY6Bias = graphPos.nChYBias[ii];
                        axGrpVGLdr1.DchY6ScaleValue = dFixValue;
                        break;
                    case 14:
                        axGrpVGLdr1.DchY7Bias = graphPos.nChYBias[ii];
                        axGrpVGLdr1.DchY7ScaleValue = dFixValue;
                        break;
                    case 15:
                        axGrpVGLdr1.DchY8Bias = graphPos.nChYBias[ii];
                        axGrpVGLdr1.DchY8ScaleValue = dFixValue;
                        break;
                    case 16:
                        axGrpVGLdr1.DchY9Bias = graphPos.nChYBias[ii];
                        axGrpVGLdr1.DchY9ScaleValue = dFixValue;
                        break;
                    case 17:
                        axGrpVGLdr1.DchY10Bias = graphPos.nChYBias[ii];
                        axGrpVGLdr1.DchY10ScaleValue = dFixValue;
                        break;
                    case 18:
                        axGrpVGLdr1.DchY11Bias = graphPos.nChYBias[ii];
                        axGrpVGLdr1.DchY11ScaleValue = dFixValue;
                        break;
                    case 19:
                        axGrpVGLdr1.DchY12Bias = graphPos.nChYBias[ii];
                        axGrpVGLdr1.DchY12ScaleValue = dFixValue;
                        break;
                    case 20:
                        axGrpVGLdr1.DchY13Bias = graphPos.nChYBias[ii];
                        axGrpVGLdr1.DchY13ScaleValue = dFixValue;
                        break;
                    case 21:
                        axGrpVGLdr1.DchY14Bias = graphPos.nChYBias[ii];
                        axGrpVGLdr1.DchY14ScaleValue = dFixValue;
                        break;
                    case 22:
                        axGrpVGLdr1.DchY15Bias = graphPos.nChYBias[ii];
                        axGrpVGLdr1.DchY15ScaleValue = dFixValue;
                        break;
                    case 23:
                        axGrpVGLdr1.DchY16Bias = graphPos.nChYBias[ii];
                        axGrpVGLdr1.DchY16ScaleValue = dFixValue;
                        break;
                }
            }

            // A single redraw runs after all channel values are set and before layout resumes.
            axGrpVGLdr1.FuncGrpDraw(1);
            this.ResumeLayout();
        }

        /// <summary>
        /// Resets the selected channel's position on the graph, then copies the resulting values
        /// back into graphPos and the three numeric inputs. With no channel selected, the index is
        /// negative and nothing changes.
        /// </summary>
        private void button_ResetLinePos_Click(object sender, EventArgs e)
        {
            int nSelectChIndex = getSelectedChIndex();
            if (nSelectChIndex < 0)
            {
                return;
            }

            // The control takes a 1-based channel number across both groups: index 0 becomes 1,
            // and index 8, the first digital channel, becomes 9.
            axGrpVGLdr1.FuncGrpGraphIchiReset(nSelectChIndex + 1);

            // Reads the reset values back from the matching analog (0-7) or digital (8-23)
            // properties. The X shift is stored as ushort and the Y bias as short, so a value
            // outside those 16-bit ranges does not survive the cast intact.
            switch (nSelectChIndex)
            {
                case 0:
                    graphPos.nChXBias[nSelectChIndex] = (ushort)axGrpVGLdr1.AchX1Shift;
                    graphPos.nChYBias[nSelectChIndex] = (short)axGrpVGLdr1.AchY1Bias;
                    graphPos.nChZoom[nSelectChIndex] = axGrpVGLdr1.AchY1Amplitude;
                    break;
                case 1:
                    graphPos.nChXBias[nSelectChIndex] = (ushort)axGrpVGLdr1.AchX2Shift;
                    graphPos.nChYBias[nSelectChIndex] = (short)axGrpVGLdr1.AchY2Bias;
                    graphPos.nChZoom[nSelectChIndex] = axGrpVGLdr1.AchY2Amplitude;
                    break;
                case 2:
                    graphPos.nChXBias[nSelectChIndex] = (ushort)axGrpVGLdr1.AchX3Shift;
                    graphPos.nChYBias[nSelectChIndex] = (short)axGrpVGLdr1.AchY3Bias;
                    graphPos.nChZoom[nSelectChIndex] = axGrpVGLdr1.AchY3Amplitude;
                    break;
                case 3:
                    graphPos.nChXBias[nSelectChIndex] = (ushort)(axGrpVGLdr1.AchX4Shift);
                    graphPos.nChYBias[nSelectChIndex] = (short)axGrpVGLdr1.AchY4Bias;
                    graphPos.nChZoom[nSelectChIndex] = axGrpVGLdr1.AchY4Amplitude;
                    break;
                case 4:
                    graphPos.nChXBias[nSelectChIndex] = (ushort)axGrpVGLdr1.AchX5Shift;
                    graphPos.nChYBias[nSelectChIndex] = (short)axGrpVGLdr1.AchY5Bias;
                    graphPos.nChZoom[nSelectChIndex] = axGrpVGLdr1.AchY5Amplitude;
                    break;
                case 5:
                    graphPos.nChXBias[nSelectChIndex] = (ushort)axGrpVGLdr1.AchX6Shift;
                    graphPos.nChYBias[nSelectChIndex] = (short)axGrpVGLdr1.AchY6Bias;
                    graphPos.nChZoom[nSelectChIndex] = axGrpVGLdr1.AchY6Amplitude;
                    break;
                case 6:
                    graphPos.nChXBias[nSelectChIndex] = (ushort)axGrpVGLdr1.AchX7Shift;
                    graphPos.nChYBias[nSelectChIndex] = (short)axGrpVGLdr1.AchY7Bias;
                    graphPos.nChZoom[nSelectChIndex] = axGrpVGLdr1.AchY7Amplitude;
                    break;
                case 7:
                    graphPos.nChXBias[nSelectChIndex] = (ushort)axGrpVGLdr1.AchX8Shift;
                    graphPos.nChYBias[nSelectChIndex] = (short)axGrpVGLdr1.AchY8Bias;
                    graphPos.nChZoom[nSelectChIndex] = axGrpVGLdr1.AchY8Amplitude;
                    break;
                case 8:
                    graphPos.nChXBias[nSelectChIndex] = (ushort)axGrpVGLdr1.DchX1Shift;
                    graphPos.nChYBias[nSelectChIndex] = (short)axGrpVGLdr1.DchY1Bias;
                    graphPos.nChZoom[nSelectChIndex] = axGrpVGLdr1.DchY1Amplitude;
                    break;
                case 9:
                    graphPos.nChXBias[nSelectChIndex] = (ushort)axGrpVGLdr1.DchX2Shift;
                    graphPos.nChYBias[nSelectChIndex] = (short)axGrpVGLdr1.DchY2Bias;
                    graphPos.nChZoom[nSelectChIndex] = axGrpVGLdr1.DchY2Amplitude;
                    break;
                case 10:
                    graphPos.nChXBias[nSelectChIndex] = (ushort)axGrpVGLdr1.DchX3Shift;
                    graphPos.nChYBias[nSelectChIndex] = (short)axGrpVGLdr1.DchY3Bias;
                    graphPos.nChZoom[nSelectChIndex] = axGrpVGLdr1.DchY3Amplitude;
                    break;
                case 11:
                    graphPos.nChXBias[nSelectChIndex] = (ushort)axGrpVGLdr1.DchX4Shift;
                    graphPos.nChYBias[nSelectChIndex] = (short)axGrpVGLdr1.DchY4Bias;
                    graphPos.nChZoom[nSelectChIndex] = axGrpVGLdr1.DchY4Amplitude;
                    break;
                case 12:
                    graphPos.nChXBias[nSelectChIndex] = (ushort)axGrpVGLdr1.DchX5Shift;
                    graphPos.nChYBias[nSelectChIndex] = (short)axGrpVGLdr1.DchY5Bias;
                    graphPos.nChZoom[nSelectChIndex] = axGrpVGLdr1.DchY5Amplitude;
                    break;
                case 13:
                    graphPos.nChXBias[nSelectChIndex] = (ushort)axGrpVGLdr1.DchX6Shift;
                    graphPos.nChYBias[nSelectChIndex] = (short)axGrpVGLdr1.DchY6Bias;
                    graphPos.nChZoom[nSelectChIndex] = axGrpVGLdr1.DchY6Amplitude;
                    break;
                case 14:
                    graphPos.nChXBias[nSelectChIndex] = (ushort)axGrpVGLdr1.DchX7Shift;
                    graphPos.nChYBias[nSelectChIndex] = (short)axGrpVGLdr1.DchY7Bias;
                    graphPos.nChZoom[nSelectChIndex] = axGrpVGLdr1.DchY7Amplitude;
                    break;
                case 15:
                    graphPos.nChXBias[nSelectChIndex] = (ushort)axGrpVGLdr1.DchX8Shift;
                    graphPos.nChYBias[nSelectChIndex] = (short)axGrpVGLdr1.DchY8Bias;
                    graphPos.nChZoom[nSelectChIndex] = axGrpVGLdr1.DchY8Amplitude;
                    break;
                case 16:
                    graphPos.nChXBias[nSelectChIndex] = (ushort)axGrpVGLdr1.DchX9Shift;
                    graphPos.nChYBias[nSelectChIndex] = (short)axGrpVGLdr1.DchY9Bias;
                    graphPos.nChZoom[nSelectChIndex] = axGrpVGLdr1.DchY9Amplitude;
                    break;
                case 17:
                    graphPos.nChXBias[nSelectChIndex] = (ushort)axGrpVGLdr1.DchX10Shift;
                    graphPos.nChYBias[nSelectChIndex] = (short)axGrpVGLdr1.DchY10Bias;
                    graphPos.nChZoom[nSelectChIndex] = axGrpVGLdr1.DchY10Amplitude;
                    break;
                case 18:
                    graphPos.nChXBias[nSelectChIndex] = (ushort)axGrpVGLdr1.DchX11Shift;
                    graphPos.nChYBias[nSelectChIndex] = (short)axGrpVGLdr1.DchY11Bias;
                    graphPos.nChZoom[nSelectChIndex] = axGrpVGLdr1.DchY11Amplitude;
                    break;
                case 19:
                    graphPos.nChXBias[nSelectChIndex] = (ushort)axGrpVGLdr1.DchX12Shift;
                    graphPos.nChYBias[nSelectChIndex] = (short)axGrpVGLdr1.DchY12Bias;
                    graphPos.nChZoom[nSelectChIndex] = axGrpVGLdr1.DchY12Amplitude;
                    break;
                case 20:
                    graphPos.nChXBias[nSelectChIndex] = (ushort)axGrpVGLdr1.DchX13Shift;
                    graphPos.nChYBias[nSelectChIndex] = (short)axGrpVGLdr1.DchY13Bias;
                    graphPos.nChZoom[nSelectChIndex] = axGrpVGLdr1.DchY13Amplitude;
                    break;
                case 21:
                    graphPos.nChXBias[nSelectChIndex] = (ushort)axGrpVGLdr1.DchX14Shift;
                    graphPos.nChYBias[nSelectChIndex] = (short)axGrpVGLdr1.DchY14Bias;
                    graphPos.nChZoom[nSelectChIndex] = axGrpVGLdr1.DchY14Amplitude;
                    break;
                case 22:
                    graphPos.nChXBias[nSelectChIndex] = (ushort)axGrpVGLdr1.DchX15Shift;
                    graphPos.nChYBias[nSelectChIndex] = (short)axGrpVGLdr1.DchY15Bias;
                    graphPos.nChZoom[nSelectChIndex] = axGrpVGLdr1.DchY15Amplitude;
                    break;
                case 23:
                    graphPos.nChXBias[nSelectChIndex] = (ushort)axGrpVGLdr1.DchX16Shift;
                    graphPos.nChYBias[nSelectChIndex] = (short)axGrpVGLdr1.DchY16Bias;
                    graphPos.nChZoom[nSelectChIndex] = axGrpVGLdr1.DchY16Amplitude;
                    break;
            }

            // Setting Value outside a NumericUpDown's Minimum and Maximum throws
            // ArgumentOutOfRangeException, so the reset values must lie within the inputs' ranges;
            // under TBM the X maximum is 1100. Each change also raises ValueChanged.
            numericUpDown_XPos.Value = graphPos.nChXBias[nSelectChIndex];
            numericUpDown_YPos.Value = graphPos.nChYBias[nSelectChIndex];
            numericUpDown_zoom.Value = (decimal)graphPos.nChZoom[nSelectChIndex];
        }

    }
}
