namespace VGX_LOADER {
	partial class BlockDiagramTabPage {
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.SplitContainer splitContainer;
		private BlockDiagramPictureBox pictureBox;
		private BlockDiagramConditionMonitorGridView dataGridView_Condition;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column_Condition;
		protected override void Dispose(bool disposing) {
			if(disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region 't - XuN - t
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BlockDiagramTabPage));
			this.splitContainer = new System.Windows.Forms.SplitContainer();
			this.pictureBox = new VGX_LOADER.BlockDiagramPictureBox();
			this.dataGridView_Condition = new VGX_LOADER.BlockDiagramConditionMonitorGridView();
			this.Column_Condition = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.splitContainer.Panel1.SuspendLayout();
			this.splitContainer.Panel2.SuspendLayout();
			this.splitContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView_Condition)).BeginInit();
			this.SuspendLayout();
			// 
			// splitContainer
			// 
			this.splitContainer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.splitContainer, "splitContainer");
			this.splitContainer.Name = "splitContainer";
			// 
			// splitContainer.Panel1
			// 
			resources.ApplyResources(this.splitContainer.Panel1, "splitContainer.Panel1");
			this.splitContainer.Panel1.Controls.Add(this.pictureBox);
			// 
			// splitContainer.Panel2
			// 
			this.splitContainer.Panel2.Controls.Add(this.dataGridView_Condition);
			this.splitContainer.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitContainer_SplitterMoved);
			// 
			// pictureBox
			// 
			this.pictureBox.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.pictureBox, "pictureBox");
			this.pictureBox.Name = "pictureBox";
			this.pictureBox.TabStop = false;
			// 
			// dataGridView_Condition
			// 
			this.dataGridView_Condition.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dataGridView_Condition.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView_Condition.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_Condition});
			resources.ApplyResources(this.dataGridView_Condition, "dataGridView_Condition");
			this.dataGridView_Condition.Name = "dataGridView_Condition";
			this.dataGridView_Condition.RowTemplate.Height = 21;
			this.dataGridView_Condition.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			// 
			// Column_Condition
			// 
			resources.ApplyResources(this.Column_Condition, "Column_Condition");
			this.Column_Condition.Name = "Column_Condition";
			this.Column_Condition.ReadOnly = true;
			this.Column_Condition.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// BlockDiagramTabPage
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.splitContainer);
			this.Name = "BlockDiagramTabPage";
			this.splitContainer.Panel1.ResumeLayout(false);
			this.splitContainer.Panel2.ResumeLayout(false);
			this.splitContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView_Condition)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
