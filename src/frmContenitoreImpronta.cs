/*
 * Shows one bitmap, stretched to fill a fixed-border window, with its caption as the window title.
 * The constructor builds the picture box, sizes the window from the primary monitor and fits the
 * picture box to the client area. SettaCaptionImmagine can then swap caption and image repeatedly
 * on the same instance.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace VallaZo
{
    public class frmContenitoreImpronta : System.Windows.Forms.Form
    {
        //-Controlli principali
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.PictureBox picImpronta;
        String m_caption;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmContenitoreImpronta));
            this.picImpronta = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picImpronta)).BeginInit();
            this.SuspendLayout();
            // 
            // picImpronta
            // 
            this.picImpronta.Location = new System.Drawing.Point(0, 0);
            this.picImpronta.Name = "picImpronta";
            this.picImpronta.Size = new System.Drawing.Size(1015, 988);
            this.picImpronta.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picImpronta.TabIndex = 0;
            this.picImpronta.TabStop = false;
            // 
            // frmContenitoreImpronta
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(390, 364);
            this.Controls.Add(this.picImpronta);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmContenitoreImpronta";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            ((System.ComponentModel.ISupportInitialize)(this.picImpronta)).EndInit();
            this.ResumeLayout(false);

        }

        public frmContenitoreImpronta()
        {
            InitializeComponent();
            // Inizializza must follow InitializeComponent, since it resizes picImpronta, which
            // exists only after that call.
            Inizializza();
        }

        void Inizializza()
        {
            int min;

            Size mySize = System.Windows.Forms.SystemInformation.PrimaryMonitorSize;
            // The smaller screen side sets both dimensions, so the window is nearly square: on
            // 1920x1080, min is 1080, giving 980 wide by 1016 high.
            min = Math.Min(mySize.Width, mySize.Height);
            this.Width = min - 100;
            this.Height = min - 64;
            picImpronta.Width = this.ClientSize.Width;
            picImpronta.Height = this.ClientSize.Height;

            FormClosing += new FormClosingEventHandler(frmContenitoreImpronta_Closing);
        }

        public bool SettaCaptionImmagine(String a_caption, Bitmap a_Bitmap)
        {
            m_caption = a_caption;
            this.Text = a_caption;
            this.picImpronta.Image = a_Bitmap;

            // The result is always true.
            return true;
        }

        void frmContenitoreImpronta_Closing(Object sender, FormClosingEventArgs e)
        {
            // A close by the user hides the form instead, so that it can be reused with a new
            // image through SettaCaptionImmagine; an application exit or shutdown closes it.
            e.Cancel = e.CloseReason == CloseReason.UserClosing;
            this.Hide();
        }
    }
}
