namespace VallaZo
{
    partial class frmMain
    {
        /// <summary>
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Pulire le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione Windows Form

        /// <summary>
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.tsBottoni = new System.Windows.Forms.ToolStrip();
            this.tsbSettaOrario = new System.Windows.Forms.ToolStripButton();
            this.tsbScriviParametri = new System.Windows.Forms.ToolStripButton();
            this.tbbVistaImpronte = new System.Windows.Forms.ToolStripButton();
            this.tsbEsci = new System.Windows.Forms.ToolStripButton();
            this.tsMenu = new System.Windows.Forms.MenuStrip();
            this.mniComandi = new System.Windows.Forms.ToolStripMenuItem();
            this.mniSettaOrario = new System.Windows.Forms.ToolStripMenuItem();
            this.mniScriviParametri = new System.Windows.Forms.ToolStripMenuItem();
            this.mniCambiaLingua = new System.Windows.Forms.ToolStripMenuItem();
            this.mniSettaItaliano = new System.Windows.Forms.ToolStripMenuItem();
            this.mniSettaInglese = new System.Windows.Forms.ToolStripMenuItem();
            this.mniSep2 = new System.Windows.Forms.ToolStripSeparator();
            this.mniEsci = new System.Windows.Forms.ToolStripMenuItem();
            this.mniParametri = new System.Windows.Forms.ToolStripMenuItem();
            this.mniParametriGenerali = new System.Windows.Forms.ToolStripMenuItem();
            this.mniTabellaCalibrazione = new System.Windows.Forms.ToolStripMenuItem();
            this.mniTabelleConversione = new System.Windows.Forms.ToolStripMenuItem();
            this.mniSettaggiVari = new System.Windows.Forms.ToolStripMenuItem();
            this.mniSDCard = new System.Windows.Forms.ToolStripMenuItem();
            this.mniVistaImpronte = new System.Windows.Forms.ToolStripMenuItem();
            this.mniCancellaTuttaSDCard = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mniFWSNumberDurometro = new System.Windows.Forms.ToolStripMenuItem();
            this.mniInfoVallaZo = new System.Windows.Forms.ToolStripMenuItem();
            this.stMain = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelVersion = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.tmrMain = new System.Windows.Forms.Timer(this.components);
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.lblMessaggiMain = new System.Windows.Forms.Label();
            this.tsBottoni.SuspendLayout();
            this.tsMenu.SuspendLayout();
            this.stMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // tsBottoni
            // 
            this.tsBottoni.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbSettaOrario,
            this.tsbScriviParametri,
            this.tbbVistaImpronte,
            this.tsbEsci});
            resources.ApplyResources(this.tsBottoni, "tsBottoni");
            this.tsBottoni.Name = "tsBottoni";
            // 
            // tsbSettaOrario
            // 
            this.tsbSettaOrario.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbSettaOrario, "tsbSettaOrario");
            this.tsbSettaOrario.Name = "tsbSettaOrario";
            this.tsbSettaOrario.Tag = "SettaOrario";
            this.tsbSettaOrario.Click += new System.EventHandler(this.tsbSettaOrario_Click);
            // 
            // tsbScriviParametri
            // 
            this.tsbScriviParametri.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbScriviParametri, "tsbScriviParametri");
            this.tsbScriviParametri.Name = "tsbScriviParametri";
            this.tsbScriviParametri.Tag = "ScriviParametri";
            this.tsbScriviParametri.Click += new System.EventHandler(this.tsbScriviParametri_Click);
            // 
            // tbbVistaImpronte
            // 
            this.tbbVistaImpronte.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tbbVistaImpronte, "tbbVistaImpronte");
            this.tbbVistaImpronte.Name = "tbbVistaImpronte";
            this.tbbVistaImpronte.Click += new System.EventHandler(this.tbbVistaImpronte_Click);
            // 
            // tsbEsci
            // 
            this.tsbEsci.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbEsci, "tsbEsci");
            this.tsbEsci.Name = "tsbEsci";
            this.tsbEsci.Tag = "Esci";
            this.tsbEsci.Click += new System.EventHandler(this.tsbEsci_Click);
            // 
            // tsMenu
            // 
            this.tsMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mniComandi,
            this.mniParametri,
            this.mniSDCard,
            this.helpToolStripMenuItem});
            resources.ApplyResources(this.tsMenu, "tsMenu");
            this.tsMenu.Name = "tsMenu";
            // 
            // mniComandi
            // 
            this.mniComandi.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mniSettaOrario,
            this.mniScriviParametri,
            this.mniCambiaLingua,
            this.mniSep2,
            this.mniEsci});
            this.mniComandi.Name = "mniComandi";
            resources.ApplyResources(this.mniComandi, "mniComandi");
            // 
            // mniSettaOrario
            // 
            this.mniSettaOrario.Name = "mniSettaOrario";
            resources.ApplyResources(this.mniSettaOrario, "mniSettaOrario");
            this.mniSettaOrario.Click += new System.EventHandler(this.mniSettaOrario_Click);
            // 
            // mniScriviParametri
            // 
            this.mniScriviParametri.Name = "mniScriviParametri";
            resources.ApplyResources(this.mniScriviParametri, "mniScriviParametri");
            this.mniScriviParametri.Click += new System.EventHandler(this.mniScriviParametri_Click);
            // 
            // mniCambiaLingua
            // 
            this.mniCambiaLingua.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mniSettaItaliano,
            this.mniSettaInglese});
            this.mniCambiaLingua.Name = "mniCambiaLingua";
            resources.ApplyResources(this.mniCambiaLingua, "mniCambiaLingua");
            // 
            // mniSettaItaliano
            // 
            this.mniSettaItaliano.Name = "mniSettaItaliano";
            resources.ApplyResources(this.mniSettaItaliano, "mniSettaItaliano");
            this.mniSettaItaliano.Click += new System.EventHandler(this.mniSettaItaliano_Click);
            // 
            // mniSettaInglese
            // 
            this.mniSettaInglese.Name = "mniSettaInglese";
            resources.ApplyResources(this.mniSettaInglese, "mniSettaInglese");
            this.mniSettaInglese.Click += new System.EventHandler(this.mniSettaInglese_Click);
            // 
            // mniSep2
            // 
            this.mniSep2.Name = "mniSep2";
            resources.ApplyResources(this.mniSep2, "mniSep2");
            // 
            // mniEsci
            // 
            this.mniEsci.Name = "mniEsci";
            resources.ApplyResources(this.mniEsci, "mniEsci");
            this.mniEsci.Click += new System.EventHandler(this.mniEsci_Click);
            // 
            // mniParametri
            // 
            this.mniParametri.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mniParametriGenerali,
            this.mniTabellaCalibrazione,
            this.mniTabelleConversione,
            this.mniSettaggiVari});
            this.mniParametri.Name = "mniParametri";
            resources.ApplyResources(this.mniParametri, "mniParametri");
            // 
            // mniParametriGenerali
            // 
            this.mniParametriGenerali.Name = "mniParametriGenerali";
            resources.ApplyResources(this.mniParametriGenerali, "mniParametriGenerali");
            this.mniParametriGenerali.Click += new System.EventHandler(this.mniParametriGenerali_Click);
            // 
            // mniTabellaCalibrazione
            // 
            this.mniTabellaCalibrazione.Name = "mniTabellaCalibrazione";
            resources.ApplyResources(this.mniTabellaCalibrazione, "mniTabellaCalibrazione");
            this.mniTabellaCalibrazione.Click += new System.EventHandler(this.mniTabellaCalibrazione_Click);
            // 
            // mniTabelleConversione
            // 
            this.mniTabelleConversione.Name = "mniTabelleConversione";
            resources.ApplyResources(this.mniTabelleConversione, "mniTabelleConversione");
            this.mniTabelleConversione.Click += new System.EventHandler(this.mniTabelleConversione_Click);
            // 
            // mniSettaggiVari
            // 
            this.mniSettaggiVari.Name = "mniSettaggiVari";
            resources.ApplyResources(this.mniSettaggiVari, "mniSettaggiVari");
            this.mniSettaggiVari.Click += new System.EventHandler(this.mniSettaggiVari_Click);
            // 
            // mniSDCard
            // 
            this.mniSDCard.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mniVistaImpronte,
            this.mniCancellaTuttaSDCard});
            this.mniSDCard.Name = "mniSDCard";
            resources.ApplyResources(this.mniSDCard, "mniSDCard");
            // 
            // mniVistaImpronte
            // 
            this.mniVistaImpronte.Name = "mniVistaImpronte";
            resources.ApplyResources(this.mniVistaImpronte, "mniVistaImpronte");
            this.mniVistaImpronte.Click += new System.EventHandler(this.mniVistaImpronte_Click);
            // 
            // mniCancellaTuttaSDCard
            // 
            this.mniCancellaTuttaSDCard.Name = "mniCancellaTuttaSDCard";
            resources.ApplyResources(this.mniCancellaTuttaSDCard, "mniCancellaTuttaSDCard");
            this.mniCancellaTuttaSDCard.Click += new System.EventHandler(this.mniCancellaTuttaSDCard_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mniFWSNumberDurometro,
            this.mniInfoVallaZo});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
            // 
            // mniFWSNumberDurometro
            // 
            this.mniFWSNumberDurometro.Name = "mniFWSNumberDurometro";
            resources.ApplyResources(this.mniFWSNumberDurometro, "mniFWSNumberDurometro");
            this.mniFWSNumberDurometro.Click += new System.EventHandler(this.mniFWSNumberDurometro_Click);
            // 
            // mniInfoVallaZo
            // 
            this.mniInfoVallaZo.Name = "mniInfoVallaZo";
            resources.ApplyResources(this.mniInfoVallaZo, "mniInfoVallaZo");
            this.mniInfoVallaZo.Click += new System.EventHandler(this.mniInfoVallaZo_Click);
            // 
            // stMain
            // 
            this.stMain.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.stMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelVersion,
            this.tssLabel});
            resources.ApplyResources(this.stMain, "stMain");
            this.stMain.Name = "stMain";
            // 
            // toolStripStatusLabelVersion
            // 
            resources.ApplyResources(this.toolStripStatusLabelVersion, "toolStripStatusLabelVersion");
            this.toolStripStatusLabelVersion.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripStatusLabelVersion.Name = "toolStripStatusLabelVersion";
            // 
            // tssLabel
            // 
            resources.ApplyResources(this.tssLabel, "tssLabel");
            this.tssLabel.BackColor = System.Drawing.SystemColors.Control;
            this.tssLabel.Name = "tssLabel";
            // 
            // tmrMain
            // 
            this.tmrMain.Enabled = true;
            this.tmrMain.Interval = 500;
            this.tmrMain.Tick += new System.EventHandler(this.tmrMain_Tick);
            // 
            // picLogo
            // 
            resources.ApplyResources(this.picLogo, "picLogo");
            this.picLogo.Name = "picLogo";
            this.picLogo.TabStop = false;
            // 
            // lblMessaggiMain
            // 
            resources.ApplyResources(this.lblMessaggiMain, "lblMessaggiMain");
            this.lblMessaggiMain.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblMessaggiMain.Name = "lblMessaggiMain";
            // 
            // frmMain
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblMessaggiMain);
            this.Controls.Add(this.picLogo);
            this.Controls.Add(this.stMain);
            this.Controls.Add(this.tsBottoni);
            this.Controls.Add(this.tsMenu);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MainMenuStrip = this.tsMenu;
            this.MaximizeBox = false;
            this.Name = "frmMain";
            this.tsBottoni.ResumeLayout(false);
            this.tsBottoni.PerformLayout();
            this.tsMenu.ResumeLayout(false);
            this.tsMenu.PerformLayout();
            this.stMain.ResumeLayout(false);
            this.stMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private const int c_COMPATIBLE_FW_VER_MAJOR = 5;
        private System.Windows.Forms.ToolStrip tsBottoni;
        private System.Windows.Forms.MenuStrip tsMenu;
        private System.Windows.Forms.ToolStripMenuItem mniComandi;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mniFWSNumberDurometro;
        private System.Windows.Forms.ToolStripMenuItem mniInfoVallaZo;
        private DiDataSet m_DiDataSet = new DiDataSet();
        private System.Windows.Forms.StatusStrip stMain;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelVersion;
        private System.Windows.Forms.ToolStripStatusLabel tssLabel;
        
        private System.Windows.Forms.ToolStripMenuItem mniParametri;
        private System.Windows.Forms.ToolStripMenuItem mniTabellaCalibrazione;
        
        private System.Windows.Forms.ToolStripMenuItem mniTabelleConversione;
        private System.Windows.Forms.ToolStripMenuItem mniScriviParametri;
        private System.Windows.Forms.ToolStripMenuItem mniParametriGenerali;
        private System.Windows.Forms.ToolStripButton tsbScriviParametri;
        private System.Windows.Forms.ToolStripButton tsbEsci;
        private System.Windows.Forms.ToolStripSeparator mniSep2;
        private System.Windows.Forms.ToolStripMenuItem mniSettaOrario;
        private System.Windows.Forms.ToolStripButton tsbSettaOrario;
        private bool m_sconnessione = true;
        private System.Windows.Forms.ToolStripMenuItem mniSDCard;
        private System.Windows.Forms.ToolStripMenuItem mniVistaImpronte;
        private System.Windows.Forms.ToolStripButton tbbVistaImpronte;
        private System.Windows.Forms.ToolStripMenuItem mniEsci;
        private System.Windows.Forms.ToolStripMenuItem mniCancellaTuttaSDCard;
        private frmTabellaCalibrazione m_frmTabellaCalibrazione;
        private frmTabelleConversione m_frmTabelleConversione;
        private frmParametriGenerali m_frmParametriGenerali;
        private frmElencoImpronte m_frmElencoImpronte;
        private string m_LanguageSet = System.Windows.Forms.Application.StartupPath + "\\lng.lng";
        private System.Windows.Forms.Timer tmrMain;
        private System.Windows.Forms.PictureBox picLogo;
        private System.Windows.Forms.ToolStripMenuItem mniCambiaLingua;
        private System.Windows.Forms.ToolStripMenuItem mniSettaItaliano;
        private System.Windows.Forms.ToolStripMenuItem mniSettaInglese;
        private System.Windows.Forms.ToolStripMenuItem mniSettaggiVari;
        private frmSettaggiVari m_frmSettaggiVari;
        private System.Windows.Forms.Label lblMessaggiMain;
        bool m_test_FW_done = false;
    }
}
