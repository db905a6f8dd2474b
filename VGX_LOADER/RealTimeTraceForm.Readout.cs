/*
 * Drives the cursor readout of the trace graph. dspGageData reads the current cursor orientation
 * (dest) and cursor choice (cursl), then fills the A, B and A-B time boxes and the texts for each
 * displayed analog and digital channel. In vertical mode a sample index becomes a time through
 * getSamplingTime, and becomes channel values through getMonitorGageData and
 * getDigitalDataStrings, which shift the index by a per-channel bias before reading the trace
 * tables. In horizontal mode, Y cursor values from the graph control are formatted by
 * getYMonitorGageData and marked "_over" when outside the channel's range. dspGagePosition writes
 * cursor positions to the graph control, moving an AB pair as one unit, and the scroll helpers
 * keep positions within scroll bar limits. The radio-button handlers pass the selected orientation
 * and cursor to SetGraphCursorLine.
 */
using System;
using System.Windows.Forms;

using System.Drawing.Text;

namespace VGX_LOADER
{
	/// <summary>
	/// Summary description for RealTimeTraceForm.
	/// </summary>
	public partial class RealTimeTraceForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Orientation of the cursor line. dspGageData and dspGagePosition branch on VERTICAL and
		/// HORIZONTAL; with NOTHING, dspGageData only clears the readouts and dspGagePosition
		/// changes nothing.
		/// </summary>
		internal enum GRP_DEST
		{
			VERTICAL = 0,
			HORIZONTAL = 1,
			NOTHING = 2,
		}

		/// <summary>
		/// Which cursor is moved: A, B, or AB for both together. NOTHING and Trigger match none of
		/// the cursor cases in dspGageData or dspGagePosition.
		/// </summary>
		internal enum GRP_CURSOR
		{
			A = 0,
			B = 1,			
			AB = 2,

			NOTHING,
			Trigger

		}


		/////////////////////////////////////////////////////////////////////
		bool dspGageData(int lXIndex, bool bDsp, bool tracestop)
		{
			// lXIndex is the position of the cursor just moved: a sample index in vertical mode, a
			// Y position in horizontal mode. The other cursor's position is read back from the
			// graph control. bDsp gates the per-cursor channel texts; in vertical mode it does not
			// gate the analog A-B text or the time boxes. Returns false when there is no data or
			// lXIndex is out of range.
			int ch;

			int ulStartIndex;
			float fMin;
			double xPosition;

			string strA;
			string strB;
			string strAB;

			// With no samples, the position box is reset to 0 and the old readouts stay, because
			// the clearing loops below come after this check.
			if (gstSTraceTbl.Count <= 0)
			{
				
				dspGagePositionEdit(0);
				
				return false;

			}

			// Every channel text is blanked first, so hidden channels and indexes that fall
			// outside the data show nothing rather than a stale value. The loop bounds assume 8
			// analog and 16 digital monitor rows.
			for (ch = 0; ch < 8; ch++)
			{

				A_ChMonSetting[ch].GraphDataA.Text = "";
				A_ChMonSetting[ch].GraphDataB.Text = "";
				A_ChMonSetting[ch].GraphDataAB.Text = "";
			}
			for (ch = 0; ch < 16; ch++)
			{
				D_ChMonSetting[ch].GraphDataA.Text = "";
				D_ChMonSetting[ch].GraphDataB.Text = "";
				D_ChMonSetting[ch].GraphDataAB.Text = "";
			}

			if (dest == GRP_DEST.VERTICAL)
			{
				// In vertical mode lXIndex indexes gstSTraceTbl directly, so it must lie in
				// 0..Count-1.
				if (lXIndex < 0 || lXIndex >= (int)gstSTraceTbl.Count)
				{					
					return false;
				}

				// In TBM mode, index nNumOfPreTrig-1 is the time origin. If any analog channel has
				// isHighSampling == 0, nNumOfHighPreTrig-1 is used instead, which matches the rate
				// getSamplingTime picks in that case.
				if (traceMode == TRACE_MODE.TBM)
				{
					ulStartIndex = rtm.m_stRtmWaveInf.nNumOfPreTrig - 1;
					for (int i = 0; i < rtm.m_stRtmWaveInf.nNumOfAnalogCh; i++)
					{
						if (rtm.m_stRtmWaveInf.astAnalogCh[i].isHighSampling == 0)
						{
							ulStartIndex = rtm.m_stRtmWaveInf.nNumOfHighPreTrig - 1;
							break;
						}
					}

					// fMin is the origin expressed in time units; it is subtracted from cursor
					// indexes read back from the graph control, so they share xPosition's origin.
					fMin = (float)(ulStartIndex * getSamplingTime());
				}
				else
				{
					ulStartIndex = 0;
					fMin = 0;
				}

				xPosition = 0;

				// Example: TBM mode, nNumOfPreTrig 100 and sampling time 0.5 give ulStartIndex 99
				// and fMin 49.5. lXIndex 120 gives xPosition (120-99)*0.5 = 10.5. A B cursor at
				// index 140 then shows 140*0.5-49.5 = 20.5, and A-B shows 10.
				xPosition = ((double)(lXIndex - ulStartIndex)) * getSamplingTime();
				// The moved cursor's time comes from xPosition. The other cursor's time comes from
				// CursolXdat (A) or CursolXdatB (B) on the graph control. For AB, both times are
				// read back, so lXIndex affects only the range check and the position box.
				switch (cursl)
				{
					case GRP_CURSOR.A:
						textBox_Time_A.Text = ToRoundDown(xPosition, 3).ToString();
						textBox_Time_B.Text = ToRoundDown(((double)(axGrpVGLdr1.CursolXdatB)) * getSamplingTime() - fMin, 3).ToString();
						textBox_Time_AB.Text = ToRoundDown(((double)(axGrpVGLdr1.CursolXdatB)) * getSamplingTime() - fMin - xPosition, 3).ToString();
						break;
					case GRP_CURSOR.B:
						textBox_Time_B.Text = ToRoundDown(xPosition, 3).ToString();
						textBox_Time_A.Text = ToRoundDown(((double)(axGrpVGLdr1.CursolXdat)) * getSamplingTime() - fMin, 3).ToString();
						textBox_Time_AB.Text = ToRoundDown(xPosition - (((double)(axGrpVGLdr1.CursolXdat)) * getSamplingTime()) + fMin, 3).ToString();
						break;
					case GRP_CURSOR.AB:
						textBox_Time_A.Text = ToRoundDown(((double)(axGrpVGLdr1.CursolXdat)) * getSamplingTime() - fMin, 3).ToString();
						textBox_Time_B.Text = ToRoundDown(((double)(axGrpVGLdr1.CursolXdatB)) * getSamplingTime() - fMin, 3).ToString();
						textBox_Time_AB.Text = ToRoundDown(((double)(axGrpVGLdr1.CursolXdatB)) * getSamplingTime() - ((double)(axGrpVGLdr1.CursolXdat)) * getSamplingTime(), 3).ToString();
						break;
					default:
						break;
				}

				// Analog readouts follow the same rule as the time switch: the moved cursor is
				// read at lXIndex, and the other at the index stored on the graph control.
				for (ch = 0; ch < 8; ch++)
				{

					if (analog[ch].bDispFlg != 0)
					{

						int nLen;
						string strFormat;

						// Both strings are reset for each channel, so the A-B parse below never
						// reuses the previous channel's values.
						strA = "";
						strB = "";
						
						switch (cursl)
						{
							case GRP_CURSOR.A:
								{
									
									if (getMonitorGageData((short)ch, (int)lXIndex, out strA))
									{
										if (bDsp)
										{
											{
												A_ChMonSetting[ch].GraphDataA.Text = strA;
											}
										}
									}
									if (getMonitorGageData((short)ch, (int)axGrpVGLdr1.CursolXdatB, out strB))
									{
										if (bDsp)
										{
											{
												A_ChMonSetting[ch].GraphDataB.Text = strB;
											}
										}
									}
								}
								break;
							case GRP_CURSOR.B:
								{
									
									
									if (getMonitorGageData((short)ch, (int)lXIndex, out strB))
									{
										if (bDsp)
										{
											{
												A_ChMonSetting[ch].GraphDataB.Text = strB;
											}
										}
									}
									if (getMonitorGageData((short)ch, (int)axGrpVGLdr1.CursolXdat, out strA))
									{
										if (bDsp)
										{
											{
												A_ChMonSetting[ch].GraphDataA.Text = strA;
											}
										}
									}
								}
								break;
							case GRP_CURSOR.AB:
								{
									
									if (getMonitorGageData((short)ch, (int)axGrpVGLdr1.CursolXdat, out strA))
									{
										if (bDsp)
										{
											{
												A_ChMonSetting[ch].GraphDataA.Text = strA;
											}
										}
									}
									if (getMonitorGageData((short)ch, (int)axGrpVGLdr1.CursolXdatB, out strB))
									{
										if (bDsp)
										{
											{
												A_ChMonSetting[ch].GraphDataB.Text = strB;
											}
										}
									}
								}
								break;
							default:
								{

								}
								break;
						}
						nLen = strB.Length - strB.IndexOf('.');
						strFormat = "";
						if (nLen == 0)
						{
							string.Format(strFormat, "%c.%d%c", '%', nLen, 'f');
						}
						else
						{
							string.Format(strFormat, "%c.%d%c", '%', nLen - 1, 'f');
						}

						// Analog A-B is computed by parsing the two display strings back to float,
						// so it is B minus A in display units. A string that fails to parse,
						// including an empty one left by an out-of-range index, counts as 0
						// because TryParse yields 0 on failure. This text is written even when
						// bDsp is false.
						float Gap = 0F;
						float gapB = 0F;
						float gapA = 0F;
						float.TryParse(strB, out gapB);
						float.TryParse(strA, out gapA);
						Gap = gapB - gapA;
						strAB = Gap.ToString();
						
						
						A_ChMonSetting[ch].GraphDataAB.Text = strAB;

					}

				}

				// Digital channels get only A and B texts (the ON and OFF resource strings). Their
				// A-B text, cleared above, stays empty.
				for (ch = 0; ch < 16; ch++)
				{
					if (digital[ch].bDispFlg != 0)
					{
						switch (cursl)
						{
							case GRP_CURSOR.A:
								{
									if (getDigitalDataStrings((short)ch, (int)lXIndex, out strA))
									{
										if (bDsp)
										{
											{
												D_ChMonSetting[ch].GraphDataA.Text = strA;
											}
										}
									}

									if (getDigitalDataStrings((short)ch, (int)axGrpVGLdr1.CursolXdatB, out strB))
									{
										if (bDsp)
										{
											{
												D_ChMonSetting[ch].GraphDataB.Text = strB;
											}
										}
									}
								}
								break;
							case GRP_CURSOR.B:
								{
									
									
									if (getDigitalDataStrings((short)ch, (int)lXIndex, out strB))
									{
										if (bDsp)
										{
											{
												D_ChMonSetting[ch].GraphDataB.Text = strB;
											}
										}
									}

									if (getDigitalDataStrings((short)ch, (int)axGrpVGLdr1.CursolXdat, out strA))
									{
										if (bDsp)
										{
											{
												D_ChMonSetting[ch].GraphDataA.Text = strA;
											}
										}
									}
								}
								break;
							case GRP_CURSOR.AB:
								{
									if (getDigitalDataStrings((short)ch, (int)axGrpVGLdr1.CursolXdat, out strA))
									{
										if (bDsp)
										{
											{
												D_ChMonSetting[ch].GraphDataA.Text = strA;
											}
										}
									}
									if (getDigitalDataStrings((short)ch, (int)axGrpVGLdr1.CursolXdatB, out strB))
									{
										if (bDsp)
										{
											{
												D_ChMonSetting[ch].GraphDataB.Text = strB;
											}
										}
									}
								}
								break;

						}
					}
				}

				// In vertical mode the position box shows the moved cursor's time, not its index.
				dspGagePositionEdit(xPosition);
			}
			else if (dest == GRP_DEST.HORIZONTAL)
			{
				float fXvaluemin;
				float fXvaluemax;

				float chYdatA;
				float chYdatB;
								
				// In horizontal mode lXIndex is a Y position, so it is checked against the
				// horizontal gauge scroll bar's Maximum rather than the sample count.
				if (lXIndex < 0 || lXIndex >= vScrollBar_GageH.Maximum)
				{
					return false;
				}

				for (ch = 0; ch < 8; ch++)
				{
					if (analog[ch].bDispFlg != 0)
					{
						// Each analog channel reads its own pair of Y cursor values (YkY1..YkY8, A
						// and B) and its own data range (Ch1..Ch8 DataMin/DataMax) from the graph
						// control.
						switch (ch)
						{
							case (int)0:
								
								chYdatA = axGrpVGLdr1.YkY1CsYDat;
								chYdatB = axGrpVGLdr1.YkY1CsYDatB;
								fXvaluemax = axGrpVGLdr1.Ch1DataMax;
								fXvaluemin = axGrpVGLdr1.Ch1DataMin;
								break;

							case (int)1:
								chYdatA = axGrpVGLdr1.YkY2CsYDat;
								chYdatB = axGrpVGLdr1.YkY2CsYDatB;
								fXvaluemax = axGrpVGLdr1.Ch2DataMax;
								fXvaluemin = axGrpVGLdr1.Ch2DataMin;
								break;

							case (int)2:
								chYdatA = axGrpVGLdr1.YkY3CsYDat;
								chYdatB = axGrpVGLdr1.YkY3CsYDatB;
								fXvaluemax = axGrpVGLdr1.Ch3DataMax;
								fXvaluemin = axGrpVGLdr1.Ch3DataMin;
								break;

							case (int)3:
								chYdatA = axGrpVGLdr1.YkY4CsYDat;
								chYdatB = axGrpVGLdr1.YkY4CsYDatB;
								fXvaluemax = axGrpVGLdr1.Ch4DataMax;
								fXvaluemin = axGrpVGLdr1.Ch4DataMin;
								break;

							case (int)4:
								chYdatA = axGrpVGLdr1.YkY5CsYDat;
								chYdatB = axGrpVGLdr1.YkY5CsYDatB;
								fXvaluemax = axGrpVGLdr1.Ch5DataMax;
								fXvaluemin = axGrpVGLdr1.Ch5DataMin;
								break;

							case (int)5:
								chYdatA = axGrpVGLdr1.YkY6CsYDat;
								chYdatB = axGrpVGLdr1.YkY6CsYDatB;
								fXvaluemax = axGrpVGLdr1.Ch6DataMax;
								fXvaluemin = axGrpVGLdr1.Ch6DataMin;
								break;

							case (int)6:
								chYdatA = axGrpVGLdr1.YkY7CsYDat;
								chYdatB = axGrpVGLdr1.YkY7CsYDatB;
								fXvaluemax = axGrpVGLdr1.Ch7DataMax;
								fXvaluemin = axGrpVGLdr1.Ch7DataMin;
								break;

							case (int)7:
								chYdatA = axGrpVGLdr1.YkY8CsYDat;
								chYdatB = axGrpVGLdr1.YkY8CsYDatB;
								fXvaluemax = axGrpVGLdr1.Ch8DataMax;
								fXvaluemin = axGrpVGLdr1.Ch8DataMin;
								break;
							default:
								chYdatA = 0;
								chYdatB = 0;
								fXvaluemax = 0;
								fXvaluemin = 0;
								break;
						}



						// A value outside [min, max] is still shown, with "_over" appended.
						if (getYMonitorGageData((short)ch, chYdatA, out strA))
						{
							if (fXvaluemin <= chYdatA && chYdatA <= fXvaluemax)
							{
								if (bDsp)
								{
									A_ChMonSetting[ch].GraphDataA.Text = strA;
								}
							}
							else
							{
								if (bDsp)
								{
									A_ChMonSetting[ch].GraphDataA.Text = strA + "_over";
								}
							}
						}
						
						if (getYMonitorGageData((short)ch, chYdatB, out strB))
						{
							if (fXvaluemin <= chYdatB && chYdatB <= fXvaluemax)
							{
								if (bDsp)
								{
									A_ChMonSetting[ch].GraphDataB.Text = strB;
								}
							}
							else
							{
								if (bDsp)
								{
									A_ChMonSetting[ch].GraphDataB.Text = strB + "_over";
								}
							}
						}
						
						// The difference is marked over when its magnitude exceeds the span
						// max-min. Example: range -10..10, A 4, B 12: B is marked over, but A-B is
						// 8, within the span of 20, and is not marked.
						if (getYMonitorGageData((short)ch, chYdatB - chYdatA, out strAB))
						{
							if (System.Math.Abs(chYdatB - chYdatA) <= fXvaluemax - fXvaluemin)
							{
								if (bDsp)
								{
									A_ChMonSetting[ch].GraphDataAB.Text = strAB;
								}
							}
							else
							{
								if (bDsp)
								{
									A_ChMonSetting[ch].GraphDataAB.Text = strAB + "_over";
								}
							}
						}
					}
				}

				

				// Here the time boxes show the raw Y cursor values. int.Parse below needs both
				// texts to be whole numbers; a fractional value makes it throw FormatException.
				textBox_Time_A.Text = axGrpVGLdr1.YkCursolYDat.ToString();
				textBox_Time_B.Text = axGrpVGLdr1.YkCursolYDatB.ToString();
				
				textBox_Time_AB.Text = (int.Parse(textBox_Time_B.Text) - int.Parse(textBox_Time_A.Text)).ToString();
				// The position box receives the Y index itself rather than a time.
				dspGagePositionEdit(lXIndex);
				
				

			}

			return true;
		}



		/////////////////////////////////////////////////////////////////////
		bool getMonitorGageData(
			short nCh,
			int ulXindex,
			out string pszDspVal)
		{
			// Reads analog channel nCh (0..7) at a screen index and formats the raw value with
			// that channel's conversionFormula. On an out-of-range index it returns false and
			// leaves pszDspVal empty.
			int nData;
			pszDspVal = "";

			// The per-channel bias moves the screen index back onto the stored data; for example,
			// index 50 with bias 3 reads sample 47.
			ulXindex -= graphPos.nChXBias[nCh];

			if (ulXindex < 0)
			{
				return false;
			}

			if (ulXindex >= (int)gstSTraceTbl.Count)
			{
				return false;
			}

			nData = 0;
			switch (nCh)
			{
				case 0:
					nData = gstSTraceTbl.get_Ch1ViewData(ulXindex);
					break;
				case 1:
					nData = gstSTraceTbl.get_Ch2ViewData(ulXindex);
					break;
				case 2:
					nData = gstSTraceTbl.get_Ch3ViewData(ulXindex);
					break;
				case 3:
					nData = gstSTraceTbl.get_Ch4ViewData(ulXindex);
					break;
				case 4:
					nData = gstSTraceTbl.get_Ch5ViewData(ulXindex);
					break;
				case 5:
					nData = gstSTraceTbl.get_Ch6ViewData(ulXindex);
					break;
				case 6:
					nData = gstSTraceTbl.get_Ch7ViewData(ulXindex);
					break;
				case 7:
					nData = gstSTraceTbl.get_Ch8ViewData(ulXindex);
					break;

			}

			pszDspVal = analog[nCh].conversionFormula.ToDisp(nData);

			return true;
		}



		/////////////////////////////////////////////////////////////////////
		bool getYMonitorGageData(
			short nCh,
			float fData,
			out string pszDspVal)
		{

			// Formats an already-scaled Y value through the float overload of ToDisp. It has no
			// range check and always returns true, so the "_over" decisions are left to the
			// caller.
			pszDspVal = analog[nCh].conversionFormula.ToDisp(fData);

			return true;
		}





		/////////////////////////////////////////////////////////////////////
		unsafe bool getDigitalDataStrings(
			short nCh,
			int ulXIndex,
			out string pszDspVal)
		{
			// data starts at -1 as the "no value" marker. It stays -1 when a channel's reference
			// is null, and the method then returns false with an empty string.
			sbyte data = -1;
			pszDspVal = "";

			// Digital biases follow the 8 analog entries in nChXBias, hence the offset 8 + nCh.
			ulXIndex -= graphPos.nChXBias[8 + nCh];

			if (ulXIndex < 0 || ulXIndex >= (int)gstSTraceTbl.Count)
			{
				return false;
			}

			switch (nCh)
			{
				case 0:
					if (gstDigitalData.Ch1Reference != null)
					{
						data = ((sbyte)gstDigitalData.get_Ch1ViewBitData(ulXIndex));
					}
					break;
				case 1:
					if (gstDigitalData.Ch2Reference != null)
					{
						data = ((sbyte)gstDigitalData.get_Ch2ViewBitData(ulXIndex));
					}
					break;
				case 2:
					if (gstDigitalData.Ch3Reference != null)
					{
						data = ((sbyte)gstDigitalData.get_Ch3ViewBitData(ulXIndex));
					}
					break;
				case 3:
					if (gstDigitalData.Ch4Reference != null)
					{
						data = ((sbyte)gstDigitalData.get_Ch4ViewBitData(ulXIndex));
					}
					break;
				case 4:
					if (gstDigitalData.Ch5Reference != null)
					{
						data = ((sbyte)gstDigitalData.get_Ch5ViewBitData(ulXIndex));
					}
					break;
				case 5:
					if (gstDigitalData.Ch6Reference != null)
					{
						data = ((sbyte)gstDigitalData.get_Ch6ViewBitData(ulXIndex));
					}
					break;
				case 6:
					if (gstDigitalData.Ch7Reference != null)
					{
						data = ((sbyte)gstDigitalData.get_Ch7ViewBitData(ulXIndex));
					}
					break;
				case 7:
					if (gstDigitalData.Ch8Reference != null)
					{
						data = ((sbyte)gstDigitalData.get_Ch8ViewBitData(ulXIndex));
					}
					break;
				case 8:
					if (gstDigitalData.Ch9Reference != null)
					{
						data = ((sbyte)gstDigitalData.get_Ch9ViewBitData(ulXIndex));
					}
					break;
				case 9:
					if (gstDigitalData.Ch10Reference != null)
					{
						data = ((sbyte)gstDigitalData.get_Ch10ViewBitData(ulXIndex));
					}
					break;
				case 10:
					if (gstDigitalData.Ch11Reference != null)
					{
						data = ((sbyte)gstDigitalData.get_Ch11ViewBitData(ulXIndex));
					}
					break;
				case 11:
					if (gstDigitalData.Ch12Reference != null)
					{
						data = ((sbyte)gstDigitalData.get_Ch12ViewBitData(ulXIndex));
					}
					break;
				case 12:
					if (gstDigitalData.Ch13Reference != null)
					{
						data = ((sbyte)gstDigitalData.get_Ch13ViewBitData(ulXIndex));
					}
					break;
				case 13:
					if (gstDigitalData.Ch14Reference != null)
					{
						data = ((sbyte)gstDigitalData.get_Ch14ViewBitData(ulXIndex));
					}
					break;
				case 14:
					if (gstDigitalData.Ch15Reference != null)
					{
						data = ((sbyte)gstDigitalData.get_Ch15ViewBitData(ulXIndex));
					}
					break;
				case 15:
					if (gstDigitalData.Ch16Reference != null)
					{
						data = ((sbyte)gstDigitalData.get_Ch16ViewBitData(ulXIndex));
					}
					break;
				default:
					return false;
			}
		


			if (data == -1)
			{
				return false;
			}

			// Only the value 1 shows as ON; any other value read, such as 0, shows as OFF.
			if (data == 1)
			{
				pszDspVal = Properties.Resources.Str_ILM_MNT_DIGITAL_ON;
			}
			else
			{
				pszDspVal = Properties.Resources.Str_ILM_MNT_DIGITAL_OFF;
			}

			return true;
		}


		/////////////////////////////////////////////////////////////////////
		void MoveScrollBar(
			uint nBase,
			uint nPos,
			uint unScPos,
			uint unRight)
		{
			// Scrolls the graph horizontally so nPos stays visible. Nothing happens when nBase
			// lies outside the visible range unScPos..unRight.
			if (nBase > unRight || nBase < unScPos)
			{
				return;
			}

			// This branch is taken when nPos is at or left of the left edge. nPos == 0 is tested
			// separately because nPos - 1 wraps around in uint arithmetic. Example: unScPos 100
			// and nPos 100 scroll to 99; nPos 0 scrolls to 0.
			if ((nPos - 1) < unScPos ||
				nPos == 0)
			{
				int nPos2 = 0;
				if (nPos == 0)
				{
					nPos2 = 0;
				}
				else
				{
					nPos2 = ((int)nPos) - 1;
				}

				// The Scroll handler is called directly, with a null sender and a ThumbPosition
				// event carrying the new position. The scroll bar's Value is not set here.
				ScrollEventArgs se = new ScrollEventArgs(ScrollEventType.ThumbPosition, nPos2);
				hScrollBar_GrphMove_Scroll(null, se);
				return;
			}

			// When nPos is at or past the right edge, the thumb goes to nPos - getGrpRightIndex +
			// 1, unless that exceeds the scroll bar's Maximum. Example: nPos 300 and a right index
			// of 250 give thumb 51.
			if (nPos + 1 > unRight)
			{
				int nMove;
				nMove = (int)(nPos - getGrpRightIndex(logfont));

				if (((nMove + 1) > hScrollBar_GrphMove.Maximum))
				{
					return;
				}

				ScrollEventArgs se = new ScrollEventArgs(ScrollEventType.ThumbPosition, nMove + 1);
				hScrollBar_GrphMove_Scroll(null, se);
			}
		}



		/////////////////////////////////////////////////////////////////////
		void MoveVScrollBar(
			uint nBase,
			uint nPos,
			uint unScPos,
			uint unBottom)
		{
			// Vertical counterpart of MoveScrollBar, working in steps of 50. Example: nPos 120
			// with unScPos 130 scrolls to 70; results below 0 are raised to 0.
			if (nBase > unBottom || nBase < unScPos)
			{
				return;
			}

			if ((nPos - 1) < unScPos ||
				nPos == 0)
			{
				int nPos2 = 0;
				if (nPos == 0)
				{
					nPos2 = 0;
				}
				else
				{
					nPos2 = (int)nPos - 50;
				}

				if (nPos2 < 0)
				{
					nPos2 = 0;
				}

				ScrollEventArgs se = new ScrollEventArgs(ScrollEventType.ThumbPosition, nPos2);
				vScrollBar_GrphMove_Scroll(null, se);
				return;
			}

			if (nPos + 1 > unBottom)
			{
				int nMove;
				// Past the bottom edge, the overshoot beyond the usable height (control height
				// minus font height minus 9) is rounded down to a multiple of 50 by integer
				// division, and the thumb goes one step of 50 further. Example: nPos 700, height
				// 500 and lfHeight -16 give 475; (700-475)/50*50 = 200, so the thumb goes to 250.
				nMove = (int)(((nPos - (this.axGrpVGLdr1.Height - System.Math.Abs(logfont.lfHeight) - 9)) / 50) * 50);

				if (((nMove + 1) > vScrollBar_GrphMove.Maximum))
				{
					return;
				}

				ScrollEventArgs se = new ScrollEventArgs(ScrollEventType.ThumbPosition, nMove + 50);
				vScrollBar_GrphMove_Scroll(null, se);
			}
		}


		/////////////////////////////////////////////////////////////////////
		void setGraphLeftPosition()
		{
			uint unScPos;
			// Turns the control's X axis offset, a time, into a sample index by dividing by the
			// sampling time, which is also stored in nSampleTime. Example: offset 25 with sampling
			// time 0.5 gives index 50.
			unScPos = (uint)this.axGrpVGLdr1.AxisXOffset;

			nSampleTime = getSamplingTime();

			unScPos = (uint)((double)(unScPos) / nSampleTime);

			getGrpLeftPosition(unScPos, 0);					// グラフの表示先頭位置を取得する
		}


		/////////////////////////////////////////////////////////////////////
		uint getGrpLeftPosition(uint uNow,
			int lMove)
		{
			// Clamps uNow + lMove to 0..Count-1, stores the result in m_unScPos and refreshes the
			// time-range label from the control's start and end texts. Example: uNow 10 and lMove
			// -15 give 0.
			int ulPos;
			uint ulDataNum;

			if (rtm.m_stRtmWaveInf.nNumOfDigitalCh >= 1)
			{
				ulDataNum = (uint)(((int)gstSTraceTbl.Count) - 1);
			}
			else
			{
				ulDataNum = (uint)(((int)gstSTraceTbl.Count) - 1);
			}

			ulPos = ((int)uNow) + lMove;
			if (ulPos < 0)
			{
				ulPos = 0;
			}
			else if (ulPos > ((int)ulDataNum))
			{
				ulPos = (int)ulDataNum;
			}

			m_unScPos = (uint)ulPos;

			label_TraceTime.Text = axGrpVGLdr1.DispStartTime
					+ " - " + axGrpVGLdr1.DispEndTime;

			return (uint)ulPos;
		}


		void GageYkSetScrollPos(int nPos)
		{
			// Positions are clamped to Minimum..Maximum first, because assigning a Value outside
			// that range throws ArgumentOutOfRangeException.
			if (vScrollBar_GageH.Maximum < nPos)
			{
				nPos = vScrollBar_GageH.Maximum;
			}
			else if (vScrollBar_GageH.Minimum > nPos)
			{
				nPos = vScrollBar_GageH.Minimum;
			}

			vScrollBar_GageH.Value = (nPos);
		}



		/////////////////////////////////////////////////////////////////////
		void GageSetScrollPos(int nPos)
		{
			
			// Same clamping, applied to the horizontal gauge bar before its Value is set.
			if (hScrollBar_GageG.Maximum < nPos)
			{
				nPos = hScrollBar_GageG.Maximum;
			}
			else if (hScrollBar_GageG.Minimum > nPos)
			{
				nPos = hScrollBar_GageG.Minimum;
			}
			
				hScrollBar_GageG.Value = (nPos);
			

		}




		/////////////////////////////////////////////////////////////////////
		void dspGagePosition(int ulXIndex)
		{

			// Writes a new cursor position to the graph control. A single cursor is stored as
			// given. For AB, both cursors move by ulLine, the offset of ulXIndex from the gauge
			// scroll value.
			int ulLine;
			int nScPos;
			int lMax;

			if (dest == GRP_DEST.VERTICAL)						// 縦線
			{
				nScPos = hScrollBar_GageG.Value;

				ulLine = ulXIndex - nScPos;

				switch (cursl)
				{
					case GRP_CURSOR.A:
						axGrpVGLdr1.CursolXdat = ulXIndex;
						break;
					case GRP_CURSOR.B:
						axGrpVGLdr1.CursolXdatB = ulXIndex;
						break;
					case GRP_CURSOR.AB:
						if (rtm.m_stRtmWaveInf.nNumOfDigitalCh >= 1)
						{
							lMax = (int)gstSTraceTbl.Count;
						}
						else
						{
							lMax = (int)gstSTraceTbl.Count;
						}

						// If either cursor would leave 0..lMax-1, that cursor is pinned to the
						// limit and the other keeps the same spacing. Example: lMax 1000, A 990, B
						// 995, ulLine 8: B would reach 1003, so B becomes 999 and A becomes 994.
						if (ulLine + axGrpVGLdr1.CursolXdat < 0)
						{
							axGrpVGLdr1.CursolXdatB = axGrpVGLdr1.CursolXdatB - axGrpVGLdr1.CursolXdat;
							axGrpVGLdr1.CursolXdat = 0;
						}
						else if (ulLine + axGrpVGLdr1.CursolXdatB < 0)
						{
							axGrpVGLdr1.CursolXdat = axGrpVGLdr1.CursolXdat - axGrpVGLdr1.CursolXdatB;
							axGrpVGLdr1.CursolXdatB = 0;
						}
						else if (ulLine + axGrpVGLdr1.CursolXdat >= lMax)
						{
							axGrpVGLdr1.CursolXdatB = lMax - 1 + axGrpVGLdr1.CursolXdatB - axGrpVGLdr1.CursolXdat;
							axGrpVGLdr1.CursolXdat = lMax - 1;
						}
						else if (ulLine + axGrpVGLdr1.CursolXdatB >= lMax)
						{
							axGrpVGLdr1.CursolXdat = lMax + axGrpVGLdr1.CursolXdat - axGrpVGLdr1.CursolXdatB - 1;
							axGrpVGLdr1.CursolXdatB = lMax - 1;
						}
						else
						{
							axGrpVGLdr1.CursolXdat = ulLine + axGrpVGLdr1.CursolXdat;
							axGrpVGLdr1.CursolXdatB = ulLine + axGrpVGLdr1.CursolXdatB;
						}
						break;
				}
			}
			else if (dest == GRP_DEST.HORIZONTAL)			// 横線
			{
				nScPos = vScrollBar_GageH.Value;

				ulLine = ulXIndex - nScPos;

				// Horizontal mode uses the same pinning, with lMax taken from
				// vScrollBar_GageH.Maximum and applied to the float Y cursor properties.
				lMax = vScrollBar_GageH.Maximum;

				switch (cursl)
				{
					case GRP_CURSOR.A:
						axGrpVGLdr1.YkCursolYDat = (float)ulXIndex;
						axGrpVGLdr1.YkCursolYDatB = axGrpVGLdr1.YkCursolYDatB;
						break;
					case GRP_CURSOR.B:
						axGrpVGLdr1.YkCursolYDat = axGrpVGLdr1.YkCursolYDat;
						axGrpVGLdr1.YkCursolYDatB = (float)ulXIndex;
						break;
					case GRP_CURSOR.AB:
						if (ulLine + axGrpVGLdr1.YkCursolYDat < 0)
						{
							axGrpVGLdr1.YkCursolYDatB = axGrpVGLdr1.YkCursolYDatB - axGrpVGLdr1.YkCursolYDat;
							axGrpVGLdr1.YkCursolYDat = 0;
						}
						else if (ulLine + axGrpVGLdr1.YkCursolYDatB < 0)
						{
							axGrpVGLdr1.YkCursolYDat = axGrpVGLdr1.YkCursolYDat - axGrpVGLdr1.YkCursolYDatB;
							axGrpVGLdr1.YkCursolYDatB = 0;
						}
						else if (ulLine + axGrpVGLdr1.YkCursolYDat >= lMax)
						{
							axGrpVGLdr1.YkCursolYDatB = lMax - 1 + axGrpVGLdr1.YkCursolYDatB - axGrpVGLdr1.YkCursolYDat;
							axGrpVGLdr1.YkCursolYDat = (float)(lMax - 1);
						}
						else if (ulLine + axGrpVGLdr1.YkCursolYDatB >= lMax)
						{
							axGrpVGLdr1.YkCursolYDat = lMax - 1 + axGrpVGLdr1.YkCursolYDat - axGrpVGLdr1.YkCursolYDatB;
							axGrpVGLdr1.YkCursolYDatB = (float)(lMax - 1);
						}
						else
						{
							axGrpVGLdr1.YkCursolYDat = ulLine + axGrpVGLdr1.YkCursolYDat;
							axGrpVGLdr1.YkCursolYDatB = ulLine + axGrpVGLdr1.YkCursolYDatB;

						}



						break;
				}
			}

		}



		/////////////////////////////////////////////////////////////////////
		int getXTime()
		{
			// Returns the visible span, end minus start, in milliseconds and truncated to int.
			// Example: start "2s" and end "3.5s" give 1500.
			int nGraphTime = 0;
			double endSec;
			double startSec;

			endSec = GetDoubleTime(axGrpVGLdr1.DispEndTime);
			startSec = GetDoubleTime(axGrpVGLdr1.DispStartTime);

			nGraphTime = (int)(endSec - startSec);

			return (nGraphTime);
		}



		/////////////////////////////////////////////////////////////////////
		double GetDoubleTime(string sTime)
		{
			// Converts a time text ending in ms, s or min into milliseconds: "250ms" gives 250,
			// "1.5s" gives 1500, "2min" gives 120000. ms is tested before s because both end in s.
			double dTime = 0;
			int nLen = sTime.Length;
			if (((string)sTime.Substring(nLen - "s".Length - 1, "ms".Length)) == "ms")
			{
				dTime = double.Parse(sTime.Substring(0, nLen - "ms".Length));
			}
			else if (((string)sTime.Substring(nLen - "s".Length, "s".Length)) == "s")
			{
				dTime = double.Parse(sTime.Substring(0, nLen - "s".Length));
				dTime *= 1000;
			}
			else if (((string)sTime.Substring(nLen - "min".Length, "min".Length)) == "min")
			{
				dTime = double.Parse(sTime.Substring(0, nLen - "min".Length));
				dTime = dTime * 1000 * 60;
			}
			return dTime;
		}


		/////////////////////////////////////////////////////////////////////
		double getSamplingTime()
		{

			// Returns nHighSamplingTime once any analog channel has isHighSampling == 0, unless
			// object.Equals matches that value with 0d; in that case the loop stops and
			// nSamplingTime is used. With no rtm the result is 0.
			if (rtm == null)
			{
				return 0;
			}

			for (int i = 0; i < rtm.m_stRtmWaveInf.nNumOfAnalogCh; i++)
			{
				if (rtm.m_stRtmWaveInf.astAnalogCh[i].isHighSampling == 0)
				{
					if (object.Equals(rtm.m_stRtmWaveInf.nHighSamplingTime, 0d))
					{
						break;
					}
					return rtm.m_stRtmWaveInf.nHighSamplingTime;
				}
			}
			return rtm.m_stRtmWaveInf.nSamplingTime;
		}



		/////////////////////////////////////////////////////////////////////
		private void radioButton_Disp_Vertical_CheckedChanged(object sender, System.EventArgs e)
		{
			System.Windows.Forms.RadioButton rb;

			// CheckedChanged fires for the button being cleared as well as the one being set.
			// Returning when the sender is unchecked lets only the newly selected button act.
			rb = (System.Windows.Forms.RadioButton)sender;

			if (!rb.Checked)
				return;

			// Keeps the current cursor choice; GetSelectedCursorType also updates the enabled
			// state of the cursor boxes.
			SetGraphCursorLine(GRP_DEST.VERTICAL, GetSelectedCursorType());
		}



		/////////////////////////////////////////////////////////////////////
		private void radioButton_Disp_Horizontal_CheckedChanged(object sender, System.EventArgs e)
		{
			System.Windows.Forms.RadioButton rb;

			rb = (System.Windows.Forms.RadioButton)sender;

			if (!rb.Checked)
				return;

			SetGraphCursorLine(GRP_DEST.HORIZONTAL, GetSelectedCursorType());
		}



		/////////////////////////////////////////////////////////////////////
		private void radioButton_Disp_Nothing_CheckedChanged(object sender, System.EventArgs e)
		{
			System.Windows.Forms.RadioButton rb;

			rb = (System.Windows.Forms.RadioButton)sender;

			if (!rb.Checked)
				return;

			// Choosing no line passes false for all three flags and sends NOTHING for both
			// orientation and cursor.
			Cursor_ChangeEnabled(false, false, false);

			SetGraphCursorLine(GRP_DEST.NOTHING, GRP_CURSOR.NOTHING);
		}



		/////////////////////////////////////////////////////////////////////
		private void radioButton_CurA_CheckedChanged(object sender, System.EventArgs e)
		{
			System.Windows.Forms.RadioButton rb;

			rb = (System.Windows.Forms.RadioButton)sender;

			if (!rb.Checked)
				return;

			// The enable flags follow the same pattern as GetSelectedCursorType: A (true, false,
			// false), B (false, true, false), AB all true. The current orientation comes from
			// GetSelectedCursorDest.
			Cursor_ChangeEnabled(true, false, false);

			SetGraphCursorLine(GetSelectedCursorDest(), GRP_CURSOR.A);
		}



		/////////////////////////////////////////////////////////////////////
		private void radioButton_CurB_CheckedChanged(object sender, System.EventArgs e)
		{
			System.Windows.Forms.RadioButton rb;

			rb = (System.Windows.Forms.RadioButton)sender;

			if (!rb.Checked)
				return;

			Cursor_ChangeEnabled(false, true, false);

			SetGraphCursorLine(GetSelectedCursorDest(), GRP_CURSOR.B);
		}



		/////////////////////////////////////////////////////////////////////
		private void radioButton_CurAB_CheckedChanged(object sender, System.EventArgs e)
		{
			System.Windows.Forms.RadioButton rb;

			rb = (System.Windows.Forms.RadioButton)sender;

			if (!rb.Checked)
				return;

			Cursor_ChangeEnabled(true, true, true);

			SetGraphCursorLine(GetSelectedCursorDest(), GRP_CURSOR.AB);
		}



		/////////////////////////////////////////////////////////////////////
		GRP_CURSOR GetSelectedCursorType()
		{
			// Besides returning the checked cursor, this calls Cursor_ChangeEnabled with that
			// cursor's flags. When none is checked it returns NOTHING and leaves the flags
			// unchanged.
			if (this.radioButton_CurA.Checked)
			{
				Cursor_ChangeEnabled(true, false, false);
				return GRP_CURSOR.A;
			}
			else if (this.radioButton_CurB.Checked)
			{
				Cursor_ChangeEnabled(false, true, false);
				return GRP_CURSOR.B;
			}
			else if (this.radioButton_CurAB.Checked)
			{
				Cursor_ChangeEnabled(true, true, true);
				return GRP_CURSOR.AB;
			}

			return GRP_CURSOR.NOTHING;
		}



		/////////////////////////////////////////////////////////////////////
		GRP_DEST GetSelectedCursorDest()
		{
			// Vertical is tested before horizontal; when neither is checked the result is NOTHING.
			if (this.radioButton_Disp_Vertical.Checked)
			{
				return GRP_DEST.VERTICAL;
			}
			else if (this.radioButton_Disp_Horizontal.Checked)
			{
				return GRP_DEST.HORIZONTAL;
			}

			return GRP_DEST.NOTHING;
		}
	}



}
