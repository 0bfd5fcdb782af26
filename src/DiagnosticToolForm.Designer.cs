namespace DiagnosticToolWin
{
    partial class DiagnosticToolForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiagnosticToolForm));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lnkWeb = new System.Windows.Forms.LinkLabel();
            this.lnkRdc = new System.Windows.Forms.LinkLabel();
            this.lnkDomain = new System.Windows.Forms.LinkLabel();
            this.RDCImage = new System.Windows.Forms.PictureBox();
            this.WebImage = new System.Windows.Forms.PictureBox();
            this.DomainImage = new System.Windows.Forms.PictureBox();
            this.lblLatency = new System.Windows.Forms.Label();
            this.latencyImage = new System.Windows.Forms.PictureBox();
            this.lnkLatency = new System.Windows.Forms.LinkLabel();
            this.label6 = new System.Windows.Forms.Label();
            this.Close = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RDCImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WebImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DomainImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.latencyImage)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 82.64463F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17.35537F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 88F));
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.label5, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lnkWeb, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.lnkRdc, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.lnkDomain, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.RDCImage, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.WebImage, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.DomainImage, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblLatency, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.latencyImage, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.lnkLatency, 2, 3);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(32, 47);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(351, 167);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Location = new System.Drawing.Point(4, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(208, 40);
            this.label2.TabIndex = 2;
            this.label2.Text = "Internet access";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Location = new System.Drawing.Point(4, 83);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(208, 40);
            this.label3.TabIndex = 3;
            this.label3.Text = "Remote Desktop Access";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label5.Location = new System.Drawing.Point(4, 1);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(208, 40);
            this.label5.TabIndex = 5;
            this.label5.Text = "Remote Desktop Client Version";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lnkWeb
            // 
            this.lnkWeb.AutoSize = true;
            this.lnkWeb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lnkWeb.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lnkWeb.Location = new System.Drawing.Point(264, 42);
            this.lnkWeb.Name = "lnkWeb";
            this.lnkWeb.Size = new System.Drawing.Size(83, 40);
            this.lnkWeb.TabIndex = 7;
            this.lnkWeb.TabStop = true;
            this.lnkWeb.Text = "In progress";
            this.lnkWeb.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lnkWeb.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkWeb_LinkClicked);
            // 
            // lnkRdc
            // 
            this.lnkRdc.AutoSize = true;
            this.lnkRdc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lnkRdc.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lnkRdc.Location = new System.Drawing.Point(264, 1);
            this.lnkRdc.Name = "lnkRdc";
            this.lnkRdc.Size = new System.Drawing.Size(83, 40);
            this.lnkRdc.TabIndex = 10;
            this.lnkRdc.TabStop = true;
            this.lnkRdc.Text = "In progress";
            this.lnkRdc.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lnkRdc.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkRdc_LinkClicked);
            // 
            // lnkDomain
            // 
            this.lnkDomain.AutoSize = true;
            this.lnkDomain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lnkDomain.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lnkDomain.Location = new System.Drawing.Point(264, 83);
            this.lnkDomain.Name = "lnkDomain";
            this.lnkDomain.Size = new System.Drawing.Size(83, 40);
            this.lnkDomain.TabIndex = 8;
            this.lnkDomain.TabStop = true;
            this.lnkDomain.Text = "In progress";
            this.lnkDomain.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lnkDomain.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkDomain_LinkClicked);
            // 
            // RDCImage
            // 
            this.RDCImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RDCImage.Location = new System.Drawing.Point(219, 4);
            this.RDCImage.Name = "RDCImage";
            this.RDCImage.Size = new System.Drawing.Size(38, 34);
            this.RDCImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.RDCImage.TabIndex = 12;
            this.RDCImage.TabStop = false;
            // 
            // WebImage
            // 
            this.WebImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.WebImage.Location = new System.Drawing.Point(219, 45);
            this.WebImage.Name = "WebImage";
            this.WebImage.Size = new System.Drawing.Size(38, 34);
            this.WebImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.WebImage.TabIndex = 13;
            this.WebImage.TabStop = false;
            // 
            // DomainImage
            // 
            this.DomainImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DomainImage.Location = new System.Drawing.Point(219, 86);
            this.DomainImage.Name = "DomainImage";
            this.DomainImage.Size = new System.Drawing.Size(38, 34);
            this.DomainImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.DomainImage.TabIndex = 14;
            this.DomainImage.TabStop = false;
            // 
            // lblLatency
            // 
            this.lblLatency.AutoSize = true;
            this.lblLatency.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLatency.Location = new System.Drawing.Point(4, 124);
            this.lblLatency.Name = "lblLatency";
            this.lblLatency.Size = new System.Drawing.Size(208, 42);
            this.lblLatency.TabIndex = 15;
            this.lblLatency.Text = "Remote Desktop Latency";
            this.lblLatency.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // latencyImage
            // 
            this.latencyImage.Location = new System.Drawing.Point(219, 127);
            this.latencyImage.Name = "latencyImage";
            this.latencyImage.Size = new System.Drawing.Size(38, 36);
            this.latencyImage.TabIndex = 16;
            this.latencyImage.TabStop = false;
            // 
            // lnkLatency
            // 
            this.lnkLatency.AutoSize = true;
            this.lnkLatency.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lnkLatency.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lnkLatency.Location = new System.Drawing.Point(264, 124);
            this.lnkLatency.Name = "lnkLatency";
            this.lnkLatency.Size = new System.Drawing.Size(83, 42);
            this.lnkLatency.TabIndex = 17;
            this.lnkLatency.TabStop = true;
            this.lnkLatency.Text = "In progress";
            this.lnkLatency.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lnkLatency.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkLatency_LinkClicked);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(29, 20);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(304, 13);
            this.label6.TabIndex = 1;
            this.label6.Text = "Following are the list of system tests with pass and failed status.";
            // 
            // Close
            // 
            this.Close.Location = new System.Drawing.Point(308, 238);
            this.Close.Name = "Close";
            this.Close.Size = new System.Drawing.Size(75, 23);
            this.Close.TabIndex = 2;
            this.Close.Text = "Close";
            this.Close.UseVisualStyleBackColor = true;
            this.Close.Click += new System.EventHandler(this.Close_Click);
            // 
            // DiagnosticToolForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(422, 282);
            this.Controls.Add(this.Close);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DiagnosticToolForm";
            this.Text = "Diagnostic Tool";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RDCImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WebImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DomainImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.latencyImage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.LinkLabel lnkWeb;
        private System.Windows.Forms.LinkLabel lnkDomain;
        private System.Windows.Forms.LinkLabel lnkRdc;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button Close;
        private System.Windows.Forms.PictureBox RDCImage;
        private System.Windows.Forms.PictureBox WebImage;
        private System.Windows.Forms.PictureBox DomainImage;
        private System.Windows.Forms.Label lblLatency;
        private System.Windows.Forms.PictureBox latencyImage;
        private System.Windows.Forms.LinkLabel lnkLatency;
    }
}
