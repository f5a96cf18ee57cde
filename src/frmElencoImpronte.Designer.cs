namespace VallaZo
{
    partial class frmElencoImpronte
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmElencoImpronte));
            this.lstElencoImpronte = new System.Windows.Forms.ListBox();
            this.btnZoom = new System.Windows.Forms.Button();
            this.lblMessaggi = new System.Windows.Forms.Label();
            this.lblDati2 = new System.Windows.Forms.Label();
            this.lblDati1 = new System.Windows.Forms.Label();
            this.lblDati3 = new System.Windows.Forms.Label();
            this.lblDati4 = new System.Windows.Forms.Label();
            this.lblDati5 = new System.Windows.Forms.Label();
            this.lblDati6 = new System.Windows.Forms.Label();
            this.lblDati7 = new System.Windows.Forms.Label();
            this.picThumb = new System.Windows.Forms.PictureBox();
            this.btnStampa = new System.Windows.Forms.Button();
            this.m_PrintDialog = new System.Windows.Forms.PrintDialog();
            this.btnSaveToDisk = new System.Windows.Forms.Button();
            this.pbar_SaveToDisk = new System.Windows.Forms.ProgressBar();
            ((System.ComponentModel.ISupportInitialize)(this.picThumb)).BeginInit();
            this.SuspendLayout();
            // 
            // lstElencoImpronte
            // 
            this.lstElencoImpronte.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstElencoImpronte.FormattingEnabled = true;
            this.lstElencoImpronte.ItemHeight = 14;
            this.lstElencoImpronte.Location = new System.Drawing.Point(0, 0);
            this.lstElencoImpronte.Name = "lstElencoImpronte";
            this.lstElencoImpronte.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lstElencoImpronte.Size = new System.Drawing.Size(791, 452);
            this.lstElencoImpronte.TabIndex = 0;
            this.lstElencoImpronte.SelectedIndexChanged += new System.EventHandler(this.lstElencoImpronte_SelectedIndexChanged);
            // 
            // btnZoom
            // 
            this.btnZoom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnZoom.Enabled = false;
            this.btnZoom.Location = new System.Drawing.Point(10, 589);
            this.btnZoom.Name = "btnZoom";
            this.btnZoom.Size = new System.Drawing.Size(96, 23);
            this.btnZoom.TabIndex = 1;
            this.btnZoom.Text = "Zoom";
            this.btnZoom.UseVisualStyleBackColor = true;
            this.btnZoom.Click += new System.EventHandler(this.btnZoom_Click);
            // 
            // lblMessaggi
            // 
            this.lblMessaggi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMessaggi.Location = new System.Drawing.Point(549, 469);
            this.lblMessaggi.Name = "lblMessaggi";
            this.lblMessaggi.Size = new System.Drawing.Size(242, 16);
            this.lblMessaggi.TabIndex = 2;
            this.lblMessaggi.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDati2
            // 
            this.lblDati2.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDati2.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblDati2.Location = new System.Drawing.Point(112, 500);
            this.lblDati2.Name = "lblDati2";
            this.lblDati2.Size = new System.Drawing.Size(670, 15);
            this.lblDati2.TabIndex = 3;
            // 
            // lblDati1
            // 
            this.lblDati1.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDati1.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblDati1.Location = new System.Drawing.Point(112, 485);
            this.lblDati1.Name = "lblDati1";
            this.lblDati1.Size = new System.Drawing.Size(670, 15);
            this.lblDati1.TabIndex = 4;
            // 
            // lblDati3
            // 
            this.lblDati3.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDati3.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblDati3.Location = new System.Drawing.Point(112, 515);
            this.lblDati3.Name = "lblDati3";
            this.lblDati3.Size = new System.Drawing.Size(670, 15);
            this.lblDati3.TabIndex = 5;
            // 
            // lblDati4
            // 
            this.lblDati4.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDati4.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblDati4.Location = new System.Drawing.Point(112, 530);
            this.lblDati4.Name = "lblDati4";
            this.lblDati4.Size = new System.Drawing.Size(672, 15);
            this.lblDati4.TabIndex = 6;
            // 
            // lblDati5
            // 
            this.lblDati5.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDati5.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblDati5.Location = new System.Drawing.Point(112, 545);
            this.lblDati5.Name = "lblDati5";
            this.lblDati5.Size = new System.Drawing.Size(672, 15);
            this.lblDati5.TabIndex = 7;
            // 
            // lblDati6
            // 
            this.lblDati6.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.lblDati6.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDati6.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblDati6.Location = new System.Drawing.Point(112, 560);
            this.lblDati6.Name = "lblDati6";
            this.lblDati6.Size = new System.Drawing.Size(690, 15);
            this.lblDati6.TabIndex = 8;
            // 
            // lblDati7
            // 
            this.lblDati7.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.lblDati7.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDati7.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblDati7.Location = new System.Drawing.Point(112, 590);
            this.lblDati7.Name = "lblDati7";
            this.lblDati7.Size = new System.Drawing.Size(439, 24);
            this.lblDati7.TabIndex = 9;
            this.lblDati7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picThumb
            // 
            this.picThumb.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picThumb.Location = new System.Drawing.Point(10, 485);
            this.picThumb.Name = "picThumb";
            this.picThumb.Size = new System.Drawing.Size(96, 96);
            this.picThumb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picThumb.TabIndex = 10;
            this.picThumb.TabStop = false;
            // 
            // btnStampa
            // 
            this.btnStampa.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStampa.Enabled = false;
            this.btnStampa.Location = new System.Drawing.Point(686, 590);
            this.btnStampa.Name = "btnStampa";
            this.btnStampa.Size = new System.Drawing.Size(96, 23);
            this.btnStampa.TabIndex = 11;
            this.btnStampa.Text = "Stampa";
            this.btnStampa.UseVisualStyleBackColor = true;
            this.btnStampa.Click += new System.EventHandler(this.btnStampa_Click);
            // 
            // m_PrintDialog
            // 
            this.m_PrintDialog.UseEXDialog = true;
            // 
            // btnSaveToDisk
            // 
            this.btnSaveToDisk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveToDisk.Location = new System.Drawing.Point(575, 590);
            this.btnSaveToDisk.Name = "btnSaveToDisk";
            this.btnSaveToDisk.Size = new System.Drawing.Size(96, 23);
            this.btnSaveToDisk.TabIndex = 12;
            this.btnSaveToDisk.Text = "Salva su disco";
            this.btnSaveToDisk.UseVisualStyleBackColor = true;
            this.btnSaveToDisk.Click += new System.EventHandler(this.btnSaveToDisk_Click);
            // 
            // pbar_SaveToDisk
            // 
            this.pbar_SaveToDisk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pbar_SaveToDisk.Location = new System.Drawing.Point(575, 590);
            this.pbar_SaveToDisk.Name = "pbar_SaveToDisk";
            this.pbar_SaveToDisk.Size = new System.Drawing.Size(207, 20);
            this.pbar_SaveToDisk.TabIndex = 13;
            this.pbar_SaveToDisk.Visible = false;
            // 
            // frmElencoImpronte
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(794, 615);
            this.Controls.Add(this.pbar_SaveToDisk);
            this.Controls.Add(this.btnSaveToDisk);
            this.Controls.Add(this.btnStampa);
            this.Controls.Add(this.picThumb);
            this.Controls.Add(this.lblDati7);
            this.Controls.Add(this.lblDati6);
            this.Controls.Add(this.lblDati5);
            this.Controls.Add(this.lblDati4);
            this.Controls.Add(this.lblDati3);
            this.Controls.Add(this.lblDati1);
            this.Controls.Add(this.lblDati2);
            this.Controls.Add(this.lblMessaggi);
            this.Controls.Add(this.btnZoom);
            this.Controls.Add(this.lstElencoImpronte);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(10, 10);
            this.MaximizeBox = false;
            this.Name = "frmElencoImpronte";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Elenco impronte    (usare il tasto Ctrl per la selezione multipla)";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmElencoImpronte_Closing);
            this.Resize += new System.EventHandler(this.frmElencoImpronte_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.picThumb)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ListBox lstElencoImpronte;
        private System.Windows.Forms.Button btnZoom;
        private System.Windows.Forms.Label lblMessaggi;
        private System.Windows.Forms.Label lblDati2;
        private System.Windows.Forms.Label lblDati1;
        private System.Windows.Forms.Label lblDati3;
        private System.Windows.Forms.Label lblDati4;
        private System.Windows.Forms.Label lblDati5;
        private System.Windows.Forms.Label lblDati6;
        private System.Windows.Forms.Label lblDati7;
        private System.Windows.Forms.PictureBox picThumb;
        private System.Windows.Forms.Button btnStampa;
        private System.Windows.Forms.PrintDialog m_PrintDialog;
        private System.Windows.Forms.Button btnSaveToDisk;
        private System.Windows.Forms.ProgressBar pbar_SaveToDisk;
    }
}
