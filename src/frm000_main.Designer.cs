namespace GaussianFWHMFit
{
    partial class frm000_main
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOpenData = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOpenParameters = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSaveParameters = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.lblRange = new System.Windows.Forms.Label();
            this.txtRange = new System.Windows.Forms.TextBox();
            this.lblBg = new System.Windows.Forms.Label();
            this.txtBg = new System.Windows.Forms.TextBox();
            this.lblDa = new System.Windows.Forms.Label();
            this.txtDa = new System.Windows.Forms.TextBox();
            this.lblGaussianType = new System.Windows.Forms.Label();
            this.txtGaussianType = new System.Windows.Forms.TextBox();
            this.lblStartXIndex = new System.Windows.Forms.Label();
            this.txtStartXIndex = new System.Windows.Forms.TextBox();
            this.lblEndXIndex = new System.Windows.Forms.Label();
            this.txtEndXIndex = new System.Windows.Forms.TextBox();
            this.lblComment = new System.Windows.Forms.Label();
            this.txtComment = new System.Windows.Forms.TextBox();
            this.btnFit = new System.Windows.Forms.Button();
            this.lblResults = new System.Windows.Forms.Label();
            this.txtResults = new System.Windows.Forms.TextBox();
            this.plotSurface2D1 = new InsPlot2D.Windows.PlotSurface2D();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(984, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // mnuFile
            // 
            this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuOpenData,
            this.mnuOpenParameters,
            this.mnuSaveParameters,
            this.mnuExit});
            this.mnuFile.Name = "mnuFile";
            this.mnuFile.Size = new System.Drawing.Size(37, 20);
            this.mnuFile.Text = "&File";
            // 
            // mnuOpenData
            // 
            this.mnuOpenData.Name = "mnuOpenData";
            this.mnuOpenData.Size = new System.Drawing.Size(180, 22);
            this.mnuOpenData.Text = "Open &data...";
            this.mnuOpenData.Click += new System.EventHandler(this.mnuOpenData_Click);
            // 
            // mnuOpenParameters
            // 
            this.mnuOpenParameters.Name = "mnuOpenParameters";
            this.mnuOpenParameters.Size = new System.Drawing.Size(180, 22);
            this.mnuOpenParameters.Text = "Open &parameters...";
            this.mnuOpenParameters.Click += new System.EventHandler(this.mnuOpenParameters_Click);
            // 
            // mnuSaveParameters
            // 
            this.mnuSaveParameters.Name = "mnuSaveParameters";
            this.mnuSaveParameters.Size = new System.Drawing.Size(180, 22);
            this.mnuSaveParameters.Text = "&Save parameters...";
            this.mnuSaveParameters.Click += new System.EventHandler(this.mnuSaveParameters_Click);
            // 
            // mnuExit
            // 
            this.mnuExit.Name = "mnuExit";
            this.mnuExit.Size = new System.Drawing.Size(180, 22);
            this.mnuExit.Text = "E&xit";
            this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
            // 
            // lblRange
            // 
            this.lblRange.AutoSize = true;
            this.lblRange.Location = new System.Drawing.Point(12, 38);
            this.lblRange.Name = "lblRange";
            this.lblRange.Size = new System.Drawing.Size(44, 12);
            this.lblRange.Text = "RANGE";
            // 
            // txtRange
            // 
            this.txtRange.Location = new System.Drawing.Point(120, 35);
            this.txtRange.Name = "txtRange";
            this.txtRange.Size = new System.Drawing.Size(100, 19);
            this.txtRange.TabIndex = 1;
            // 
            // lblBg
            // 
            this.lblBg.AutoSize = true;
            this.lblBg.Location = new System.Drawing.Point(12, 66);
            this.lblBg.Name = "lblBg";
            this.lblBg.Size = new System.Drawing.Size(20, 12);
            this.lblBg.Text = "BG";
            // 
            // txtBg
            // 
            this.txtBg.Location = new System.Drawing.Point(120, 63);
            this.txtBg.Name = "txtBg";
            this.txtBg.Size = new System.Drawing.Size(100, 19);
            this.txtBg.TabIndex = 2;
            // 
            // lblDa
            // 
            this.lblDa.AutoSize = true;
            this.lblDa.Location = new System.Drawing.Point(12, 94);
            this.lblDa.Name = "lblDa";
            this.lblDa.Size = new System.Drawing.Size(20, 12);
            this.lblDa.Text = "DA";
            // 
            // txtDa
            // 
            this.txtDa.Location = new System.Drawing.Point(120, 91);
            this.txtDa.Name = "txtDa";
            this.txtDa.Size = new System.Drawing.Size(100, 19);
            this.txtDa.TabIndex = 3;
            // 
            // lblGaussianType
            // 
            this.lblGaussianType.AutoSize = true;
            this.lblGaussianType.Location = new System.Drawing.Point(12, 122);
            this.lblGaussianType.Name = "lblGaussianType";
            this.lblGaussianType.Size = new System.Drawing.Size(90, 12);
            this.lblGaussianType.Text = "Gaussian type";
            // 
            // txtGaussianType
            // 
            this.txtGaussianType.Location = new System.Drawing.Point(120, 119);
            this.txtGaussianType.Name = "txtGaussianType";
            this.txtGaussianType.Size = new System.Drawing.Size(100, 19);
            this.txtGaussianType.TabIndex = 4;
            // 
            // lblStartXIndex
            // 
            this.lblStartXIndex.AutoSize = true;
            this.lblStartXIndex.Location = new System.Drawing.Point(12, 150);
            this.lblStartXIndex.Name = "lblStartXIndex";
            this.lblStartXIndex.Size = new System.Drawing.Size(90, 12);
            this.lblStartXIndex.Text = "Start x index";
            // 
            // txtStartXIndex
            // 
            this.txtStartXIndex.Location = new System.Drawing.Point(120, 147);
            this.txtStartXIndex.Name = "txtStartXIndex";
            this.txtStartXIndex.Size = new System.Drawing.Size(100, 19);
            this.txtStartXIndex.TabIndex = 5;
            // 
            // lblEndXIndex
            // 
            this.lblEndXIndex.AutoSize = true;
            this.lblEndXIndex.Location = new System.Drawing.Point(12, 178);
            this.lblEndXIndex.Name = "lblEndXIndex";
            this.lblEndXIndex.Size = new System.Drawing.Size(80, 12);
            this.lblEndXIndex.Text = "End x index";
            // 
            // txtEndXIndex
            // 
            this.txtEndXIndex.Location = new System.Drawing.Point(120, 175);
            this.txtEndXIndex.Name = "txtEndXIndex";
            this.txtEndXIndex.Size = new System.Drawing.Size(100, 19);
            this.txtEndXIndex.TabIndex = 6;
            // 
            // lblComment
            // 
            this.lblComment.AutoSize = true;
            this.lblComment.Location = new System.Drawing.Point(12, 206);
            this.lblComment.Name = "lblComment";
            this.lblComment.Size = new System.Drawing.Size(56, 12);
            this.lblComment.Text = "Comment";
            // 
            // txtComment
            // 
            this.txtComment.Location = new System.Drawing.Point(14, 224);
            this.txtComment.Multiline = true;
            this.txtComment.Name = "txtComment";
            this.txtComment.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtComment.Size = new System.Drawing.Size(206, 70);
            this.txtComment.TabIndex = 7;
            // 
            // btnFit
            // 
            this.btnFit.Location = new System.Drawing.Point(120, 303);
            this.btnFit.Name = "btnFit";
            this.btnFit.Size = new System.Drawing.Size(100, 25);
            this.btnFit.TabIndex = 8;
            this.btnFit.Text = "Fit";
            this.btnFit.UseVisualStyleBackColor = true;
            this.btnFit.Click += new System.EventHandler(this.btnFit_Click);
            // 
            // lblResults
            // 
            this.lblResults.AutoSize = true;
            this.lblResults.Location = new System.Drawing.Point(12, 340);
            this.lblResults.Name = "lblResults";
            this.lblResults.Size = new System.Drawing.Size(44, 12);
            this.lblResults.Text = "Results";
            // 
            // txtResults
            // 
            this.txtResults.Location = new System.Drawing.Point(14, 358);
            this.txtResults.Multiline = true;
            this.txtResults.Name = "txtResults";
            this.txtResults.ReadOnly = true;
            this.txtResults.Size = new System.Drawing.Size(206, 150);
            this.txtResults.TabIndex = 9;
            // 
            // plotSurface2D1
            // 
            this.plotSurface2D1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.plotSurface2D1.BackColor = System.Drawing.Color.White;
            this.plotSurface2D1.Location = new System.Drawing.Point(236, 35);
            this.plotSurface2D1.Name = "plotSurface2D1";
            this.plotSurface2D1.Size = new System.Drawing.Size(736, 474);
            this.plotSurface2D1.TabIndex = 10;
            // 
            // frm000_main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 521);
            this.Controls.Add(this.plotSurface2D1);
            this.Controls.Add(this.txtResults);
            this.Controls.Add(this.lblResults);
            this.Controls.Add(this.btnFit);
            this.Controls.Add(this.txtComment);
            this.Controls.Add(this.lblComment);
            this.Controls.Add(this.txtEndXIndex);
            this.Controls.Add(this.lblEndXIndex);
            this.Controls.Add(this.txtStartXIndex);
            this.Controls.Add(this.lblStartXIndex);
            this.Controls.Add(this.txtGaussianType);
            this.Controls.Add(this.lblGaussianType);
            this.Controls.Add(this.txtDa);
            this.Controls.Add(this.lblDa);
            this.Controls.Add(this.txtBg);
            this.Controls.Add(this.lblBg);
            this.Controls.Add(this.txtRange);
            this.Controls.Add(this.lblRange);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frm000_main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "GaussianFWHMFit";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frm000_main_FormClosed);
            this.Load += new System.EventHandler(this.frm000_main_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem mnuFile;
        private System.Windows.Forms.ToolStripMenuItem mnuOpenData;
        private System.Windows.Forms.ToolStripMenuItem mnuOpenParameters;
        private System.Windows.Forms.ToolStripMenuItem mnuSaveParameters;
        private System.Windows.Forms.ToolStripMenuItem mnuExit;
        private System.Windows.Forms.Label lblRange;
        internal System.Windows.Forms.TextBox txtRange;
        private System.Windows.Forms.Label lblBg;
        internal System.Windows.Forms.TextBox txtBg;
        private System.Windows.Forms.Label lblDa;
        internal System.Windows.Forms.TextBox txtDa;
        private System.Windows.Forms.Label lblGaussianType;
        internal System.Windows.Forms.TextBox txtGaussianType;
        private System.Windows.Forms.Label lblStartXIndex;
        internal System.Windows.Forms.TextBox txtStartXIndex;
        private System.Windows.Forms.Label lblEndXIndex;
        internal System.Windows.Forms.TextBox txtEndXIndex;
        private System.Windows.Forms.Label lblComment;
        internal System.Windows.Forms.TextBox txtComment;
        private System.Windows.Forms.Button btnFit;
        private System.Windows.Forms.Label lblResults;
        internal System.Windows.Forms.TextBox txtResults;
        internal InsPlot2D.Windows.PlotSurface2D plotSurface2D1;
    }
}
