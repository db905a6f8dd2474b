namespace VGX_LOADER
{
    partial class ChMonSetting
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( ChMonSetting ) );
            this.label_ANA_CH1_A = new System.Windows.Forms.Label();
            this.pictureBox_C_ANA_CH1 = new System.Windows.Forms.PictureBox();
            this.textBox_ANA_CH1_A = new System.Windows.Forms.TextBox();
            this.textBox_ANA_CH1_B = new System.Windows.Forms.TextBox();
            this.label_ANA_CH1_B = new System.Windows.Forms.Label();
            this.textBox_ANA_CH1_AB = new System.Windows.Forms.TextBox();
            this.label_ANA_CH1_AB = new System.Windows.Forms.Label();
            ( (System.ComponentModel.ISupportInitialize)( this.pictureBox_C_ANA_CH1 ) ).BeginInit();
            this.SuspendLayout();
            // 
            // label_ANA_CH1_A
            // 
            resources.ApplyResources( this.label_ANA_CH1_A, "label_ANA_CH1_A" );
            this.label_ANA_CH1_A.Name = "label_ANA_CH1_A";
            // 
            // pictureBox_C_ANA_CH1
            // 
            this.pictureBox_C_ANA_CH1.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources( this.pictureBox_C_ANA_CH1, "pictureBox_C_ANA_CH1" );
            this.pictureBox_C_ANA_CH1.Name = "pictureBox_C_ANA_CH1";
            this.pictureBox_C_ANA_CH1.TabStop = false;
            // 
            // textBox_ANA_CH1_A
            // 
            resources.ApplyResources( this.textBox_ANA_CH1_A, "textBox_ANA_CH1_A" );
            this.textBox_ANA_CH1_A.Name = "textBox_ANA_CH1_A";
            this.textBox_ANA_CH1_A.ReadOnly = true;
            this.textBox_ANA_CH1_A.TabStop = false;
            // 
            // textBox_ANA_CH1_B
            // 
            resources.ApplyResources( this.textBox_ANA_CH1_B, "textBox_ANA_CH1_B" );
            this.textBox_ANA_CH1_B.Name = "textBox_ANA_CH1_B";
            this.textBox_ANA_CH1_B.ReadOnly = true;
            this.textBox_ANA_CH1_B.TabStop = false;
            // 
            // label_ANA_CH1_B
            // 
            this.label_ANA_CH1_B.AutoEllipsis = true;
            resources.ApplyResources( this.label_ANA_CH1_B, "label_ANA_CH1_B" );
            this.label_ANA_CH1_B.Name = "label_ANA_CH1_B";
            // 
            // textBox_ANA_CH1_AB
            // 
            resources.ApplyResources( this.textBox_ANA_CH1_AB, "textBox_ANA_CH1_AB" );
            this.textBox_ANA_CH1_AB.Name = "textBox_ANA_CH1_AB";
            this.textBox_ANA_CH1_AB.ReadOnly = true;
            this.textBox_ANA_CH1_AB.TabStop = false;
            // 
            // label_ANA_CH1_AB
            // 
            this.label_ANA_CH1_AB.AutoEllipsis = true;
            resources.ApplyResources( this.label_ANA_CH1_AB, "label_ANA_CH1_AB" );
            this.label_ANA_CH1_AB.Name = "label_ANA_CH1_AB";
            // 
            // ChMonSetting
            // 
            resources.ApplyResources( this, "$this" );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.label_ANA_CH1_A );
            this.Controls.Add( this.pictureBox_C_ANA_CH1 );
            this.Controls.Add( this.textBox_ANA_CH1_A );
            this.Controls.Add( this.textBox_ANA_CH1_B );
            this.Controls.Add( this.label_ANA_CH1_B );
            this.Controls.Add( this.textBox_ANA_CH1_AB );
            this.Controls.Add( this.label_ANA_CH1_AB );
            this.Name = "ChMonSetting";
            ( (System.ComponentModel.ISupportInitialize)( this.pictureBox_C_ANA_CH1 ) ).EndInit();
            this.ResumeLayout( false );
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label_ANA_CH1_A;
        private System.Windows.Forms.PictureBox pictureBox_C_ANA_CH1;
        private System.Windows.Forms.TextBox textBox_ANA_CH1_A;
        private System.Windows.Forms.TextBox textBox_ANA_CH1_B;
        private System.Windows.Forms.Label label_ANA_CH1_B;
        private System.Windows.Forms.TextBox textBox_ANA_CH1_AB;
        private System.Windows.Forms.Label label_ANA_CH1_AB;
    }
}
