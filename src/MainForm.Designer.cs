namespace FoxCleaner
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.txtPath = new System.Windows.Forms.TextBox();
            this.tlsMain = new System.Windows.Forms.ToolStrip();
            this.cmdFindFoxmail = new System.Windows.Forms.ToolStripButton();
            this.cmdScan = new System.Windows.Forms.ToolStripButton();
            this.cmdSelect = new System.Windows.Forms.ToolStripButton();
            this.cmdClean = new System.Windows.Forms.ToolStripButton();
            this.mainList = new System.Windows.Forms.ListView();
            this.colSelect = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colId = new System.Windows.Forms.ColumnHeader();
            this.colSize = new System.Windows.Forms.ColumnHeader();
            this.colDescription = new System.Windows.Forms.ColumnHeader();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tssTFFP = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssSpacer = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssIcon8 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tlsMain.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtPath
            // 
            this.txtPath.BackColor = System.Drawing.SystemColors.ControlLightLight;
            resources.ApplyResources(this.txtPath, "txtPath");
            this.txtPath.Name = "txtPath";
            this.txtPath.ReadOnly = true;
            // 
            // tlsMain
            // 
            this.tlsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmdFindFoxmail,
            this.cmdScan,
            this.cmdSelect,
            this.cmdClean});
            resources.ApplyResources(this.tlsMain, "tlsMain");
            this.tlsMain.Name = "tlsMain";
            // 
            // cmdFindFoxmail
            // 
            this.cmdFindFoxmail.Image = global::FoxCleaner.Properties.Resources.icons8_browse_folder_32;
            resources.ApplyResources(this.cmdFindFoxmail, "cmdFindFoxmail");
            this.cmdFindFoxmail.Name = "cmdFindFoxmail";
            this.cmdFindFoxmail.Click += new System.EventHandler(this.FindFoxmail_Click);
            // 
            // cmdScan
            // 
            this.cmdScan.Image = global::FoxCleaner.Properties.Resources.icons8_radar_32;
            resources.ApplyResources(this.cmdScan, "cmdScan");
            this.cmdScan.Name = "cmdScan";
            this.cmdScan.Click += new System.EventHandler(this.Scan);
            // 
            // cmdSelect
            // 
            this.cmdSelect.Image = global::FoxCleaner.Properties.Resources.icons8_select_all_32;
            resources.ApplyResources(this.cmdSelect, "cmdSelect");
            this.cmdSelect.Name = "cmdSelect";
            this.cmdSelect.Click += new System.EventHandler(this.CmdSelect_Click);
            // 
            // cmdClean
            // 
            this.cmdClean.Image = global::FoxCleaner.Properties.Resources.icons8_broom_32;
            resources.ApplyResources(this.cmdClean, "cmdClean");
            this.cmdClean.Name = "cmdClean";
            this.cmdClean.Click += new System.EventHandler(this.Clean);
            // 
            // mainList
            // 
            this.mainList.CheckBoxes = true;
            this.mainList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colSelect,
            this.colId,
            this.colSize,
            this.colDescription});
            this.mainList.FullRowSelect = true;
            this.mainList.GridLines = true;
            this.mainList.HideSelection = false;
            resources.ApplyResources(this.mainList, "mainList");
            this.mainList.Name = "mainList";
            this.mainList.UseCompatibleStateImageBehavior = false;
            this.mainList.View = System.Windows.Forms.View.Details;
            // 
            // colSelect
            // 
            resources.ApplyResources(this.colSelect, "colSelect");
            // 
            // colId
            // 
            resources.ApplyResources(this.colId, "colId");
            // 
            // colSize
            // 
            resources.ApplyResources(this.colSize, "colSize");
            // 
            // colDescription
            // 
            resources.ApplyResources(this.colDescription, "colDescription");
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tssTFFP,
            this.tssSpacer,
            this.tssIcon8});
            this.statusStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.MouseHover += new System.EventHandler(this.StatusStrip1_MouseHover);
            // 
            // tssTFFP
            // 
            this.tssTFFP.Name = "tssTFFP";
            resources.ApplyResources(this.tssTFFP, "tssTFFP");
            this.tssTFFP.Click += new System.EventHandler(this.TFFP);
            this.tssTFFP.MouseHover += new System.EventHandler(this.ToolStripLabel_MouseHover);
            // 
            // tssSpacer
            // 
            this.tssSpacer.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.tssSpacer, "tssSpacer");
            this.tssSpacer.Name = "tssSpacer";
            // 
            // tssIcon8
            // 
            this.tssIcon8.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.tssIcon8.Name = "tssIcon8";
            resources.ApplyResources(this.tssIcon8, "tssIcon8");
            this.tssIcon8.Click += new System.EventHandler(this.Icons8);
            // 
            // MainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.mainList);
            this.Controls.Add(this.tlsMain);
            this.Controls.Add(this.txtPath);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.tlsMain.ResumeLayout(false);
            this.tlsMain.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txtPath;
        private System.Windows.Forms.ToolStrip tlsMain;
        private System.Windows.Forms.ToolStripButton cmdScan;
        private System.Windows.Forms.ListView mainList;
        private System.Windows.Forms.ToolStripButton cmdFindFoxmail;
        private System.Windows.Forms.ToolStripButton cmdClean;
        private System.Windows.Forms.ColumnHeader colSize;
        private System.Windows.Forms.ColumnHeader colSelect;
        private System.Windows.Forms.ColumnHeader colDescription;
        private System.Windows.Forms.ToolStripButton cmdSelect;
        private System.Windows.Forms.ColumnHeader colId;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel tssTFFP;
        private System.Windows.Forms.ToolStripStatusLabel tssIcon8;
        private System.Windows.Forms.ToolStripStatusLabel tssSpacer;
    }
}
