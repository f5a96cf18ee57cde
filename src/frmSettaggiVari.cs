/*
 * Keeps the backup folder setting in three places: Globs.g_BackupFolder, a settings file beside
 * the executable, and the read-only txt_CartellaBackup. Construction first builds the controls,
 * then loads or creates the setting, then applies the localized texts and hooks FormClosing. A new
 * folder is picked through a FolderBrowserDialog, which updates the text box, the global and the
 * file together. A close by the user only hides the form.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Drawing;

namespace VallaZo
{
    public class frmSettaggiVari : Form
    {
        private System.ComponentModel.IContainer components;
        private Button btn_CambiaCartellaBackup;

        /// <summary>
        /// Disabled by InitializeComponent, so the path can change only through
        /// btn_CambiaCartellaBackup.
        /// </summary>
        TextBox txt_CartellaBackup;
        Label lbl_CartellaBackup;
        private Button btnHelp;

        public frmSettaggiVari()
        {

            InitializeComponent();
            // Needs the controls from InitializeComponent, since it writes txt_CartellaBackup. It
            // also sets Globs.g_BackupFolder and may create a directory, so merely constructing
            // the form has those effects.
            CreaFileSettaggioCartellaBackupConDefault();
            Inizializza();
        }
        private void Inizializza()
        {
            // Runs last, so the localized strings from Globs.g_LocRM replace the texts set in
            // InitializeComponent.
            this.FormClosing += new FormClosingEventHandler(this.frmSettaggiVari_Closing);
            this.Text = Globs.g_LocRM.GetString("str_135");
            lbl_CartellaBackup.Text = Globs.g_LocRM.GetString("str_136");
            btn_CambiaCartellaBackup.Text = Globs.g_LocRM.GetString("str_137");
            btnHelp.Text = Globs.g_LocRM.GetString("str_072");
        }
        private void btn_CambiaCartellaBackup_Click(object sender, EventArgs e)
        {
            CambiaCartellaBackup();
        }
        private void btnHelp_Click(object sender, EventArgs e)
        {
            Globs.g_FrmHelp.Show();
            Globs.g_FrmHelp.BringToFront();
            Globs.g_FrmHelp.AggiornaHelp("Altri settaggi");
        }
        private void CambiaCartellaBackup()
        {
            string cartella;
            // Same file path as in CreaFileSettaggioCartellaBackupConDefault, so the folder picked
            // here is the one that method reads at the next construction.
            String cfgfname = Path.GetDirectoryName(Application.ExecutablePath) + "\\" + Globs.g_OtherSettingsConfigFileName;
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            dlg.Description = Globs.g_LocRM.GetString("str_133");
            DialogResult result = dlg.ShowDialog();

            // On Cancel the text box, the global and the file all keep their old values, and the
            // dialog is still disposed below.
            if (result == DialogResult.OK)
            {
                cartella = dlg.SelectedPath;
                txt_CartellaBackup.Text = cartella;
                // cancello vecchio file di config 
                if (File.Exists(cfgfname))
                    File.Delete(cfgfname);

                // Aggiorno il config e il DataSet
                Globs.g_BackupFolder = cartella;
                // The global is set here as well as in the file, so the new folder applies at once
                // without constructing the form again.
                Globs.ScriviRiga(cfgfname, cartella);
            }
            dlg.Dispose();
        }
        private void CreaFileSettaggioCartellaBackupConDefault()
        {
            String curDir = Path.GetDirectoryName(Application.ExecutablePath);
            // Crea il file di configurazione delle cartelle backup e dfx se non esiste
            String cfgfname = curDir + "\\" + Globs.g_OtherSettingsConfigFileName;
            // The fallback is a Falcon folder under the user's Documents folder
            // (SpecialFolder.Personal). It is used when the file is missing or names a folder that
            // no longer exists.
            String defBACKUPPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Falcon";
            String sFolder=string.Empty;

            // Crea il file di configurazione delle cartelle backup e dfx se non esiste
            if (!File.Exists(cfgfname))
            {
                Globs.g_BackupFolder = defBACKUPPath;
                Globs.ScriviRiga(cfgfname, defBACKUPPath);
            }
            else
            {
                // Il file esiste. Leggo la 1° riga, se non c'è metto default
                
                sFolder = Globs.LeggiRiga(cfgfname);
                // A stored path that no longer exists falls back to the default, but the file is
                // not rewritten, so it keeps the stale path. Whichever folder is chosen is then
                // created if missing, so the global names an existing directory unless
                // CreateDirectory throws.
                if (Directory.Exists(sFolder))  // Imposto il path val se letto
                    Globs.g_BackupFolder = sFolder;
                else
                    Globs.g_BackupFolder = defBACKUPPath;
            }

            // Crea la cartella se non esiste
            if (!Directory.Exists(Globs.g_BackupFolder))
                Directory.CreateDirectory(Globs.g_BackupFolder);

            // Setto il textBox per la cartella delle impronte
            txt_CartellaBackup.Text = Globs.g_BackupFolder;
        }
        /// <summary>
        /// A close by the user only hides the form, so the folder settings persist while the
        /// application runs.
        /// </summary>
        private void frmSettaggiVari_Closing(object sender, FormClosingEventArgs e)
        {
            // Only a user close is cancelled. Other reasons, such as application exit, let the
            // form close, and Hide runs either way.
            e.Cancel = e.CloseReason == CloseReason.UserClosing;
            this.Hide();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #region Codice generato da Progettazione Windows Form
        private void InitializeComponent()
        {
            this.btn_CambiaCartellaBackup = new System.Windows.Forms.Button();
            this.txt_CartellaBackup = new System.Windows.Forms.TextBox();
            this.lbl_CartellaBackup = new System.Windows.Forms.Label();
            this.btnHelp = new Button();
            this.SuspendLayout();
            this.btn_CambiaCartellaBackup.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btn_CambiaCartellaBackup.Location = new System.Drawing.Point(677, 11);
            this.btn_CambiaCartellaBackup.Name = "btn_CambiaCartellaBackup";
            this.btn_CambiaCartellaBackup.Size = new System.Drawing.Size(68, 21);
            this.btn_CambiaCartellaBackup.TabIndex = 24;
            this.btn_CambiaCartellaBackup.Text = "Cambia";
            this.btn_CambiaCartellaBackup.UseVisualStyleBackColor = true;
            this.btn_CambiaCartellaBackup.Click += new System.EventHandler(this.btn_CambiaCartellaBackup_Click);
            // 
            // txt_CartellaBackup
            // 
            this.txt_CartellaBackup.Enabled = false;
            this.txt_CartellaBackup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.txt_CartellaBackup.Location = new System.Drawing.Point(12, 38);
            this.txt_CartellaBackup.Name = "txt_CartellaBackup";
            this.txt_CartellaBackup.Size = new System.Drawing.Size(733, 20);
            this.txt_CartellaBackup.TabIndex = 23;
            // 
            // lbl_CartellaBackup
            // 
            this.lbl_CartellaBackup.AutoSize = true;
            this.lbl_CartellaBackup.Location = new System.Drawing.Point(12, 19);
            this.lbl_CartellaBackup.Name = "lbl_CartellaBackup";
            this.lbl_CartellaBackup.Size = new System.Drawing.Size(124, 13);
            this.lbl_CartellaBackup.TabIndex = 22;
            this.lbl_CartellaBackup.Text = "Cartella backup impronte";
            this.lbl_CartellaBackup.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnHelp.Location = new System.Drawing.Point(15, 115);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(51, 26);
            this.btnHelp.TabIndex = 25;
            this.btnHelp.Text = "Aiuto";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // frmSettaggiVari
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(757, 153);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btn_CambiaCartellaBackup);
            this.Controls.Add(this.txt_CartellaBackup);
            this.Controls.Add(this.lbl_CartellaBackup);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Location = new System.Drawing.Point(50, 200);
            this.MaximizeBox = false;
            this.Name = "frmSettaggiVari";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Altri settaggi";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
