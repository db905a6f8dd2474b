/*
 * Modal editor for one chart line's colour, dash style and width. The constructor loads the
 * caller's values into a colour button and two owner-drawn combo boxes. OK copies the controls
 * back into the fields, while Cancel leaves them as given, so getLineData then returns either the
 * edited values or the original ones.
 */
using System;
using System.Windows.Forms;

namespace VGX_RTM_Dialog {
    public	class	Dialog_LineSet : Form {
		// コントロールの開始位置
		private	const	int		START_X_POS= 10 ;
		/// <summary>
		/// Offsets inside an owner-drawn item: each sample line runs from x+10 to x+80 at y+7 of
		/// the item's bounds.
		/// </summary>
		private	const	int		Y_POS= 7 ;
		private	const	int		END_X_POS= 80 ;

		private	System.Drawing.Color		m_cLineColor ;			// ラインの色
		private	short						m_nLineKind ;			// ラインの種類
		private	short						m_nLineThickness ;		// ラインの太さ

		// コンボボックスの太さ番号の最大値
		private	const	int		THICKNESS_MAX= 6 ;

		// 太さ設定時の余白
		private	const	short	THICKNESS_PAD= 1 ;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label_LineThickness;
        private System.Windows.Forms.Button button_ColorSet;
        private System.Windows.Forms.ComboBox comboBox_LineKind;
        private System.Windows.Forms.ComboBox comboBox_LineThickness;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Cancel;
        // コンストラクタ
        private Dialog_LineSet() {
		}

		// コンストラクタ(データ指定)
		public Dialog_LineSet(uint color, short kind, short thickness) {
            // color is a Win32 colour value. thickness is 1-based, so 1 to 6 selects items 0 to 5,
            // and a value above 6 or below 0 makes the SelectedIndex assignment throw.
            InitializeComponent();
			// ラインの色を設定
			m_cLineColor = System.Drawing.ColorTranslator.FromWin32((int)color) ;

			// ラインの種類を設定
			m_nLineKind = kind ;

			// ラインの太さを設定
			m_nLineThickness = thickness ;

			// コンボボックスに文字列を設定
			comboBox_LineKind.Items.Add(VGX_LOADER.RealTimeTraceForm.LINEKIND.SOLID) ;
			// The order of these Add calls fixes each kind's index, which both DrawItem and the
			// stored kind depend on: solid 0, dash 1, dot 2, dash-dot 3, dash-dot-dot 4.
			comboBox_LineKind.Items.Add(VGX_LOADER.RealTimeTraceForm.LINEKIND.DASH) ;
			comboBox_LineKind.Items.Add(VGX_LOADER.RealTimeTraceForm.LINEKIND.DOT) ;
			comboBox_LineKind.Items.Add(VGX_LOADER.RealTimeTraceForm.LINEKIND.DASHDOT) ;
			comboBox_LineKind.Items.Add(VGX_LOADER.RealTimeTraceForm.LINEKIND.DASHDOTDOT) ;

			// 太さコンボボックスの要素数を与える
			for( int ii = 0 ; ii < THICKNESS_MAX ; ii += 1 ) {
				// The empty strings only give the combo its six entries; the DrawItem handler
				// draws what each entry looks like.
				comboBox_LineThickness.Items.Add("") ;
			}

			// ラインの色を表示
			button_ColorSet.BackColor = m_cLineColor ;

			// コンボボックスにデータを表示
			comboBox_LineKind.SelectedIndex = m_nLineKind ;
			// Setting the kind index first raises SelectedIndexChanged, which enables or disables
			// the thickness controls before this thickness index is applied.
			comboBox_LineThickness.SelectedIndex = m_nLineThickness - 1 ;
		}

		// 色ボタンのクリック処理
		private void button_ColorSet_Click(object sender, EventArgs e) {
			ColorDialog dlg = new ColorDialog() ;

			// カラーダイアログの表示色登録
			dlg.Color = button_ColorSet.BackColor ;

			// ダイアログの色をボタンに反映する
			dlg.ShowDialog() ;
			// If the colour dialog is cancelled, its Color still holds the button's colour, so the
			// button stays unchanged.
			button_ColorSet.BackColor = dlg.Color ;
		}

		// OKボタンのクリック処理
		private void button_OK_Click(object sender, EventArgs e) {
			m_cLineColor = button_ColorSet.BackColor ;
			m_nLineKind = (short)comboBox_LineKind.SelectedIndex ;
			// Index 0 means width 1. Changing the kind away from solid resets the index to 0, so
			// that line comes back with width 1.
			m_nLineThickness = (short)(comboBox_LineThickness.SelectedIndex + 1) ;

			Close() ;
		}

		// キャンセルボタンのクリック処理
		private void button_Cancel_Click(object sender, EventArgs e) {
			Close() ;
		}

		// データ返却
		public void getLineData(out uint color, out short kind, out short thickness) {
			color = (uint)System.Drawing.ColorTranslator.ToWin32(m_cLineColor) ;
			kind = m_nLineKind ;
			thickness = m_nLineThickness ;
		}

		// ラインの種類を表す水平線を書く
		private void comboBox_LineKind_DrawItem(object sender, DrawItemEventArgs e) {
			System.Drawing.Pen	pen;

			pen = new System.Drawing.Pen(System.Drawing.Color.Black, 1);

			// ラインの種類を設定
			switch( e.Index ) {
			case 0 :							// 実線
				pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid ;
				break ;

			case 1 :							// 破線
				pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash ;
				break ;

			case 2 :							// 点線
				pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot ;
				break ;

			case 3 :							// 一点鎖線
				pen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot ;
				break ;

			case 4 :							// 二点鎖線
				pen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDotDot ;
				break ;

			default :
				pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid ;
				break ;
			}

			// 選択状態に応じたバック色で塗りつぶす
			e.DrawBackground();

			// 水平線を書く
			e.Graphics.DrawLine(pen, e.Bounds.X + START_X_POS, e.Bounds.Y + Y_POS,  e.Bounds.X + END_X_POS, e.Bounds.Y + Y_POS);

			// フォーカスがある場合は
			// フォーカス矩形を書く
			e.DrawFocusRectangle();

			// 後かたづけ
			pen.Dispose();
		}

		// ラインの種類により、のコンボスイッチ
		private void comboBox_LineKind_SelectedIndexChanged(object sender, EventArgs e) {
			if( comboBox_LineKind.SelectedIndex == 0 ) {			// 実線
				comboBox_LineThickness.Enabled = true;
				label_LineThickness.Enabled = true;
			} else {									// 実線以外
				// Only solid lines may have a width. Any other kind resets the width to its first
				// item and locks the width controls.
				comboBox_LineThickness.SelectedIndex = 0;
				comboBox_LineThickness.Enabled = false;
				label_LineThickness.Enabled = false;
			}
		}

		// ラインの太さを表す水平線を書く
		private void comboBox_LineThickness_DrawItem(object sender, DrawItemEventArgs e) {
			int					nIndex ;
			System.Drawing.Pen	pen;

			nIndex = e.Index;

			// The pen width is the index plus one, matching the 1-based thickness that OK returns.
			pen = new System.Drawing.Pen(System.Drawing.Color.Black, (nIndex+1));

			// 選択状態に応じたバック色で塗りつぶす
			e.DrawBackground();

			// 水平線を書く
			e.Graphics.DrawLine(pen, e.Bounds.X + START_X_POS, e.Bounds.Y + Y_POS,  e.Bounds.X + END_X_POS, e.Bounds.Y + Y_POS);

			// フォーカスがある場合は
			// フォーカス矩形を書く
			e.DrawFocusRectangle();

			// 後かたづけ
			pen.Dispose();
		}

		protected override void Dispose( bool disposing ) {
			if( disposing && ( components != null ) ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dialog_LineSet));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label_LineThickness = new System.Windows.Forms.Label();
            this.button_ColorSet = new System.Windows.Forms.Button();
            this.comboBox_LineKind = new System.Windows.Forms.ComboBox();
            this.comboBox_LineThickness = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Font = null;
            this.label2.Name = "label2";
            // 
            // label_LineThickness
            // 
            this.label_LineThickness.AccessibleDescription = null;
            this.label_LineThickness.AccessibleName = null;
            resources.ApplyResources(this.label_LineThickness, "label_LineThickness");
            this.label_LineThickness.Font = null;
            this.label_LineThickness.Name = "label_LineThickness";
            // 
            // button_ColorSet
            // 
            this.button_ColorSet.AccessibleDescription = null;
            this.button_ColorSet.AccessibleName = null;
            resources.ApplyResources(this.button_ColorSet, "button_ColorSet");
            this.button_ColorSet.BackColor = System.Drawing.Color.Red;
            this.button_ColorSet.BackgroundImage = null;
            this.button_ColorSet.Font = null;
            this.button_ColorSet.Name = "button_ColorSet";
            this.button_ColorSet.UseVisualStyleBackColor = false;
            this.button_ColorSet.Click += new System.EventHandler(this.button_ColorSet_Click);
            // 
            // comboBox_LineKind
            // 
            this.comboBox_LineKind.AccessibleDescription = null;
            this.comboBox_LineKind.AccessibleName = null;
            resources.ApplyResources(this.comboBox_LineKind, "comboBox_LineKind");
            this.comboBox_LineKind.BackgroundImage = null;
            this.comboBox_LineKind.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBox_LineKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_LineKind.Font = null;
            this.comboBox_LineKind.FormattingEnabled = true;
            this.comboBox_LineKind.Name = "comboBox_LineKind";
            this.comboBox_LineKind.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBox_LineKind_DrawItem);
            this.comboBox_LineKind.SelectedIndexChanged += new System.EventHandler(this.comboBox_LineKind_SelectedIndexChanged);
            // 
            // comboBox_LineThickness
            // 
            this.comboBox_LineThickness.AccessibleDescription = null;
            this.comboBox_LineThickness.AccessibleName = null;
            resources.ApplyResources(this.comboBox_LineThickness, "comboBox_LineThickness");
            this.comboBox_LineThickness.BackgroundImage = null;
            this.comboBox_LineThickness.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBox_LineThickness.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_LineThickness.Font = null;
            this.comboBox_LineThickness.FormattingEnabled = true;
            this.comboBox_LineThickness.Name = "comboBox_LineThickness";
            this.comboBox_LineThickness.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBox_LineThickness_DrawItem);
            // 
            // label4
            // 
            this.label4.AccessibleDescription = null;
            this.label4.AccessibleName = null;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Font = null;
            this.label4.Name = "label4";
            // 
            // button_OK
            // 
            this.button_OK.AccessibleDescription = null;
            this.button_OK.AccessibleName = null;
            resources.ApplyResources(this.button_OK, "button_OK");
            this.button_OK.BackgroundImage = null;
            this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_OK.Font = null;
            this.button_OK.Name = "button_OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.AccessibleDescription = null;
            this.button_Cancel.AccessibleName = null;
            resources.ApplyResources(this.button_Cancel, "button_Cancel");
            this.button_Cancel.BackgroundImage = null;
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Font = null;
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // Dialog_LineSet
            // 
            this.AcceptButton = this.button_OK;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.CancelButton = this.button_Cancel;
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.comboBox_LineThickness);
            this.Controls.Add(this.comboBox_LineKind);
            this.Controls.Add(this.button_ColorSet);
            this.Controls.Add(this.label_LineThickness);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Dialog_LineSet";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
	}
}
