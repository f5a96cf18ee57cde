/*
 * Shows one help text in a resizable window chosen by chapter name. The texts are built once per
 * instance from localized resource strings while the form is constructed. AggiornaHelp picks the
 * title and text for a chapter key, and the label is resized to the client area on every resize. A
 * user close hides the form instead of destroying it, so the same instance can be shown again.
 */
using System.Windows.Forms;
using System;
using System.Drawing;
using System.ComponentModel;

namespace VallaZo {
    public class frmHelp : Form {

        #region strutture
        // Give assistance

        public frmHelp()
        {
            // InitializeComponent must run first because Inizializza calls AdattaLabel, which uses
            // lblTesto, and lblTesto is created there.
            InitializeComponent();
            Inizializza();
        }
        private IContainer components = null;

        private void Inizializza()
        {
            this.FormClosing += new FormClosingEventHandler(frmHelp_Closing);
            AdattaLabel();
        }
        #endregion strutture

        #region variabili
        /// <summary>
        /// Field initializers run before the constructor body, so g_LocRM must already be usable.
        /// The texts are fixed at construction and do not follow later resource changes.
        /// </summary>
        private string m_Hlp_TabellaCalibrazione = Globs.g_LocRM.GetString("str_082") + " " + Globs.g_LocRM.GetString("str_083") + "\n\n\n\n\n\n\n";
	    private string m_Hlp_TabelleConversione = Globs.g_LocRM.GetString("str_084") + "\n   " + Globs.g_LocRM.GetString("str_085") + "\n   " + Globs.g_LocRM.GetString("str_086") + "\n\n" +
                                                Globs.g_LocRM.GetString("str_087") + "\n" + Globs.g_LocRM.GetString("str_088") + "\n" + Globs.g_LocRM.GetString("str_089") + Globs.g_LocRM.GetString("str_090") + "\n" + 
                                                Globs.g_LocRM.GetString("str_091") + "\n" + Globs.g_LocRM.GetString("str_092") + "\n\n" + Globs.g_LocRM.GetString("str_093") + "\n";
	    private string m_Hlp_ParametriGenerali = Globs.g_LocRM.GetString("str_065") + "\n\n" + Globs.g_LocRM.GetString("str_066") + "\n" + Globs.g_LocRM.GetString("str_067") + "\n" +
                                                Globs.g_LocRM.GetString("str_068") + "\n" + Globs.g_LocRM.GetString("str_069") + "\n" + Globs.g_LocRM.GetString("str_070") + "\n" + Globs.g_LocRM.GetString("str_071") + "\n" + 
                                                Globs.g_LocRM.GetString("str_126") + "\n\n";
        private string m_Hlp_AltriSettaggi = Globs.g_LocRM.GetString("str_138") + "\n\n";

        private System.Windows.Forms.Label lblTesto;
        #endregion variabili

        #region metodi
        public void AggiornaHelp(string a_Capitolo)
	    {
	        this.Text = a_Capitolo;
	        // The keys are matched exactly, case included. Each known chapter replaces the window
	        // title with a localized one. Any other value blanks both the title and the text.
	        switch(a_Capitolo)
	        {
		        case "Tabella Calibrazione":
			        {
			            this.Text = Globs.g_LocRM.GetString("str_074");
			            this.lblTesto.Text = m_Hlp_TabellaCalibrazione;
			            break;
			        }
		        case "Tabelle Conversione":  
			        {
			            this.Text = Globs.g_LocRM.GetString("str_080");
			            this.lblTesto.Text = m_Hlp_TabelleConversione;
			            break;
			        }
		        case "Parametri generali":      
			        {
			            this.Text = Globs.g_LocRM.GetString("str_035");
			            this.lblTesto.Text = m_Hlp_ParametriGenerali;
			            break;
			        }
		        case "Altri settaggi":      
			        {
			            this.Text = Globs.g_LocRM.GetString("str_135");
			            this.lblTesto.Text = m_Hlp_AltriSettaggi;
			            break;
			        }
		        default:						
			        {
			            this.Text = "";
			            this.lblTesto.Text = "";
			            break;
			        }
	        }
	    } //  Aggiorna help
        #endregion metodi

        // ---------- Eventi
	    private void frmHelp_Resize(object sender, EventArgs e)
	    {
	        AdattaLabel();
	    } //  fine frmHelp_Resize

	    private void AdattaLabel()
	    {
	        // Called from Inizializza and on every Resize, so the label always covers the whole
	        // client area.
	        this.lblTesto.Width = this.ClientSize.Width;
	        this.lblTesto.Height = this.ClientSize.Height;
	    }  //   funzione AdattaLabel

        #region System generated
        private void frmHelp_Closing(object sender, FormClosingEventArgs e) {
            // Cancelling the user's close and hiding instead keeps the single form instance alive,
            // so Globs.g_FrmHelp can be shown again without being recreated.
            e.Cancel = e.CloseReason == CloseReason.UserClosing;
            // Hide runs for every close reason. Only a user close is cancelled, though; other
            // reasons such as application shutdown still close the form.
            this.Hide();
        }
	    // metodo frmHelp_Closing

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmHelp));
            this.lblTesto = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblTesto
            // 
            this.lblTesto.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblTesto.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTesto.Location = new System.Drawing.Point(0, -1);
            this.lblTesto.Name = "lblTesto";
            this.lblTesto.Size = new System.Drawing.Size(290, 266);
            this.lblTesto.TabIndex = 0;
            // 
            // frmHelp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.Controls.Add(this.lblTesto);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmHelp";
            this.Text = "frmHelp";
            this.Resize += new System.EventHandler(this.frmHelp_Resize);
            this.ResumeLayout(false);
        }
        #endregion System generated

    } //    Fine Form frmHelp

}//  fine Namespace VallaZo
