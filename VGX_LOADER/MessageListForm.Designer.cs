namespace VGX_LOADER
{
    partial class MessageListForm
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

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( MessageListForm ) );
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.lockToolSriptMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearToolScriptMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label_SwitchView = new System.Windows.Forms.Label();
            this.messageGridView = new System.Windows.Forms.DataGridView();
            this.menuStrip.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.messageGridView ) ).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.lockToolSriptMenuItem,
            this.clearToolScriptMenuItem} );
            resources.ApplyResources( this.menuStrip, "menuStrip" );
            this.menuStrip.Name = "menuStrip";
            // 
            // lockToolSriptMenuItem
            // 
            this.lockToolSriptMenuItem.CheckOnClick = true;
            this.lockToolSriptMenuItem.Name = "lockToolSriptMenuItem";
            resources.ApplyResources( this.lockToolSriptMenuItem, "lockToolSriptMenuItem" );
            this.lockToolSriptMenuItem.Click += new System.EventHandler( this.lockToolSriptMenuItem_Click );
            // 
            // clearToolScriptMenuItem
            // 
            this.clearToolScriptMenuItem.Name = "clearToolScriptMenuItem";
            resources.ApplyResources( this.clearToolScriptMenuItem, "clearToolScriptMenuItem" );
            this.clearToolScriptMenuItem.Click += new System.EventHandler( this.clearToolScriptMenuItem_Click );
            // 
            // label_SwitchView
            // 
            this.label_SwitchView.Dock = System.Windows.Forms.DockStyle.Top;
            resources.ApplyResources( this.label_SwitchView, "label_SwitchView" );
            this.label_SwitchView.Name = "label_SwitchView";
            // 
            // messageGridView
            // 
            this.messageGridView.AllowUserToAddRows = false;
            this.messageGridView.AllowUserToDeleteRows = false;
            this.messageGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.messageGridView.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.messageGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            resources.ApplyResources( this.messageGridView, "messageGridView" );
            this.messageGridView.Name = "messageGridView";
            this.messageGridView.ReadOnly = true;
            // 
            // MessageListForm
            // 
            resources.ApplyResources( this, "$this" );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.messageGridView );
            this.Controls.Add( this.label_SwitchView );
            this.Controls.Add( this.menuStrip );
            this.MainMenuStrip = this.menuStrip;
            this.Name = "MessageListForm";
            this.menuStrip.ResumeLayout( false );
            this.menuStrip.PerformLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.messageGridView ) ).EndInit();
            this.ResumeLayout( false );
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem lockToolSriptMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clearToolScriptMenuItem;
        private System.Windows.Forms.Label label_SwitchView;
        private System.Windows.Forms.DataGridView messageGridView;
    }
}
