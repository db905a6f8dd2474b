namespace VGX_LOADER
{
    partial class BlockDiagramSettingTabPage
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BlockDiagramSettingTabPage));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBox_Block = new System.Windows.Forms.GroupBox();
            this.checkBox_AllSelect = new System.Windows.Forms.CheckBox();
            this.dataGridView_BlockMonitor = new BlockSetBlockDataGridView();
            this.Column_Block_No = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Block_Group = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Block_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Block_FuncNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Block_Bit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Block_Mode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Block_Unit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Block_DigitalLogic = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Block_Threshold = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Block_Location = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip_Block = new BlockSetBlockMenuStrip(this.components);
            this.menuItem_Block_Regist = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItem_Block_Delete = new System.Windows.Forms.ToolStripMenuItem();
            this.button_Refernce = new System.Windows.Forms.Button();
            this.button_Layout = new System.Windows.Forms.Button();
            this.textBox_BitmapPath = new System.Windows.Forms.TextBox();
            this.label_MaxBlockMonitor = new System.Windows.Forms.Label();
            this.label_BitmapPath = new System.Windows.Forms.Label();
            this.groupBox_Condition = new System.Windows.Forms.GroupBox();
            this.dataGridView_ConditionMonitor = new BlockSetConditionDataGridView();
            this.Column_Condition_No = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Condition_Group = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Condition_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Condition_FuncNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Condition_Bit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip_Condition = new BlockSetConditionMenuStrip(this.components);
            this.menuItem_Condition_Regist = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItem_Condition_Delete = new System.Windows.Forms.ToolStripMenuItem();
            this.label_MaxConditionMonitor = new System.Windows.Forms.Label();
            this.openFileDialog_Bitmap = new System.Windows.Forms.OpenFileDialog();
            this.groupBox_Copy = new System.Windows.Forms.GroupBox();
            this.button_Paste = new System.Windows.Forms.Button();
            this.button_Copy = new System.Windows.Forms.Button();
            this.groupBox_Block.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_BlockMonitor)).BeginInit();
            this.contextMenuStrip_Block.SuspendLayout();
            this.groupBox_Condition.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_ConditionMonitor)).BeginInit();
            this.contextMenuStrip_Condition.SuspendLayout();
            this.groupBox_Copy.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_Block
            // 
            this.groupBox_Block.AccessibleDescription = null;
            this.groupBox_Block.AccessibleName = null;
            resources.ApplyResources(this.groupBox_Block, "groupBox_Block");
            this.groupBox_Block.BackgroundImage = null;
            this.groupBox_Block.Controls.Add(this.checkBox_AllSelect);
            this.groupBox_Block.Controls.Add(this.dataGridView_BlockMonitor);
            this.groupBox_Block.Controls.Add(this.button_Refernce);
            this.groupBox_Block.Controls.Add(this.button_Layout);
            this.groupBox_Block.Controls.Add(this.textBox_BitmapPath);
            this.groupBox_Block.Controls.Add(this.label_MaxBlockMonitor);
            this.groupBox_Block.Controls.Add(this.label_BitmapPath);
            this.groupBox_Block.Font = null;
            this.groupBox_Block.Name = "groupBox_Block";
            this.groupBox_Block.TabStop = false;
            // 
            // checkBox_AllSelect
            // 
            this.checkBox_AllSelect.AccessibleDescription = null;
            this.checkBox_AllSelect.AccessibleName = null;
            resources.ApplyResources(this.checkBox_AllSelect, "checkBox_AllSelect");
            this.checkBox_AllSelect.BackgroundImage = null;
            this.checkBox_AllSelect.Font = null;
            this.checkBox_AllSelect.Name = "checkBox_AllSelect";
            this.checkBox_AllSelect.UseVisualStyleBackColor = true;
            this.checkBox_AllSelect.CheckedChanged += new System.EventHandler(this.checkBox_AllSelect_CheckedChanged);
            // 
            // dataGridView_BlockMonitor
            // 
            this.dataGridView_BlockMonitor.AccessibleDescription = null;
            this.dataGridView_BlockMonitor.AccessibleName = null;
            resources.ApplyResources(this.dataGridView_BlockMonitor, "dataGridView_BlockMonitor");
            this.dataGridView_BlockMonitor.BackgroundImage = null;
            this.dataGridView_BlockMonitor.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_BlockMonitor.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_Block_No,
            this.Column_Block_Group,
            this.Column_Block_Name,
            this.Column_Block_FuncNo,
            this.Column_Block_Bit,
            this.Column_Block_Mode,
            this.Column_Block_Unit,
            this.Column_Block_DigitalLogic,
            this.Column_Block_Threshold,
            this.Column_Block_Location});
            this.dataGridView_BlockMonitor.ContextMenuStrip = this.contextMenuStrip_Block;
            this.dataGridView_BlockMonitor.Font = null;
            this.dataGridView_BlockMonitor.Name = "dataGridView_BlockMonitor";
            this.dataGridView_BlockMonitor.RowTemplate.Height = 21;
            this.dataGridView_BlockMonitor.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // Column_Block_No
            // 
            this.Column_Block_No.DataPropertyName = "No";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Column_Block_No.DefaultCellStyle = dataGridViewCellStyle1;
            this.Column_Block_No.Frozen = true;
            resources.ApplyResources(this.Column_Block_No, "Column_Block_No");
            this.Column_Block_No.Name = "Column_Block_No";
            this.Column_Block_No.ReadOnly = true;
            this.Column_Block_No.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column_Block_Group
            // 
            this.Column_Block_Group.DataPropertyName = "GroupName";
            resources.ApplyResources(this.Column_Block_Group, "Column_Block_Group");
            this.Column_Block_Group.Name = "Column_Block_Group";
            this.Column_Block_Group.ReadOnly = true;
            this.Column_Block_Group.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column_Block_Group.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // Column_Block_Name
            // 
            this.Column_Block_Name.DataPropertyName = "ItemName";
            resources.ApplyResources(this.Column_Block_Name, "Column_Block_Name");
            this.Column_Block_Name.Name = "Column_Block_Name";
            this.Column_Block_Name.ReadOnly = true;
            this.Column_Block_Name.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column_Block_Name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // Column_Block_FuncNo
            // 
            this.Column_Block_FuncNo.DataPropertyName = "FuncNo";
            resources.ApplyResources(this.Column_Block_FuncNo, "Column_Block_FuncNo");
            this.Column_Block_FuncNo.Name = "Column_Block_FuncNo";
            this.Column_Block_FuncNo.ReadOnly = true;
            this.Column_Block_FuncNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // Column_Block_Bit
            // 
            this.Column_Block_Bit.DataPropertyName = "BitDisplay";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Column_Block_Bit.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.Column_Block_Bit, "Column_Block_Bit");
            this.Column_Block_Bit.Name = "Column_Block_Bit";
            this.Column_Block_Bit.ReadOnly = true;
            this.Column_Block_Bit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column_Block_Mode
            // 
            this.Column_Block_Mode.DataPropertyName = "ModeDisplay";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column_Block_Mode.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.Column_Block_Mode, "Column_Block_Mode");
            this.Column_Block_Mode.Name = "Column_Block_Mode";
            this.Column_Block_Mode.ReadOnly = true;
            this.Column_Block_Mode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column_Block_Unit
            // 
            this.Column_Block_Unit.DataPropertyName = "Unit";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column_Block_Unit.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.Column_Block_Unit, "Column_Block_Unit");
            this.Column_Block_Unit.Name = "Column_Block_Unit";
            this.Column_Block_Unit.ReadOnly = true;
            this.Column_Block_Unit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column_Block_DigitalLogic
            // 
            this.Column_Block_DigitalLogic.DataPropertyName = "DigitalLogicDisplay";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column_Block_DigitalLogic.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.Column_Block_DigitalLogic, "Column_Block_DigitalLogic");
            this.Column_Block_DigitalLogic.Name = "Column_Block_DigitalLogic";
            this.Column_Block_DigitalLogic.ReadOnly = true;
            this.Column_Block_DigitalLogic.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column_Block_Threshold
            // 
            this.Column_Block_Threshold.DataPropertyName = "Threshold";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Column_Block_Threshold.DefaultCellStyle = dataGridViewCellStyle6;
            resources.ApplyResources(this.Column_Block_Threshold, "Column_Block_Threshold");
            this.Column_Block_Threshold.Name = "Column_Block_Threshold";
            this.Column_Block_Threshold.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column_Block_Location
            // 
            this.Column_Block_Location.DataPropertyName = "LocationDisplay";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column_Block_Location.DefaultCellStyle = dataGridViewCellStyle7;
            resources.ApplyResources(this.Column_Block_Location, "Column_Block_Location");
            this.Column_Block_Location.Name = "Column_Block_Location";
            this.Column_Block_Location.ReadOnly = true;
            this.Column_Block_Location.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // contextMenuStrip_Block
            // 
            this.contextMenuStrip_Block.AccessibleDescription = null;
            this.contextMenuStrip_Block.AccessibleName = null;
            resources.ApplyResources(this.contextMenuStrip_Block, "contextMenuStrip_Block");
            this.contextMenuStrip_Block.BackgroundImage = null;
            this.contextMenuStrip_Block.CreateMenuSelectedItemOnly = false;
            this.contextMenuStrip_Block.Font = null;
            this.contextMenuStrip_Block.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItem_Block_Regist,
            this.toolStripSeparator1,
            this.menuItem_Block_Delete});
            this.contextMenuStrip_Block.Name = "contextMenuStrip_Block";
            this.contextMenuStrip_Block.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Block_Opening);
            // 
            // menuItem_Block_Regist
            // 
            this.menuItem_Block_Regist.AccessibleDescription = null;
            this.menuItem_Block_Regist.AccessibleName = null;
            resources.ApplyResources(this.menuItem_Block_Regist, "menuItem_Block_Regist");
            this.menuItem_Block_Regist.BackgroundImage = null;
            this.menuItem_Block_Regist.Name = "menuItem_Block_Regist";
            this.menuItem_Block_Regist.ShortcutKeyDisplayString = null;
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.AccessibleDescription = null;
            this.toolStripSeparator1.AccessibleName = null;
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // menuItem_Block_Delete
            // 
            this.menuItem_Block_Delete.AccessibleDescription = null;
            this.menuItem_Block_Delete.AccessibleName = null;
            resources.ApplyResources(this.menuItem_Block_Delete, "menuItem_Block_Delete");
            this.menuItem_Block_Delete.BackgroundImage = null;
            this.menuItem_Block_Delete.Name = "menuItem_Block_Delete";
            this.menuItem_Block_Delete.ShortcutKeyDisplayString = null;
            this.menuItem_Block_Delete.Click += new System.EventHandler(this.menuItem_Block_Delete_Click);
            // 
            // button_Refernce
            // 
            this.button_Refernce.AccessibleDescription = null;
            this.button_Refernce.AccessibleName = null;
            resources.ApplyResources(this.button_Refernce, "button_Refernce");
            this.button_Refernce.BackgroundImage = null;
            this.button_Refernce.Font = null;
            this.button_Refernce.Name = "button_Refernce";
            this.button_Refernce.UseVisualStyleBackColor = true;
            this.button_Refernce.Click += new System.EventHandler(this.button_Refernce_Click);
            // 
            // button_Layout
            // 
            this.button_Layout.AccessibleDescription = null;
            this.button_Layout.AccessibleName = null;
            resources.ApplyResources(this.button_Layout, "button_Layout");
            this.button_Layout.BackgroundImage = null;
            this.button_Layout.Font = null;
            this.button_Layout.Name = "button_Layout";
            this.button_Layout.UseVisualStyleBackColor = true;
            this.button_Layout.Click += new System.EventHandler(this.button_Layout_Click);
            // 
            // textBox_BitmapPath
            // 
            this.textBox_BitmapPath.AccessibleDescription = null;
            this.textBox_BitmapPath.AccessibleName = null;
            resources.ApplyResources(this.textBox_BitmapPath, "textBox_BitmapPath");
            this.textBox_BitmapPath.BackgroundImage = null;
            this.textBox_BitmapPath.Font = null;
            this.textBox_BitmapPath.Name = "textBox_BitmapPath";
            this.textBox_BitmapPath.TextChanged += new System.EventHandler(this.textBox_BitmapPath_TextChanged);
            // 
            // label_MaxBlockMonitor
            // 
            this.label_MaxBlockMonitor.AccessibleDescription = null;
            this.label_MaxBlockMonitor.AccessibleName = null;
            resources.ApplyResources(this.label_MaxBlockMonitor, "label_MaxBlockMonitor");
            this.label_MaxBlockMonitor.Font = null;
            this.label_MaxBlockMonitor.Name = "label_MaxBlockMonitor";
            // 
            // label_BitmapPath
            // 
            this.label_BitmapPath.AccessibleDescription = null;
            this.label_BitmapPath.AccessibleName = null;
            resources.ApplyResources(this.label_BitmapPath, "label_BitmapPath");
            this.label_BitmapPath.Font = null;
            this.label_BitmapPath.Name = "label_BitmapPath";
            // 
            // groupBox_Condition
            // 
            this.groupBox_Condition.AccessibleDescription = null;
            this.groupBox_Condition.AccessibleName = null;
            resources.ApplyResources(this.groupBox_Condition, "groupBox_Condition");
            this.groupBox_Condition.BackgroundImage = null;
            this.groupBox_Condition.Controls.Add(this.dataGridView_ConditionMonitor);
            this.groupBox_Condition.Controls.Add(this.label_MaxConditionMonitor);
            this.groupBox_Condition.Font = null;
            this.groupBox_Condition.Name = "groupBox_Condition";
            this.groupBox_Condition.TabStop = false;
            // 
            // dataGridView_ConditionMonitor
            // 
            this.dataGridView_ConditionMonitor.AccessibleDescription = null;
            this.dataGridView_ConditionMonitor.AccessibleName = null;
            resources.ApplyResources(this.dataGridView_ConditionMonitor, "dataGridView_ConditionMonitor");
            this.dataGridView_ConditionMonitor.BackgroundImage = null;
            this.dataGridView_ConditionMonitor.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_ConditionMonitor.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_Condition_No,
            this.Column_Condition_Group,
            this.Column_Condition_Name,
            this.Column_Condition_FuncNo,
            this.Column_Condition_Bit});
            this.dataGridView_ConditionMonitor.ContextMenuStrip = this.contextMenuStrip_Condition;
            this.dataGridView_ConditionMonitor.Font = null;
            this.dataGridView_ConditionMonitor.Name = "dataGridView_ConditionMonitor";
            this.dataGridView_ConditionMonitor.RowTemplate.Height = 21;
            this.dataGridView_ConditionMonitor.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // Column_Condition_No
            // 
            this.Column_Condition_No.DataPropertyName = "No";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Column_Condition_No.DefaultCellStyle = dataGridViewCellStyle8;
            this.Column_Condition_No.Frozen = true;
            resources.ApplyResources(this.Column_Condition_No, "Column_Condition_No");
            this.Column_Condition_No.Name = "Column_Condition_No";
            this.Column_Condition_No.ReadOnly = true;
            this.Column_Condition_No.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column_Condition_No.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column_Condition_Group
            // 
            this.Column_Condition_Group.DataPropertyName = "GroupName";
            resources.ApplyResources(this.Column_Condition_Group, "Column_Condition_Group");
            this.Column_Condition_Group.Name = "Column_Condition_Group";
            this.Column_Condition_Group.ReadOnly = true;
            this.Column_Condition_Group.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // Column_Condition_Name
            // 
            this.Column_Condition_Name.DataPropertyName = "ItemName";
            resources.ApplyResources(this.Column_Condition_Name, "Column_Condition_Name");
            this.Column_Condition_Name.Name = "Column_Condition_Name";
            this.Column_Condition_Name.ReadOnly = true;
            this.Column_Condition_Name.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column_Condition_Name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // Column_Condition_FuncNo
            // 
            this.Column_Condition_FuncNo.DataPropertyName = "FuncNo";
            resources.ApplyResources(this.Column_Condition_FuncNo, "Column_Condition_FuncNo");
            this.Column_Condition_FuncNo.Name = "Column_Condition_FuncNo";
            this.Column_Condition_FuncNo.ReadOnly = true;
            this.Column_Condition_FuncNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // Column_Condition_Bit
            // 
            this.Column_Condition_Bit.DataPropertyName = "BitDisplay";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Column_Condition_Bit.DefaultCellStyle = dataGridViewCellStyle9;
            resources.ApplyResources(this.Column_Condition_Bit, "Column_Condition_Bit");
            this.Column_Condition_Bit.Name = "Column_Condition_Bit";
            this.Column_Condition_Bit.ReadOnly = true;
            this.Column_Condition_Bit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // contextMenuStrip_Condition
            // 
            this.contextMenuStrip_Condition.AccessibleDescription = null;
            this.contextMenuStrip_Condition.AccessibleName = null;
            resources.ApplyResources(this.contextMenuStrip_Condition, "contextMenuStrip_Condition");
            this.contextMenuStrip_Condition.BackgroundImage = null;
            this.contextMenuStrip_Condition.CreateMenuSelectedItemOnly = false;
            this.contextMenuStrip_Condition.Font = null;
            this.contextMenuStrip_Condition.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItem_Condition_Regist,
            this.toolStripSeparator2,
            this.menuItem_Condition_Delete});
            this.contextMenuStrip_Condition.Name = "contextMenuStrip_Condition";
            this.contextMenuStrip_Condition.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Condition_Opening);
            // 
            // menuItem_Condition_Regist
            // 
            this.menuItem_Condition_Regist.AccessibleDescription = null;
            this.menuItem_Condition_Regist.AccessibleName = null;
            resources.ApplyResources(this.menuItem_Condition_Regist, "menuItem_Condition_Regist");
            this.menuItem_Condition_Regist.BackgroundImage = null;
            this.menuItem_Condition_Regist.Name = "menuItem_Condition_Regist";
            this.menuItem_Condition_Regist.ShortcutKeyDisplayString = null;
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.AccessibleDescription = null;
            this.toolStripSeparator2.AccessibleName = null;
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // menuItem_Condition_Delete
            // 
            this.menuItem_Condition_Delete.AccessibleDescription = null;
            this.menuItem_Condition_Delete.AccessibleName = null;
            resources.ApplyResources(this.menuItem_Condition_Delete, "menuItem_Condition_Delete");
            this.menuItem_Condition_Delete.BackgroundImage = null;
            this.menuItem_Condition_Delete.Name = "menuItem_Condition_Delete";
            this.menuItem_Condition_Delete.ShortcutKeyDisplayString = null;
            this.menuItem_Condition_Delete.Click += new System.EventHandler(this.menuItem_Condition_Delete_Click);
            // 
            // label_MaxConditionMonitor
            // 
            this.label_MaxConditionMonitor.AccessibleDescription = null;
            this.label_MaxConditionMonitor.AccessibleName = null;
            resources.ApplyResources(this.label_MaxConditionMonitor, "label_MaxConditionMonitor");
            this.label_MaxConditionMonitor.Font = null;
            this.label_MaxConditionMonitor.Name = "label_MaxConditionMonitor";
            // 
            // openFileDialog_Bitmap
            // 
            resources.ApplyResources(this.openFileDialog_Bitmap, "openFileDialog_Bitmap");
            // 
            // groupBox_Copy
            // 
            this.groupBox_Copy.AccessibleDescription = null;
            this.groupBox_Copy.AccessibleName = null;
            resources.ApplyResources(this.groupBox_Copy, "groupBox_Copy");
            this.groupBox_Copy.BackgroundImage = null;
            this.groupBox_Copy.Controls.Add(this.button_Paste);
            this.groupBox_Copy.Controls.Add(this.button_Copy);
            this.groupBox_Copy.Font = null;
            this.groupBox_Copy.Name = "groupBox_Copy";
            this.groupBox_Copy.TabStop = false;
            // 
            // button_Paste
            // 
            this.button_Paste.AccessibleDescription = null;
            this.button_Paste.AccessibleName = null;
            resources.ApplyResources(this.button_Paste, "button_Paste");
            this.button_Paste.BackgroundImage = null;
            this.button_Paste.Font = null;
            this.button_Paste.Name = "button_Paste";
            this.button_Paste.UseVisualStyleBackColor = true;
            this.button_Paste.Click += new System.EventHandler(this.button_Paste_Click);
            // 
            // button_Copy
            // 
            this.button_Copy.AccessibleDescription = null;
            this.button_Copy.AccessibleName = null;
            resources.ApplyResources(this.button_Copy, "button_Copy");
            this.button_Copy.BackgroundImage = null;
            this.button_Copy.Font = null;
            this.button_Copy.Name = "button_Copy";
            this.button_Copy.UseVisualStyleBackColor = true;
            this.button_Copy.Click += new System.EventHandler(this.button_Copy_Click);
            // 
            // BlockDiagramSettingTabPage
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImage = null;
            this.Controls.Add(this.groupBox_Block);
            this.Controls.Add(this.groupBox_Copy);
            this.Controls.Add(this.groupBox_Condition);
            this.Font = null;
            this.Name = "BlockDiagramSettingTabPage";
            this.groupBox_Block.ResumeLayout(false);
            this.groupBox_Block.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_BlockMonitor)).EndInit();
            this.contextMenuStrip_Block.ResumeLayout(false);
            this.groupBox_Condition.ResumeLayout(false);
            this.groupBox_Condition.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_ConditionMonitor)).EndInit();
            this.contextMenuStrip_Condition.ResumeLayout(false);
            this.groupBox_Copy.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_Block;
        private System.Windows.Forms.TextBox textBox_BitmapPath;
        private System.Windows.Forms.Label label_MaxBlockMonitor;
        private System.Windows.Forms.Label label_BitmapPath;
        private System.Windows.Forms.Button button_Refernce;
        private System.Windows.Forms.GroupBox groupBox_Condition;
        private System.Windows.Forms.Label label_MaxConditionMonitor;
        private System.Windows.Forms.Button button_Layout;
        private System.Windows.Forms.OpenFileDialog openFileDialog_Bitmap;
        private BlockSetBlockDataGridView dataGridView_BlockMonitor;
        private BlockSetConditionDataGridView dataGridView_ConditionMonitor;
        private BlockSetBlockMenuStrip contextMenuStrip_Block;
        private System.Windows.Forms.ToolStripMenuItem menuItem_Block_Regist;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem menuItem_Block_Delete;
        private BlockSetConditionMenuStrip contextMenuStrip_Condition;
        private System.Windows.Forms.ToolStripMenuItem menuItem_Condition_Regist;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem menuItem_Condition_Delete;
        private System.Windows.Forms.CheckBox checkBox_AllSelect;
        private System.Windows.Forms.GroupBox groupBox_Copy;
        private System.Windows.Forms.Button button_Paste;
        private System.Windows.Forms.Button button_Copy;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Condition_No;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Condition_Group;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Condition_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Condition_FuncNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Condition_Bit;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Block_No;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Block_Group;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Block_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Block_FuncNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Block_Bit;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Block_Mode;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Block_Unit;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Block_DigitalLogic;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Block_Threshold;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Block_Location;
    }
}
