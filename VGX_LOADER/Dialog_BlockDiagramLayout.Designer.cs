using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace VGX_LOADER
{
    public partial class Dialog_BlockDiagramLayout : Form
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.Windows.Forms.Panel panel;
        private BlockDiagramPictureBox pictureBox;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Cancel;
        private BlockSetBlockMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem menuItem_Assign;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem menuItem_Remove;
        private System.Windows.Forms.ToolStripMenuItem menuItem_Nothing;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel label_MonitorFunction;
        private ToolStripStatusLabel label_MonitorCount;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dialog_BlockDiagramLayout));
            this.panel = new System.Windows.Forms.Panel();
            this.pictureBox = new VGX_LOADER.BlockDiagramPictureBox();
            this.contextMenuStrip = new VGX_LOADER.BlockSetBlockMenuStrip(this.components);
            this.menuItem_Assign = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem_Nothing = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItem_Remove = new System.Windows.Forms.ToolStripMenuItem();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.label_MonitorFunction = new System.Windows.Forms.ToolStripStatusLabel();
            this.label_MonitorCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            resources.ApplyResources(this.panel, "panel");
            this.panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel.Controls.Add(this.pictureBox);
            this.panel.Name = "panel";
            // 
            // pictureBox
            // 
            this.pictureBox.BackColor = System.Drawing.Color.White;
            this.pictureBox.ContextMenuStrip = this.contextMenuStrip;
            resources.ApplyResources(this.pictureBox, "pictureBox");
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.TabStop = false;
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.CreateMenuSelectedItemOnly = false;
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItem_Assign,
            this.toolStripSeparator1,
            this.menuItem_Remove});
            this.contextMenuStrip.Name = "contextMenuStrip";
            resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
            this.contextMenuStrip.Opened += new System.EventHandler(this.contextMenuStrip_Opened);
            // 
            // menuItem_Assign
            // 
            this.menuItem_Assign.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItem_Nothing});
            this.menuItem_Assign.Name = "menuItem_Assign";
            resources.ApplyResources(this.menuItem_Assign, "menuItem_Assign");
            // 
            // menuItem_Nothing
            // 
            resources.ApplyResources(this.menuItem_Nothing, "menuItem_Nothing");
            this.menuItem_Nothing.Name = "menuItem_Nothing";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // menuItem_Remove
            // 
            this.menuItem_Remove.Name = "menuItem_Remove";
            resources.ApplyResources(this.menuItem_Remove, "menuItem_Remove");
            this.menuItem_Remove.Click += new System.EventHandler(this.menuItem_Remove_Click);
            // 
            // button_OK
            // 
            resources.ApplyResources(this.button_OK, "button_OK");
            this.button_OK.Name = "button_OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // button_Cancel
            // 
            resources.ApplyResources(this.button_Cancel, "button_Cancel");
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            // 
            // statusStrip
            // 
            resources.ApplyResources(this.statusStrip, "statusStrip");
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.label_MonitorFunction,
            this.label_MonitorCount});
            this.statusStrip.Name = "statusStrip";
            // 
            // label_MonitorFunction
            // 
            this.label_MonitorFunction.Name = "label_MonitorFunction";
            resources.ApplyResources(this.label_MonitorFunction, "label_MonitorFunction");
            // 
            // label_MonitorCount
            // 
            this.label_MonitorCount.Name = "label_MonitorCount";
            resources.ApplyResources(this.label_MonitorCount, "label_MonitorCount");
            // 
            // Dialog_BlockDiagramLayout
            // 
            this.AcceptButton = this.button_OK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_Cancel;
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.panel);
            this.Controls.Add(this.button_OK);
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.Name = "Dialog_BlockDiagramLayout";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Dialog_BlockDiagramLayout_KeyDown);
            this.panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.contextMenuStrip.ResumeLayout(false);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
