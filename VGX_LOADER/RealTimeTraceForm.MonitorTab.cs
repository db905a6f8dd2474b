/*
 * Fills the monitor tab's per-channel rows and sets up the graph control's per-channel line
 * properties, along with its first draw. OnUpdateMonitorTub blanks every row's name, line and unit
 * labels and calls initGraphLineStatus to hide and reset all 24 graph lines. It then names and
 * shows only the channels whose display flag is set. initRealTimeTraceGraph sizes the control,
 * sets its axis font and runs setTraceGraphPrp once with m_bGraphFirstFlg raised, so the
 * first-draw branch is taken; later calls with a trigger status take the refresh branches. The
 * paint handlers route each channel picture box to LineDrawCursorTub with its slot index.
 */
using System.Windows.Forms;
using System.Drawing;



namespace VGX_LOADER
{
	/// <summary>
	/// RealTimeTreceForm の概要の説明です。
	/// </summary>
	public partial class RealTimeTraceForm : System.Windows.Forms.Form
	{
		
		/// <summary>
		/// Empties the A, B and A-B value boxes of every analog and digital row. The loop bounds
		/// come from MAX_NUMBER, so those counts must not exceed the lengths of the A_ChMonSetting
		/// and D_ChMonSetting arrays.
		/// </summary>
		private void ClearMonitorData()
		{
			for (int i = 0; i < (int)MAX_NUMBER.MAXN_ANALOGWAVE; ++i)
			{
				this.A_ChMonSetting[i].GraphDataA.Text = "";
				this.A_ChMonSetting[i].GraphDataB.Text = "";
				this.A_ChMonSetting[i].GraphDataAB.Text = "";
			}

			for (int i = 0; i < (int)MAX_NUMBER.MAXN_DIGITALWAVE; ++i)
			{
				this.D_ChMonSetting[i].GraphDataA.Text = "";
				this.D_ChMonSetting[i].GraphDataB.Text = "";
				this.D_ChMonSetting[i].GraphDataAB.Text = "";
			}
		}

		private void OnUpdateMonitorTub()
		{
			this.SuspendLayout();
			
			int i;

			// 各データ表示を全て非表示にする
			for (i = 0; i < (int)MAX_NUMBER.MAXN_ANALOGWAVE; ++i)
			{
				this.A_ChMonSetting[i].CHName.Text	= ("");
				this.A_ChMonSetting[i].LineName.Text = ("");
				this.A_ChMonSetting[i].UnitName.Text = ("");
			}

			for (i = 0; i < (int)MAX_NUMBER.MAXN_DIGITALWAVE; ++i)
			{
				this.D_ChMonSetting[i].CHName.Text	= ("");
				this.D_ChMonSetting[i].LineName.Text = ("");
				this.D_ChMonSetting[i].UnitName.Text = ("");
			}

			// Runs after the labels are blanked and before the loops below, so every graph line
			// starts hidden and only the channels displayed now are shown again. A channel
			// switched off since the last update therefore disappears from the graph.
			initGraphLineStatus( this.axGrpVGLdr1 );

			// 表示が必要なデータだけ表示する
			for (i = 0; i < (int)MAX_NUMBER.MAXN_ANALOGWAVE; ++i)
			{
				if (analog[i].bDispFlg != 0)
				{
					// The label is the analog prefix plus the 1-based number, so i = 0 gives
					// ANA_CH_TEXT followed by 1.
					this.A_ChMonSetting[i].CHName.Text	= ( RealTimeTraceForm.ANA_CH_TEXT + (i + 1).ToString() );
					this.A_ChMonSetting[i].LineName.Text = ( analog[i].szWaveName );
					this.A_ChMonSetting[i].UnitName.Text = ( analog[i].szUnitName );

					switch( i )
					{
						case 0:
							this.axGrpVGLdr1.AchY1Show = (true);
							// Analog lines use wave type 0, the same value initGraphLineStatus
							// sets as the default.
							this.axGrpVGLdr1.AchY1WaveType = (0);
							// The unit label is built as "[" + unit + "/div]". A unit of V gives
							// [V/div], and an empty unit gives [/div], which is also the default
							// from initGraphLineStatus.
							this.axGrpVGLdr1.AchY1UnitText = "[" + analog[i].szUnitName + "/div]";
							// The graph's line and wave names are copied from the labels just set,
							// so the graph and the monitor row show the same text.
							this.axGrpVGLdr1.AchY1LnName = (this.A_ChMonSetting[i].CHName.Text);
							this.axGrpVGLdr1.AchY1WaveName = (this.A_ChMonSetting[i].LineName.Text);
							break;
					
						case 1:
							this.axGrpVGLdr1.AchY2Show = (true);
							this.axGrpVGLdr1.AchY2WaveType = (0);
							this.axGrpVGLdr1.AchY2UnitText = "[" + analog[i].szUnitName + "/div]";
							this.axGrpVGLdr1.AchY2LnName = (this.A_ChMonSetting[i].CHName.Text);
							this.axGrpVGLdr1.AchY2WaveName = (this.A_ChMonSetting[i].LineName.Text);
							break;

						case 2:
							this.axGrpVGLdr1.AchY3Show = (true);
							this.axGrpVGLdr1.AchY3WaveType = (0);
							this.axGrpVGLdr1.AchY3UnitText = "[" + analog[i].szUnitName + "/div]";
							this.axGrpVGLdr1.AchY3LnName = (this.A_ChMonSetting[i].CHName.Text);
							this.axGrpVGLdr1.AchY3WaveName = (this.A_ChMonSetting[i].LineName.Text);
							break;

						case 3:
							this.axGrpVGLdr1.AchY4Show = (true);
							this.axGrpVGLdr1.AchY4WaveType = (0);
							this.axGrpVGLdr1.AchY4UnitText = "[" + analog[i].szUnitName + "/div]";
							this.axGrpVGLdr1.AchY4LnName = (this.A_ChMonSetting[i].CHName.Text);
							this.axGrpVGLdr1.AchY4WaveName = (this.A_ChMonSetting[i].LineName.Text);
							break;

						case 4:
							this.axGrpVGLdr1.AchY5Show = (true);
							this.axGrpVGLdr1.AchY5WaveType = (0);
							this.axGrpVGLdr1.AchY5UnitText = "[" + analog[i].szUnitName + "/div]";
							this.axGrpVGLdr1.AchY5LnName = (this.A_ChMonSetting[i].CHName.Text);
							this.axGrpVGLdr1.AchY5WaveName = (this.A_ChMonSetting[i].LineName.Text);
							break;

						case 5:
							this.axGrpVGLdr1.AchY6Show = (true);
							this.axGrpVGLdr1.AchY6WaveType = (0);
							this.axGrpVGLdr1.AchY6UnitText = "[" + analog[i].szUnitName + "/div]";
							this.axGrpVGLdr1.AchY6LnName = (this.A_ChMonSetting[i].CHName.Text);
							this.axGrpVGLdr1.AchY6WaveName = (this.A_ChMonSetting[i].LineName.Text);
							break;

						case 6:
							this.axGrpVGLdr1.AchY7Show = (true);
							this.axGrpVGLdr1.AchY7WaveType = (0);
							this.axGrpVGLdr1.AchY7UnitText = "[" + analog[i].szUnitName + "/div]";
							this.axGrpVGLdr1.AchY7LnName = (this.A_ChMonSetting[i].CHName.Text);
							this.axGrpVGLdr1.AchY7WaveName = (this.A_ChMonSetting[i].LineName.Text);
							break;

						case 7:
							this.axGrpVGLdr1.AchY8Show = (true);
							this.axGrpVGLdr1.AchY8WaveType = (0);
							this.axGrpVGLdr1.AchY8UnitText = "[" + analog[i].szUnitName + "/div]";
							this.axGrpVGLdr1.AchY8LnName = (this.A_ChMonSetting[i].CHName.Text);
							this.axGrpVGLdr1.AchY8WaveName = (this.A_ChMonSetting[i].LineName.Text);
							break;

						default:
							break;
					}
				}
				else
				{
					// A channel that is not displayed keeps no old A, B or A-B values.
					this.A_ChMonSetting[i].GraphDataA.Text = "";
					this.A_ChMonSetting[i].GraphDataB.Text = "";
					this.A_ChMonSetting[i].GraphDataAB.Text = "";
				}

				// This switch runs for every index, displayed or not, so each ACh*Enable ends true
				// after the loop, while the Show flags stay false for channels that are not
				// displayed.
				switch( i )
				{
					case 0:
						this.axGrpVGLdr1.ACh1Enable = ( true );
						break;

					case 1:
						this.axGrpVGLdr1.ACh2Enable = ( true );
						break;

					case 2:
						this.axGrpVGLdr1.ACh3Enable = ( true );
						break;

					case 3:
						this.axGrpVGLdr1.ACh4Enable = ( true );
						break;

					case 4:
						this.axGrpVGLdr1.ACh5Enable = ( true );
						break;

					case 5:
						this.axGrpVGLdr1.ACh6Enable = ( true );
						break;

					case 6:
						this.axGrpVGLdr1.ACh7Enable = ( true );
						break;

					case 7:
						this.axGrpVGLdr1.ACh8Enable = ( true );
						break;

					default:
						break;
				}
			}

			for (i = 0; i < (int)MAX_NUMBER.MAXN_DIGITALWAVE; ++i)
			{
				if (digital[i].bDispFlg != 0)
				{
					// Digital labels use the DIG_CH_TEXT prefix with numbers 1 to 16, and their
					// unit label is left empty.
					this.D_ChMonSetting[i].CHName.Text	= ( RealTimeTraceForm.DIG_CH_TEXT + (i + 1).ToString() );
					this.D_ChMonSetting[i].LineName.Text = ( digital[i].szWaveName );
					this.D_ChMonSetting[i].UnitName.Text = ( "" );

					switch( i )
					{
						case 0:
							this.axGrpVGLdr1.DchY1Show = ( true );
							// Digital lines use wave type 1 and get no UnitText here, so they keep
							// the [/div] default.
							this.axGrpVGLdr1.DchY1WaveType = ( 1 );
							this.axGrpVGLdr1.DchY1LnName = ( this.D_ChMonSetting[i].CHName.Text );
							this.axGrpVGLdr1.DchY1WaveName = ( this.D_ChMonSetting[i].LineName.Text );
							break;

						case 1:
							this.axGrpVGLdr1.DchY2Show = ( true );
							this.axGrpVGLdr1.DchY2WaveType = ( 1 );
							this.axGrpVGLdr1.DchY2LnName = ( this.D_ChMonSetting[i].CHName.Text );
							this.axGrpVGLdr1.DchY2WaveName = ( this.D_ChMonSetting[i].LineName.Text );
							break;

						case 2:
							this.axGrpVGLdr1.DchY3Show = ( true );
							this.axGrpVGLdr1.DchY3WaveType = ( 1 );
							this.axGrpVGLdr1.DchY3LnName = ( this.D_ChMonSetting[i].CHName.Text );
							this.axGrpVGLdr1.DchY3WaveName = ( this.D_ChMonSetting[i].LineName.Text );
							break;

						case 3:
							this.axGrpVGLdr1.DchY4Show = ( true );
							this.axGrpVGLdr1.DchY4WaveType = ( 1 );
							this.axGrpVGLdr1.DchY4LnName = ( this.D_ChMonSetting[i].CHName.Text );
							this.axGrpVGLdr1.DchY4WaveName = ( this.D_ChMonSetting[i].LineName.Text );
							break;

						case 4:
							this.axGrpVGLdr1.DchY5Show = ( true );
							this.axGrpVGLdr1.DchY5WaveType = ( 1 );
							this.axGrpVGLdr1.DchY5LnName = ( this.D_ChMonSetting[i].CHName.Text );
							this.axGrpVGLdr1.DchY5WaveName = ( this.D_ChMonSetting[i].LineName.Text );
							break;

						case 5:
							this.axGrpVGLdr1.DchY6Show = ( true );
							this.axGrpVGLdr1.DchY6WaveType = ( 1 );
							this.axGrpVGLdr1.DchY6LnName = ( this.D_ChMonSetting[i].CHName.Text );
							this.axGrpVGLdr1.DchY6WaveName = ( this.D_ChMonSetting[i].LineName.Text );
							break;

						case 6:
							this.axGrpVGLdr1.DchY7Show = ( true );
							this.axGrpVGLdr1.DchY7WaveType = ( 1 );
							this.axGrpVGLdr1.DchY7LnName = ( this.D_ChMonSetting[i].CHName.Text );
							this.axGrpVGLdr1.DchY7WaveName = ( this.D_ChMonSetting[i].LineName.Text );
							break;

						case 7:
							this.axGrpVGLdr1.DchY8Show = ( true );
							this.axGrpVGLdr1.DchY8WaveType = ( 1 );
							this.axGrpVGLdr1.DchY8LnName = ( this.D_ChMonSetting[i].CHName.Text );
							this.axGrpVGLdr1.DchY8WaveName = ( this.D_ChMonSetting[i].LineName.Text );
							break;

						case 8:
							this.axGrpVGLdr1.DchY9Show = ( true );
							this.axGrpVGLdr1.DchY9WaveType = ( 1 );
							this.axGrpVGLdr1.DchY9LnName = ( this.D_ChMonSetting[i].CHName.Text );
							this.axGrpVGLdr1.DchY9WaveName = ( this.D_ChMonSetting[i].LineName.Text );
							break;

						case 9:
							this.axGrpVGLdr1.DchY10Show = ( true );
							this.axGrpVGLdr1.DchY10WaveType = ( 1 );
							this.axGrpVGLdr1.DchY10LnName = ( this.D_ChMonSetting[i].CHName.Text );
							this.axGrpVGLdr1.DchY10WaveName = ( this.D_ChMonSetting[i].LineName.Text );
							break;

						case 10:
							this.axGrpVGLdr1.DchY11Show = ( true );
							this.axGrpVGLdr1.DchY11WaveType = ( 1 );
							this.axGrpVGLdr1.DchY11LnName = ( this.D_ChMonSetting[i].CHName.Text );
							this.axGrpVGLdr1.DchY11WaveName = ( this.D_ChMonSetting[i].LineName.Text );
							break;

						case 11:
							this.axGrpVGLdr1.DchY12Show = ( true );
							this.axGrpVGLdr1.DchY12WaveType = ( 1 );
							this.axGrpVGLdr1.DchY12LnName = ( this.D_ChMonSetting[i].CHName.Text );
							this.axGrpVGLdr1.DchY12WaveName = ( this.D_ChMonSetting[i].LineName.Text );
							break;

						case 12:
							this.axGrpVGLdr1.DchY13Show = ( true );
							this.axGrpVGLdr1.DchY13WaveType = ( 1 );
							this.axGrpVGLdr1.DchY13LnName = ( this.D_ChMonSetting[i].CHName.Text );
							this.axGrpVGLdr1.DchY13WaveName = ( this.D_ChMonSetting[i].LineName.Text );
							break;

						case 13:
							this.axGrpVGLdr1.DchY14Show = ( true );
							this.axGrpVGLdr1.DchY14WaveType = ( 1 );
							this.axGrpVGLdr1.DchY14LnName = ( this.D_ChMonSetting[i].CHName.Text );
							this.axGrpVGLdr1.DchY14WaveName = ( this.D_ChMonSetting[i].LineName.Text );
							break;

						case 14:
							this.axGrpVGLdr1.DchY15Show = ( true );
							this.axGrpVGLdr1.DchY15WaveType = ( 1 );
							this.axGrpVGLdr1.DchY15LnName = ( this.D_ChMonSetting[i].CHName.Text );
							this.axGrpVGLdr1.DchY15WaveName = ( this.D_ChMonSetting[i].LineName.Text );
							break;

						case 15:
							this.axGrpVGLdr1.DchY16Show = ( true );
							this.axGrpVGLdr1.DchY16WaveType = ( 1 );
							this.axGrpVGLdr1.DchY16LnName = ( this.D_ChMonSetting[i].CHName.Text );
							this.axGrpVGLdr1.DchY16WaveName = ( this.D_ChMonSetting[i].LineName.Text );
							break;

						default:
							break;
					}
				}
				else
				{
					this.D_ChMonSetting[i].GraphDataA.Text = "";
					this.D_ChMonSetting[i].GraphDataB.Text = "";
					this.D_ChMonSetting[i].GraphDataAB.Text = "";
				}

				// As in the analog loop, every DCh*Enable is set true for all 16 indexes.
				switch( i )
				{
					case 0:
						this.axGrpVGLdr1.DCh1Enable = ( true );
						break;

					case 1:
						this.axGrpVGLdr1.DCh2Enable = ( true );
						break;

					case 2:
						this.axGrpVGLdr1.DCh3Enable = ( true );
						break;

					case 3:
						this.axGrpVGLdr1.DCh4Enable = ( true );
						break;

					case 4:
						this.axGrpVGLdr1.DCh5Enable = ( true );
						break;

					case 5:
						this.axGrpVGLdr1.DCh6Enable = ( true );
						break;

					case 6:
						this.axGrpVGLdr1.DCh7Enable = ( true );
						break;

					case 7:
						this.axGrpVGLdr1.DCh8Enable = ( true );
						break;

					case 8:
						this.axGrpVGLdr1.DCh9Enable = ( true );
						break;

					case 9:
						this.axGrpVGLdr1.DCh10Enable = ( true );
						break;

					case 10:
						this.axGrpVGLdr1.DCh11Enable = ( true );
						break;

					case 11:
						this.axGrpVGLdr1.DCh12Enable = ( true );
						break;

					case 12:
						this.axGrpVGLdr1.DCh13Enable = ( true );
						break;

					case 13:
						this.axGrpVGLdr1.DCh14Enable = ( true );
						break;

					case 14:
						this.axGrpVGLdr1.DCh15Enable = ( true );
						break;

					case 15:
						this.axGrpVGLdr1.DCh16Enable = ( true );
						break;

					default:
						break;
				}
			}

			this.ResumeLayout();
		}


		/// <summary>
		/// Prepares the graph control for its first display. The steps run in order: the line flags
		/// are reset, the control gets its own pixel size, and the axis font is set. Then
		/// m_bGraphFirstFlg is raised just for the setTraceGraphPrp call, so that call takes the
		/// first-draw branch, which clears the flag itself.
		/// </summary>
		private void initRealTimeTraceGraph()
		{

			// 波形線情報に表示、非表示を設定する
			initGraphLineStatus( this.axGrpVGLdr1 );

			//グラフ本体のサイズを指定
			this.axGrpVGLdr1.Haba	= (this.axGrpVGLdr1.Size.Width);
			this.axGrpVGLdr1.Takasa = (this.axGrpVGLdr1.Size.Height);

			// X/Y軸文字サイズ指定
			this.axGrpVGLdr1.XYTxtFont = "ＭＳ Ｐゴシック";
			this.axGrpVGLdr1.XYTxtFontSize = 90; //1/10pointで指定するので、9ptはこれでよし

			this.axGrpVGLdr1.MainShow = (true);
			m_bGraphFirstFlg = true;

			// The status argument is 0 here, but while the first flag is raised the status is not
			// consulted.
			setTraceGraphPrp( 0/* m_wTrgStatus */ );

			m_bGraphFirstFlg = false;

			//ログフォント構造体で文字サイズを設定 - begin -


			logfont = new RealTimeTraceForm.LOGFONT();

			// A Font is built from the axis font name with the tenth-point value 90 used directly
			// as the size. Its LOGFONT height therefore comes out ten times the 9-point height and
			// is divided by 10 below.
			System.Drawing.Font font = new System.Drawing.Font(
				this.axGrpVGLdr1.XYTxtFont,
				(float)this.axGrpVGLdr1.XYTxtFontSize
				);

			font.ToLogFont ( logfont );
			// The Font is released as soon as its values are copied into logfont; only the LOGFONT
			// is kept.
			font.Dispose();

			// Integer division truncates toward zero, so a height of -123 becomes -12.
			logfont.lfHeight = logfont.lfHeight / 10;
			//ログフォント構造体で文字サイズを設定 - end -

			if (traceMode == RealTimeTraceForm.TRACE_MODE.TBM)
			{
				// Only under TBM is trigger-point moving enabled, WaveMixture turned off and the
				// trigger point placed at X 1000. That position lies inside the 1100 X position
				// limit the graph tab sets for TBM.
				this.axGrpVGLdr1.TrgPointMove = (true);
				this.axGrpVGLdr1.WaveMixture = (false);
				this.axGrpVGLdr1.TrgPntX = (1000);

			}

			// The X axis offset is zeroed in every mode, as DisplayGraphDataSet also does.
			this.axGrpVGLdr1.AxisXOffset = (0);
			
		}


		/// <summary>
		/// トレースデータ初回表示
		/// </summary>
		/// <param name="m_wTrgStatus"></param>
		private void setTraceGraphPrp(short m_wTrgStatus)
		{
			// First call: erase, reload the sampling settings, draw, and place the gauge on the
			// last sample. With m_nNumOfData at 500 the gauge gets index 499; with no data it gets
			// -1.
			if( m_bGraphFirstFlg )
			{
				this.m_bGraphFirstFlg = false;
				this.axGrpVGLdr1.FuncGrpErase( 0 );
				DisplayGraphDataSet( false, false );
				this.axGrpVGLdr1.FuncGrpDraw( 0 );
				dspGageData( (int)(this.m_nNumOfData - 1), false, false );
			}
			else if( (m_wTrgStatus & 8192) > 0 )
			{
				// When status bit 8192 (0x2000) is set: reload the sampling settings, refresh,
				// move the view to the last sample, then reset the document's ring buffer status
				// through doc.
				DisplayGraphDataSet( false, false );
				this.axGrpVGLdr1.FuncGrpRealRflash();
				this.axGrpVGLdr1.FuncGrpXMove( (int)(this.m_nNumOfData - 1), 1 );
				doc.ResetOffRingBuffSts();
			}
			else
			{
				// With neither condition met, the graph is refreshed and moved to X 0.
				this.axGrpVGLdr1.FuncGrpRealRflash();
				this.axGrpVGLdr1.FuncGrpXMove( 0, 1 );
			}
		}


		/// <summary>
		/// Copies the sampling period from getSamplingTime into nSampleTime as a double and into
		/// the control as a float. It then zeroes the X axis offset and stores the result of
		/// getXTime in m_nGraphTime.
		/// </summary>
		private void DisplayGraphDataSet(bool bReplayFlg, bool bInitCheck)
		{
			double dSimpTime = getSamplingTime();

			//グラフ表示サンプリング周期設定
			this.nSampleTime =dSimpTime;
			this.axGrpVGLdr1.SampleTime = (float)(dSimpTime);

			this.axGrpVGLdr1.AxisXOffset = 0;

			//グラフ表示時間幅
			this.m_nGraphTime = getXTime();
		}


		/// <summary>
		/// チャネル情報にて波形線の表示、非表示を初期化
		/// </summary>
		/// <param name="grph"></param>
		private void initGraphLineStatus( AxGRPVGLDRLib.AxGrpVGLdr grph )
		{
			//Y軸.線の種類:準備
			grph.ACh1Enable = (false);
			grph.ACh2Enable = (false);
			grph.ACh3Enable = (false);
			grph.ACh4Enable = (false);
			grph.ACh5Enable = (false);
			grph.ACh6Enable = (false);
			grph.ACh7Enable = (false);
			grph.ACh8Enable = (false);

			grph.DCh1Enable  = (false);
			grph.DCh2Enable  = (false);
			grph.DCh3Enable  = (false);
			grph.DCh4Enable  = (false);
			grph.DCh5Enable  = (false);
			grph.DCh6Enable  = (false);
			grph.DCh7Enable  = (false);
			grph.DCh8Enable  = (false);
			grph.DCh9Enable  = (false);
			grph.DCh10Enable = (false);
			grph.DCh11Enable = (false);
			grph.DCh12Enable = (false);
			grph.DCh13Enable = (false);
			grph.DCh14Enable = (false);
			grph.DCh15Enable = (false);
			grph.DCh16Enable = (false);

			// Show flags are cleared for all 24 lines; OnUpdateMonitorTub turns them back on for
			// each displayed channel.
			grph.AchY1Show  = (false);
			grph.AchY2Show  = (false);
			grph.AchY3Show  = (false);
			grph.AchY4Show  = (false);
			grph.AchY5Show  = (false);
			grph.AchY6Show  = (false);
			grph.AchY7Show  = (false);
			grph.AchY8Show  = (false);

			grph.DchY1Show  = (false);
			grph.DchY2Show  = (false);
			grph.DchY3Show  = (false);
			grph.DchY4Show  = (false);
			grph.DchY5Show  = (false);
			grph.DchY6Show  = (false);
			grph.DchY7Show  = (false);
			grph.DchY8Show  = (false);
			grph.DchY9Show  = (false);
			grph.DchY10Show = (false);
			grph.DchY11Show = (false);
			grph.DchY12Show = (false);
			grph.DchY13Show = (false);
			grph.DchY14Show = (false);
			grph.DchY15Show = (false);
			grph.DchY16Show = (false);

			// Default wave types are 0 for analog and 1 for digital, the same values
			// OnUpdateMonitorTub writes for shown channels.
			grph.AchY1WaveType = (0);
			grph.AchY2WaveType = (0);
			grph.AchY3WaveType = (0);
			grph.AchY4WaveType = (0);
			grph.AchY5WaveType = (0);
			grph.AchY6WaveType = (0);
			grph.AchY7WaveType = (0);
			grph.AchY8WaveType = (0);

			grph.DchY1WaveType = (1);
			grph.DchY2WaveType = (1);
			grph.DchY3WaveType = (1);
			grph.DchY4WaveType = (1);
			grph.DchY5WaveType = (1);
			grph.DchY6WaveType = (1);
			grph.DchY7WaveType = (1);
			grph.DchY8WaveType = (1);
			grph.DchY9WaveType = (1);
			grph.DchY10WaveType = (1);
			grph.DchY11WaveType = (1);
			grph.DchY12WaveType = (1);
			grph.DchY13WaveType = (1);
			grph.DchY14WaveType = (1);
			grph.DchY15WaveType = (1);
			grph.DchY16WaveType = (1);

			// The default unit text carries no unit name and matches what OnUpdateMonitorTub
			// builds for an empty analog unit.
			grph.AchY1UnitText = "[/div]";
			grph.AchY2UnitText = "[/div]";
			grph.AchY3UnitText = "[/div]";
			grph.AchY4UnitText = "[/div]";
			grph.AchY5UnitText = "[/div]";
			grph.AchY6UnitText = "[/div]";
			grph.AchY7UnitText = "[/div]";
			grph.AchY8UnitText = "[/div]";

			grph.DchY1UnitText = "[/div]";
			grph.DchY2UnitText = "[/div]";
			grph.DchY3UnitText = "[/div]";
			grph.DchY4UnitText = "[/div]";
			grph.DchY5UnitText = "[/div]";
			grph.DchY6UnitText = "[/div]";
			grph.DchY7UnitText = "[/div]";
			grph.DchY8UnitText = "[/div]";
			grph.DchY9UnitText = "[/div]";
			grph.DchY10UnitText = "[/div]";
			grph.DchY11UnitText = "[/div]";
			grph.DchY12UnitText = "[/div]";
			grph.DchY13UnitText = "[/div]";
			grph.DchY14UnitText = "[/div]";
			grph.DchY15UnitText = "[/div]";
			grph.DchY16UnitText = "[/div]";
		}


		private void vScrollBar_MonTab_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			// The panel moves up by the scroll value: NewValue 150 sets Top to -150, bringing
			// lower rows into view.
			panel_MonTab.Top = -e.NewValue;
		}

		private void pictureBox_C_ANA_CH1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// Each analog picture box passes its 0-based slot, 0 to 7, to LineDrawCursorTub.
			LineDrawCursorTub( e.Graphics, 0 );
		}


		private void pictureBox_C_ANA_CH2_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			LineDrawCursorTub( e.Graphics, 1 );
		}


		private void pictureBox_C_ANA_CH3_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			LineDrawCursorTub( e.Graphics, 2 );
		}


		private void pictureBox_C_ANA_CH4_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			LineDrawCursorTub( e.Graphics, 3 );
		}


		private void pictureBox_C_ANA_CH5_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			LineDrawCursorTub( e.Graphics, 4 );
		}


		private void pictureBox_C_ANA_CH6_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			LineDrawCursorTub( e.Graphics, 5 );
		}


		private void pictureBox_C_ANA_CH7_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			LineDrawCursorTub( e.Graphics, 6 );
		}


		private void pictureBox_C_ANA_CH8_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			LineDrawCursorTub( e.Graphics, 7 );
		}


		private void pictureBox_C_DIG_CH1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// Digital picture boxes continue the numbering at 8, so DIG CH1 is slot 8 and DIG CH16
			// is slot 23.
			LineDrawCursorTub( e.Graphics, 8 );
		}


		private void pictureBox_C_DIG_CH2_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			LineDrawCursorTub( e.Graphics, 9 );
		}


		private void pictureBox_C_DIG_CH3_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			LineDrawCursorTub( e.Graphics, 10 );
		}


		private void pictureBox_C_DIG_CH4_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			LineDrawCursorTub( e.Graphics, 11 );
		}


		private void pictureBox_C_DIG_CH5_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			LineDrawCursorTub( e.Graphics, 12 );
		}


		private void pictureBox_C_DIG_CH6_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			LineDrawCursorTub( e.Graphics, 13 );
		}


		private void pictureBox_C_DIG_CH7_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			LineDrawCursorTub( e.Graphics, 14 );
		}


		private void pictureBox_C_DIG_CH8_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			LineDrawCursorTub( e.Graphics, 15 );
		}


		private void pictureBox_C_DIG_CH9_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			LineDrawCursorTub( e.Graphics, 16 );
		}


		private void pictureBox_C_DIG_CH10_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			LineDrawCursorTub( e.Graphics, 17 );
		}


		private void pictureBox_C_DIG_CH11_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			LineDrawCursorTub( e.Graphics, 18 );
		}


		private void pictureBox_C_DIG_CH12_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			LineDrawCursorTub( e.Graphics, 19 );
		}


		private void pictureBox_C_DIG_CH13_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			LineDrawCursorTub( e.Graphics, 20 );
		}


		private void pictureBox_C_DIG_CH14_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			LineDrawCursorTub( e.Graphics, 21 );
		}


		private void pictureBox_C_DIG_CH15_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			LineDrawCursorTub( e.Graphics, 22 );
		}


		private void pictureBox_C_DIG_CH16_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			LineDrawCursorTub( e.Graphics, 23 );
		}


		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components are disposed only on an explicit Dispose call (disposing true), not from
			// the finalizer path; base.Dispose runs in both cases.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	}
}
