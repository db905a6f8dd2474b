/*
 * Shows a menu of large picture buttons that open the main window's tools: function-code editing,
 * the drive monitor, the communication and connection dialogs, and three trace modes. Every button
 * face is cut as an 80x80 cell from one bitmap loaded in the constructor, and four of the paint
 * handlers pick a different cell when their button is disabled. The constructor reads the enabled
 * flags and the next-start checkbox from saved settings, and a negative mode removes most buttons
 * and moves the remaining ones up. Click handlers reach MainForm through MdiParent, so the menu
 * must be an MDI child of a MainForm. The close button saves the checkbox state before closing.
 */
using System;
using System.Windows.Forms;

namespace VGX_LOADER
{
	/// <summary>
	/// EasyMenuForm の概要の説明です。
	/// </summary>
	public class EasyMenuForm : System.Windows.Forms.Form
	{
        /// <summary>
        /// This is where each face is drawn inside its button. Every paint handler uses these two
        /// values together with WIDTH and HEIGHT.
        /// </summary>
        const int X_POS   = 4;
        const int Y_POS   = 3;
		/// <summary>
		/// This is the size of one cell of easy_men_bmp. The cell at column c, row r starts at
		/// (c*WIDTH, r*HEIGHT); for example, column 1, row 3 starts at (80, 240).
		/// </summary>
		const int WIDTH  = 80;
		const int HEIGHT = 80;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button FuncCode_button;
		private System.Windows.Forms.Label  FuncCode_label;
		private System.Windows.Forms.Label  OprMonitor_label;
		private System.Windows.Forms.Button OprMonitor_button;
		private System.Windows.Forms.Label  MltMonitor_label;
		private System.Windows.Forms.Button MltMonitor_button;
		private System.Windows.Forms.Label  ComSet_label;
		private System.Windows.Forms.Button ComSet_button;
		private System.Windows.Forms.Label  Connect_label;
		private System.Windows.Forms.Button ConnectSet_button;
		private System.Windows.Forms.Label  Explanation_label;
		private System.Windows.Forms.Label  Option_label;
		private System.Windows.Forms.Button Exit_button;
		private System.Windows.Forms.Label  Historical_label;
		private System.Windows.Forms.Button Histrical_button;
		private System.Windows.Forms.Label  RealTimetr_label;
		private System.Windows.Forms.Button RealTimer_button;
		private System.Windows.Forms.Label  TestOpr_label;
		private System.Windows.Forms.Button TestOpr_button;
		private System.Windows.Forms.CheckBox NextStart_checkBox;
		private System.Windows.Forms.Button Close_button;
		private System.Windows.Forms.Label Back_label;
		private System.Windows.Forms.Button Back_button;

        /// <summary>
        /// This one sheet is shared by all paint handlers. It is set in the constructor and
        /// disposed and nulled in EasyMenuForm_FormClosed.
        /// </summary>
        private System.Drawing.Bitmap easy_men_bmp;

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer components are released here; the bitmap is released in
			// EasyMenuForm_FormClosed.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EasyMenuForm));
			this.FuncCode_button = new System.Windows.Forms.Button();
			this.FuncCode_label = new System.Windows.Forms.Label();
			this.OprMonitor_label = new System.Windows.Forms.Label();
			this.OprMonitor_button = new System.Windows.Forms.Button();
			this.MltMonitor_label = new System.Windows.Forms.Label();
			this.MltMonitor_button = new System.Windows.Forms.Button();
			this.ComSet_label = new System.Windows.Forms.Label();
			this.ComSet_button = new System.Windows.Forms.Button();
			this.Connect_label = new System.Windows.Forms.Label();
			this.ConnectSet_button = new System.Windows.Forms.Button();
			this.Explanation_label = new System.Windows.Forms.Label();
			this.Option_label = new System.Windows.Forms.Label();
			this.Exit_button = new System.Windows.Forms.Button();
			this.Historical_label = new System.Windows.Forms.Label();
			this.Histrical_button = new System.Windows.Forms.Button();
			this.RealTimetr_label = new System.Windows.Forms.Label();
			this.RealTimer_button = new System.Windows.Forms.Button();
			this.TestOpr_label = new System.Windows.Forms.Label();
			this.TestOpr_button = new System.Windows.Forms.Button();
			this.NextStart_checkBox = new System.Windows.Forms.CheckBox();
			this.Close_button = new System.Windows.Forms.Button();
			this.Back_label = new System.Windows.Forms.Label();
			this.Back_button = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// FuncCode_button
			// 
			this.FuncCode_button.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.FuncCode_button, "FuncCode_button");
			this.FuncCode_button.Name = "FuncCode_button";
			this.FuncCode_button.UseVisualStyleBackColor = false;
			this.FuncCode_button.Paint += new System.Windows.Forms.PaintEventHandler(this.FuncCode_button_Paint);
			this.FuncCode_button.Click += new System.EventHandler(this.FuncCode_button_Click);
			// 
			// FuncCode_label
			// 
			this.FuncCode_label.BackColor = System.Drawing.SystemColors.Control;
			this.FuncCode_label.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.FuncCode_label, "FuncCode_label");
			this.FuncCode_label.Name = "FuncCode_label";
			// 
			// OprMonitor_label
			// 
			this.OprMonitor_label.BackColor = System.Drawing.SystemColors.Control;
			this.OprMonitor_label.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.OprMonitor_label, "OprMonitor_label");
			this.OprMonitor_label.Name = "OprMonitor_label";
			// 
			// OprMonitor_button
			// 
			this.OprMonitor_button.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.OprMonitor_button, "OprMonitor_button");
			this.OprMonitor_button.Name = "OprMonitor_button";
			this.OprMonitor_button.UseVisualStyleBackColor = false;
			this.OprMonitor_button.Paint += new System.Windows.Forms.PaintEventHandler(this.OprMonitor_button_Paint);
			this.OprMonitor_button.Click += new System.EventHandler(this.OprMonitor_button_Click);
			// 
			// MltMonitor_label
			// 
			this.MltMonitor_label.BackColor = System.Drawing.SystemColors.Control;
			this.MltMonitor_label.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.MltMonitor_label, "MltMonitor_label");
			this.MltMonitor_label.Name = "MltMonitor_label";
			// 
			// MltMonitor_button
			// 
			this.MltMonitor_button.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.MltMonitor_button, "MltMonitor_button");
			this.MltMonitor_button.Name = "MltMonitor_button";
			this.MltMonitor_button.UseVisualStyleBackColor = false;
			this.MltMonitor_button.Paint += new System.Windows.Forms.PaintEventHandler(this.MltMonitor_button_Paint);
			this.MltMonitor_button.Click += new System.EventHandler(this.MltMonitor_button_Click);
			// 
			// ComSet_label
			// 
			this.ComSet_label.BackColor = System.Drawing.SystemColors.Control;
			this.ComSet_label.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.ComSet_label, "ComSet_label");
			this.ComSet_label.Name = "ComSet_label";
			// 
			// ComSet_button
			// 
			this.ComSet_button.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.ComSet_button, "ComSet_button");
			this.ComSet_button.Name = "ComSet_button";
			this.ComSet_button.UseVisualStyleBackColor = false;
			this.ComSet_button.Paint += new System.Windows.Forms.PaintEventHandler(this.ComSet_button_Paint);
			this.ComSet_button.Click += new System.EventHandler(this.ComSet_button_Click);
			// 
			// Connect_label
			// 
			this.Connect_label.BackColor = System.Drawing.SystemColors.Control;
			this.Connect_label.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.Connect_label, "Connect_label");
			this.Connect_label.Name = "Connect_label";
			// 
			// ConnectSet_button
			// 
			this.ConnectSet_button.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.ConnectSet_button, "ConnectSet_button");
			this.ConnectSet_button.Name = "ConnectSet_button";
			this.ConnectSet_button.UseVisualStyleBackColor = false;
			this.ConnectSet_button.Paint += new System.Windows.Forms.PaintEventHandler(this.ConnectSet_button_Paint);
			this.ConnectSet_button.Click += new System.EventHandler(this.Connect_button_Click);
			// 
			// Explanation_label
			// 
			resources.ApplyResources(this.Explanation_label, "Explanation_label");
			this.Explanation_label.Name = "Explanation_label";
			// 
			// Option_label
			// 
			this.Option_label.BackColor = System.Drawing.SystemColors.Control;
			this.Option_label.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.Option_label, "Option_label");
			this.Option_label.Name = "Option_label";
			// 
			// Exit_button
			// 
			this.Exit_button.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.Exit_button, "Exit_button");
			this.Exit_button.Name = "Exit_button";
			this.Exit_button.UseVisualStyleBackColor = false;
			this.Exit_button.Paint += new System.Windows.Forms.PaintEventHandler(this.Exit_button_Paint);
			this.Exit_button.Click += new System.EventHandler(this.Exit_button_Click);
			// 
			// Historical_label
			// 
			this.Historical_label.BackColor = System.Drawing.SystemColors.Control;
			this.Historical_label.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.Historical_label, "Historical_label");
			this.Historical_label.Name = "Historical_label";
			// 
			// Histrical_button
			// 
			this.Histrical_button.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.Histrical_button, "Histrical_button");
			this.Histrical_button.Name = "Histrical_button";
			this.Histrical_button.UseVisualStyleBackColor = false;
			this.Histrical_button.Paint += new System.Windows.Forms.PaintEventHandler(this.Histrical_button_Paint);
			this.Histrical_button.Click += new System.EventHandler(this.Histrical_button_Click);
			// 
			// RealTimetr_label
			// 
			this.RealTimetr_label.BackColor = System.Drawing.SystemColors.Control;
			this.RealTimetr_label.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.RealTimetr_label, "RealTimetr_label");
			this.RealTimetr_label.Name = "RealTimetr_label";
			// 
			// RealTimer_button
			// 
			this.RealTimer_button.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.RealTimer_button, "RealTimer_button");
			this.RealTimer_button.Name = "RealTimer_button";
			this.RealTimer_button.UseVisualStyleBackColor = false;
			this.RealTimer_button.Paint += new System.Windows.Forms.PaintEventHandler(this.RealTimer_button_Paint);
			this.RealTimer_button.Click += new System.EventHandler(this.RealTimer_button_Click);
			// 
			// TestOpr_label
			// 
			this.TestOpr_label.BackColor = System.Drawing.SystemColors.Control;
			this.TestOpr_label.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.TestOpr_label, "TestOpr_label");
			this.TestOpr_label.Name = "TestOpr_label";
			// 
			// TestOpr_button
			// 
			this.TestOpr_button.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.TestOpr_button, "TestOpr_button");
			this.TestOpr_button.Name = "TestOpr_button";
			this.TestOpr_button.UseVisualStyleBackColor = false;
			this.TestOpr_button.Paint += new System.Windows.Forms.PaintEventHandler(this.TestOpr_button_Paint);
			this.TestOpr_button.Click += new System.EventHandler(this.TestOpr_button_Click);
			// 
			// NextStart_checkBox
			// 
			resources.ApplyResources(this.NextStart_checkBox, "NextStart_checkBox");
			this.NextStart_checkBox.Name = "NextStart_checkBox";
			this.NextStart_checkBox.UseVisualStyleBackColor = true;
			// 
			// Close_button
			// 
			resources.ApplyResources(this.Close_button, "Close_button");
			this.Close_button.Name = "Close_button";
			this.Close_button.UseVisualStyleBackColor = true;
			this.Close_button.Click += new System.EventHandler(this.Close_button_Click);
			// 
			// Back_label
			// 
			this.Back_label.BackColor = System.Drawing.SystemColors.Control;
			this.Back_label.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.Back_label, "Back_label");
			this.Back_label.Name = "Back_label";
			// 
			// Back_button
			// 
			this.Back_button.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.Back_button, "Back_button");
			this.Back_button.Name = "Back_button";
			this.Back_button.UseVisualStyleBackColor = false;
			this.Back_button.Paint += new System.Windows.Forms.PaintEventHandler(this.Back_button_Paint);
			this.Back_button.Click += new System.EventHandler(this.Back_button_Click);
			// 
			// EasyMenuForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.Back_label);
			this.Controls.Add(this.Back_button);
			this.Controls.Add(this.Close_button);
			this.Controls.Add(this.NextStart_checkBox);
			this.Controls.Add(this.Option_label);
			this.Controls.Add(this.Exit_button);
			this.Controls.Add(this.Historical_label);
			this.Controls.Add(this.Histrical_button);
			this.Controls.Add(this.RealTimetr_label);
			this.Controls.Add(this.RealTimer_button);
			this.Controls.Add(this.TestOpr_label);
			this.Controls.Add(this.TestOpr_button);
			this.Controls.Add(this.Explanation_label);
			this.Controls.Add(this.Connect_label);
			this.Controls.Add(this.ConnectSet_button);
			this.Controls.Add(this.ComSet_label);
			this.Controls.Add(this.ComSet_button);
			this.Controls.Add(this.MltMonitor_label);
			this.Controls.Add(this.MltMonitor_button);
			this.Controls.Add(this.OprMonitor_label);
			this.Controls.Add(this.OprMonitor_button);
			this.Controls.Add(this.FuncCode_label);
			this.Controls.Add(this.FuncCode_button);
			this.Name = "EasyMenuForm";
			this.ShowInTaskbar = false;
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.EasyMenuForm_FormClosed);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// FuncCode_button Paintイベント
		/// ファンクションコードボタン描画
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FuncCode_button_Paint
            (object sender, System.Windows.Forms.PaintEventArgs e)
		{
			bool Flg = true;
			bool mode;
			mode = FuncCode_button.Enabled;
			// Flg is always true, so the else-if is just the enabled case, and exactly one branch
			// runs on every paint.
			if (mode == false)
			{
				// The disabled face is at column 2, row 0 (x = 160 = 2 * WIDTH). It is drawn at
				// (X_POS, Y_POS) using the overload without a destination rectangle.
				System.Drawing.Rectangle cutArea
					= new System.Drawing.Rectangle(160, 0, WIDTH, HEIGHT);
				e.Graphics.DrawImage(easy_men_bmp, X_POS, Y_POS, cutArea, System.Drawing.GraphicsUnit.Pixel);
			}
			else if (mode == Flg)
			{
				// The enabled face is at column 0, row 0. It is drawn into an 80x80 destination
				// rectangle at (4, 3), the same size as the cell, so no scaling happens.
				System.Drawing.Rectangle cutArea
					= new System.Drawing.Rectangle(0, 0, WIDTH, HEIGHT);
				System.Drawing.Rectangle screenArea
					= new System.Drawing.Rectangle(X_POS, Y_POS, WIDTH, HEIGHT);
				e.Graphics.DrawImage(easy_men_bmp, screenArea, cutArea, System.Drawing.GraphicsUnit.Pixel);
			}
			return;
		}

		/// <summary>
		/// OprMonitor_button Paintイベント
		/// 運転モニタボタン描画
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OprMonitor_button_Paint
			(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// This button always shows column 0, row 1 (y = 80). It has no separate disabled face,
			// unlike the trace and function-code buttons.
			System.Drawing.Rectangle cutArea
				= new System.Drawing.Rectangle(0, HEIGHT * 1, WIDTH, HEIGHT);
			System.Drawing.Rectangle screenArea
				= new System.Drawing.Rectangle(X_POS, Y_POS, WIDTH, HEIGHT);
			e.Graphics.DrawImage(easy_men_bmp, screenArea, cutArea, System.Drawing.GraphicsUnit.Pixel);
		}

		/// <summary>
		/// MltMonitor_button Paintイベント
		/// 多点モニタボタン描画
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MltMonitor_button_Paint
			(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// Column 0, row 2 (y = 160 = 2 * HEIGHT).
			System.Drawing.Rectangle cutArea
				= new System.Drawing.Rectangle(0, HEIGHT * 2, WIDTH, HEIGHT);
			System.Drawing.Rectangle screenArea
				= new System.Drawing.Rectangle(X_POS, Y_POS, WIDTH, HEIGHT);
			e.Graphics.DrawImage(easy_men_bmp, screenArea, cutArea, System.Drawing.GraphicsUnit.Pixel);
		}

		/// <summary>
		/// ComSet_button Paintイベント
		/// 通信設定ボタン描画
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ComSet_button_Paint
            (object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// Column 0, row 4 (y = 320). Row 3 of column 0 belongs to the connection button, so
			// the rows do not follow the button order on the form.
			System.Drawing.Rectangle cutArea
				= new System.Drawing.Rectangle(0, HEIGHT * 4, WIDTH, HEIGHT);
			System.Drawing.Rectangle screenArea
				= new System.Drawing.Rectangle(X_POS, Y_POS, WIDTH, HEIGHT);
			e.Graphics.DrawImage(easy_men_bmp, screenArea, cutArea, System.Drawing.GraphicsUnit.Pixel);
		}

		/// <summary>
		/// ConnectSet_button Paintイベント
		/// コネクタ設定ボタン描画
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ConnectSet_button_Paint
            (object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// Column 0, row 3 (y = 240).
			System.Drawing.Rectangle cutArea
				= new System.Drawing.Rectangle(0, HEIGHT * 3, WIDTH, HEIGHT);
			System.Drawing.Rectangle screenArea
				= new System.Drawing.Rectangle(X_POS, Y_POS, WIDTH, HEIGHT);
			e.Graphics.DrawImage(easy_men_bmp, screenArea, cutArea, System.Drawing.GraphicsUnit.Pixel);
		}

		/// <summary>
		/// TestOpr_button Paintイベント
		/// テスト運転ボタン描画
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void TestOpr_button_Paint
			(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// Column 1, row 3 (x = 80, y = 240), beside the connection face.
			System.Drawing.Rectangle cutArea
				= new System.Drawing.Rectangle(WIDTH * 1, HEIGHT * 3, WIDTH, HEIGHT);
			System.Drawing.Rectangle screenArea
				= new System.Drawing.Rectangle(X_POS, Y_POS, WIDTH, HEIGHT);
			e.Graphics.DrawImage(easy_men_bmp, screenArea, cutArea, System.Drawing.GraphicsUnit.Pixel);
		}
		
		/// <summary>
		/// RealTimer_button Paintイベント
		/// リアルタイムトレースボタン描画
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void RealTimer_button_Paint
			(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			bool Flg = true;
			bool mode;
			mode = RealTimer_button.Enabled;
			// This follows the same enabled/disabled switch as the function-code button, but both
			// branches draw into a destination rectangle. Disabled uses column 3, row 1 at (240,
			// 80); enabled uses column 1, row 1 at (80, 80).
			if (mode == false)
			{
				System.Drawing.Rectangle cutArea
					= new System.Drawing.Rectangle(240, 80, WIDTH, HEIGHT);
				System.Drawing.Rectangle screenArea
					= new System.Drawing.Rectangle(X_POS, Y_POS, WIDTH, HEIGHT);
				e.Graphics.DrawImage(easy_men_bmp, screenArea, cutArea, System.Drawing.GraphicsUnit.Pixel);
			}
			else if (mode == Flg)
			{
				System.Drawing.Rectangle cutArea
					= new System.Drawing.Rectangle(80, 80, WIDTH, HEIGHT);
				System.Drawing.Rectangle screenArea
					= new System.Drawing.Rectangle(X_POS, Y_POS, WIDTH, HEIGHT);
				e.Graphics.DrawImage(easy_men_bmp, screenArea, cutArea, System.Drawing.GraphicsUnit.Pixel);
			}
			return;
		}

		/// <summary>
		/// Histrical_button Paintイベント
		/// 過去データモニタボタン描画
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Histrical_button_Paint
			(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			bool Flg = true;
			bool mode;
			mode = Histrical_button.Enabled;
			// Row 2 (y = 160): column 3 (x = 240) when disabled, column 1 (x = 80) when enabled.
			if (mode == false)
			{
				System.Drawing.Rectangle cutArea
					= new System.Drawing.Rectangle(240, 160, WIDTH, HEIGHT);
				System.Drawing.Rectangle screenArea
					= new System.Drawing.Rectangle(X_POS, Y_POS, WIDTH, HEIGHT);
				e.Graphics.DrawImage(easy_men_bmp, screenArea, cutArea, System.Drawing.GraphicsUnit.Pixel);
			}
			else if (mode == Flg)
			{
				System.Drawing.Rectangle cutArea
					= new System.Drawing.Rectangle(80, 160, WIDTH, HEIGHT);
				System.Drawing.Rectangle screenArea
					= new System.Drawing.Rectangle(X_POS, Y_POS, WIDTH, HEIGHT);
				e.Graphics.DrawImage(easy_men_bmp, screenArea, cutArea, System.Drawing.GraphicsUnit.Pixel);
			}
			return;
		}

		/// <summary>
		/// Back_button Paintイベント
		/// 後戻りトレースボタン描画
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Back_button_Paint
            (object sender, System.Windows.Forms.PaintEventArgs e)
		{
			bool Flg = true;
			bool mode;
			mode = Back_button.Enabled;
			// Row 0: column 3 (x = 240) when disabled, column 1 (x = WIDTH) when enabled. The
			// function-code faces at columns 0 and 2 sit on the same row.
			if (mode == false)
			{
				System.Drawing.Rectangle cutArea
					= new System.Drawing.Rectangle(240, 0, WIDTH, HEIGHT);
				System.Drawing.Rectangle screenArea
					= new System.Drawing.Rectangle(X_POS, Y_POS, WIDTH, HEIGHT);
				e.Graphics.DrawImage(easy_men_bmp, screenArea, cutArea, System.Drawing.GraphicsUnit.Pixel);
			}
			else if (mode == Flg)
			{
				System.Drawing.Rectangle cutArea
					= new System.Drawing.Rectangle(WIDTH, 0, WIDTH, HEIGHT);
				System.Drawing.Rectangle screenArea
					= new System.Drawing.Rectangle(X_POS, Y_POS, WIDTH, HEIGHT);
				e.Graphics.DrawImage(easy_men_bmp, screenArea, cutArea, System.Drawing.GraphicsUnit.Pixel);
			}
			return;
		}

		/// <summary>
		/// Exit_button Paintイベント
		/// 終了ボタン描画
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Exit_button_Paint
            (object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// Column 1, row 4 (80, 320), beside the communication face at column 0.
			System.Drawing.Rectangle cutArea
				= new System.Drawing.Rectangle(WIDTH, HEIGHT * 4, WIDTH, HEIGHT);
			System.Drawing.Rectangle screenArea
				= new System.Drawing.Rectangle(X_POS, Y_POS, WIDTH, HEIGHT);
			e.Graphics.DrawImage(easy_men_bmp, screenArea, cutArea, System.Drawing.GraphicsUnit.Pixel);
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="mode"></param>
		public EasyMenuForm(int mode)
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

            // The bitmap is assigned after InitializeComponent has wired the paint handlers, but
            // before the form can be shown, so it is in place for the first paint.
            easy_men_bmp = Properties.Resources.EasyMenu_Whole;
            Icon = Properties.Resources.idr_tria;

			// 前回終了時ユーザー設定
            NextStart_checkBox.Checked 
                = global::VGX_LOADER.FormSource.EasyMenuForm.EasyMenuFormSettings.Default.EasyMenu_Flg;

            // These four flags also steer the paint handlers of these buttons, which draw the
            // disabled cell when a flag is false.
            FuncCode_button.Enabled
                = global::VGX_LOADER.FormSource.MainForm.SettingFile.MainSetting.Default.FuncCodeEnable;
            RealTimer_button.Enabled
                = global::VGX_LOADER.FormSource.MainForm.SettingFile.MainSetting.Default.RealTraceEnable;
            Histrical_button.Enabled
                = global::VGX_LOADER.FormSource.MainForm.SettingFile.MainSetting.Default.HistTraceEnable;
            Back_button.Enabled
                = global::VGX_LOADER.FormSource.MainForm.SettingFile.MainSetting.Default.TraceBackEnable;

            // A negative mode keeps the function-code, back, communication and exit buttons.
            // Communication takes the drive-monitor slot and exit takes the real-time-trace slot,
            // with Option_label moving as exit's caption; the other feature buttons and labels are
            // then disposed.
            if (mode < 0)
            {
                // The positions are copied here, before the disposal calls below remove the
                // controls they come from.
                ComSet_button.Location = OprMonitor_button.Location;
				ComSet_label.Location = OprMonitor_label.Location;
				Exit_button.Location = RealTimer_button.Location;
				Option_label.Location = RealTimetr_label.Location;

				// Disposing a control also removes it from the form's Controls collection, so the
				// removed features can neither be seen nor clicked.
				RealTimer_button.Dispose();
				RealTimetr_label.Dispose();
				Histrical_button.Dispose();
				Historical_label.Dispose();
				TestOpr_button.Dispose();
				TestOpr_label.Dispose();
				ConnectSet_button.Dispose();
				Connect_label.Dispose();
				MltMonitor_button.Dispose();
				MltMonitor_label.Dispose();
				OprMonitor_button.Dispose();
				OprMonitor_label.Dispose();
				// The checkbox goes 100 pixels below the moved communication button. The close
				// button goes 98 pixels below the position of the real-time-trace label.
				NextStart_checkBox.Location = new System.Drawing.Point(NextStart_checkBox.Location.X, ComSet_button.Location.Y + 100);
				Close_button.Location = new System.Drawing.Point(Close_button.Location.X, RealTimetr_label.Location.Y + 98);
                this.Size = new System.Drawing.Size(0,0);
			}
		}

		/// <summary>
		/// This runs after the form has closed. It releases the shared bitmap and sets the field to
		/// null, then disposes the form.
		/// </summary>
		private void EasyMenuForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			easy_men_bmp.Dispose();
      		easy_men_bmp = null;
			base.Dispose();
		}

		/// <summary>
		/// FuncCode_button Clickイベント
		/// ファンクションコードボタン操作
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FuncCode_button_Click(object sender, System.EventArgs e)
		{
			// The direct cast requires MdiParent to be a MainForm; anything else throws here.
			// ComSet and Connect check with 'is' first instead.
			MainForm parentForm = (MainForm)MdiParent;

			// The touch-panel setting decides which function-code window MainForm builds. Both
			// calls pass true.
			if (global::VGX_LOADER.FormSource.MainForm.SettingFile.MainSetting.Default.TouchPanelFlg == false)
			{
				parentForm.FuncCodeForm_Making_Inv(true);
			}
			else
			{
                parentForm.FuncCodeForm_Making_TouchPanel(true);
			}
		}

		/// <summary>
		/// OprMonitor_button Clickイベント
		/// 運転モニタ起動
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OprMonitor_button_Click(object sender, System.EventArgs e)
		{
			// This needs the same MainForm parent as the function-code handler; there is no type
			// check before the call.
			MainForm parentForm = (MainForm)MdiParent;
			parentForm.DriveMonitorForm_Making();
		}

		/// <summary>
		/// MltMonitor_button Clickイベント
		/// 多点モニタ起動
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MltMonitor_button_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// ComSet_button Clickイベント
		/// 通信設定ダイアログ起動
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ComSet_button_Click(object sender, System.EventArgs e)
		{
            // When the parent is missing or not a MainForm, the click is ignored instead of
            // throwing.
            if (MdiParent is MainForm)
            {
               ((MainForm)MdiParent).openCommunicationDialog();
            }
		}

		/// <summary>
		/// ConnectSet_button Clickイベント
		/// コネクタ設定画面表示
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Connect_button_Click(object sender, System.EventArgs e)
		{
            if (MdiParent is MainForm)
            {
               ((MainForm)MdiParent).openConnectionDialog();
            }
		}

		/// <summary>
		/// TestOpr_button Clickイベント
		/// テスト運転画面表示
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void TestOpr_button_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// RealTimer_button Clickイベント
		/// リアルタイムトレース実行
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void RealTimer_button_Click(object sender, System.EventArgs e)
		{
			MainForm parentForm = (MainForm)MdiParent;
            // The three trace buttons share RealTimeTraceForm_Making, and each passes an empty
            // string as the first argument. They differ only in TRACE_MODE: RTM here, HIM for
            // historical data, TBM for trace-back.
            RealTimeTraceForm.TRACE_MODE mode 
                = RealTimeTraceForm.TRACE_MODE.RTM;
            parentForm.RealTimeTraceForm_Making(String.Empty, mode);
		}

		/// <summary>
		/// Histrical_button Clickイベント
		/// 過去データトレース実行
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
        private void Histrical_button_Click
            (object sender, System.EventArgs e)
		{
			MainForm parentForm = (MainForm)MdiParent;
            // This is the same call as the real-time button, with HIM as the mode.
            RealTimeTraceForm.TRACE_MODE mode 
                = RealTimeTraceForm.TRACE_MODE.HIM;
            parentForm.RealTimeTraceForm_Making(String.Empty, mode);
		}

		/// <summary>
		/// Back_button Clickイベント
		/// 後戻りトレース実行
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Back_button_Click(object sender, System.EventArgs e)
		{
			MainForm parentForm = (MainForm)MdiParent;
            // This is the same call as the real-time button, with TBM as the mode.
            RealTimeTraceForm.TRACE_MODE mode 
                = RealTimeTraceForm.TRACE_MODE.TBM;
            parentForm.RealTimeTraceForm_Making(String.Empty, mode);
		}

		/// <summary>
		/// Option_button Clickイベント
		/// オプション設定ダイアログ実行
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Option_button_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Exit_button Clickイベント
		/// メインフォーム終了処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Exit_button_Click(object sender, System.EventArgs e)
		{
			// This closes the whole MDI parent, not just this menu. Closing the parent also closes
			// its child forms, including this one, which raises this form's FormClosed.
			MdiParent.Close();
		}

		/// <summary>
		/// Close_button Clickイベント
		/// 簡易メニューウィンドウ閉じる
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Close_button_Click(object sender, System.EventArgs e)
		{
            // The checkbox is written to settings only here. Closing through Exit or the window
            // frame leaves the stored flag unchanged.
            global::VGX_LOADER.FormSource.EasyMenuForm.EasyMenuFormSettings.Default.EasyMenu_Flg 
                = NextStart_checkBox.Checked;
            // Save persists the flag, so the constructor reads the new value when the menu is next
            // created.
            global::VGX_LOADER.FormSource.EasyMenuForm.EasyMenuFormSettings.Default.Save();
			this.Close();
		}

	}
}
