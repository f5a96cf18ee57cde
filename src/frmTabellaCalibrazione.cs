using System;
using System.Windows.Forms;

namespace VallaZo
{
    /// <summary>
    /// Editor window for the CalibPoint table, which maps pixels to millimetres. Closing by the user
    /// only hides the form, so the same instance and its event subscriptions last as long as the
    /// application.
    /// </summary>
    public class frmTabellaCalibrazione : Form
    {
        System.Windows.Forms.DataGrid m_DataGrid;
        DiDataSet m_DiDataSet;
        frmMain m_frmMain;

        System.Data.DataView m_dv_clp;
        private System.ComponentModel.IContainer components;
        private Button btnHelp;

        public frmTabellaCalibrazione(DiDataSet a_DiDataSet, frmMain a_frmMain)
        {
            m_DiDataSet = a_DiDataSet;
            m_frmMain = a_frmMain;
            InitializeComponent();
            LabelControlliForm();
            Inizializza();
        }
        private void Inizializza()
        {
            this.FormClosing += new FormClosingEventHandler(this.frmTabellaCalibrazione_Closing);
            m_DataGrid = new DataGrid();
            this.ClientSize = new System.Drawing.Size(270, 650);
            m_DataGrid.Location = new System.Drawing.Point(0, 0);
            m_DataGrid.Size = new System.Drawing.Size(270, 620);
            m_DataGrid.CaptionText = Globs.g_LocRM.GetString("str_074");
            this.Controls.Add(m_DataGrid);
            AddCustomDataTableStyle();
            m_DataGrid.SetDataBinding(m_DiDataSet, "CalibPoint");
            // N.B. L'ordine di creazione dei DataView di Windows è importante perchè sono collezionati in ordine di creazione in uno stack LIFO e
            // quando lo stack viene visitato per validare i dati, il DataView che genera l'errore di validazione sollecità il box corrispondente ad ottenere il focus.
            // Se gli errori di validazione sono segnalati da diversi DataView ( e quindi da diverse tabelle e diversi controlli e box), le segnalazioni chiudono
            // la visita allo stack. Serve quindi l'ordine di creazione di cui sopra
            m_dv_clp = m_DiDataSet.Tables["CalibPoint"].DefaultView;

			m_dv_clp.ListChanged += new System.ComponentModel.ListChangedEventHandler(DatiTabellaCambiati);
			m_DiDataSet.Tables["CalibPoint"].ColumnChanged += new System.Data.DataColumnChangeEventHandler(DatiColonnaCambiati);
        }
        private void LabelControlliForm()
        {
            this.Text = Globs.g_LocRM.GetString("str_073");
            btnHelp.Text = Globs.g_LocRM.GetString("str_072");
        }
        private void btnHelp_Click(object sender, EventArgs e)
        {
            Globs.g_FrmHelp.Show();
            Globs.g_FrmHelp.BringToFront();
            Globs.g_FrmHelp.AggiornaHelp("Tabella Calibrazione");
        }
        public bool AreTabellaCalibrazioneValida()
        {
            string s1;
            string s2;
            double v1;
            double v2;
            // A row is "empty" when either value is 0; once an empty row has been seen, every
            // later row must also be empty, so the filled rows form a prefix of the table.
            bool entratoIn0 = false; // Variabile di stato che serve per andare all'indietro di un giro (i controlli di questa funzione si basano sulla chiusura o meno della tabella. Se la tabella non è chiusa però lo stesso devo far ricontrollare l'ultima riga
            // Exactly 32 rows are read through the DefaultView, so a row added or deleted in the
            // grid is refused. A sort or filter on the view changes which rows are checked.
            if (m_dv_clp.Count != Globs.g_NCALIB_POINTS)
            {
                MessageBox.Show(Globs.g_LocRM.GetString("str_073") + ": " + Globs.g_LocRM.GetString("str_144"), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            for (int i = 0; i < Globs.g_NCALIB_POINTS; i++)
            {
                s1 = m_dv_clp[i]["pix"].ToString();
                s2 = m_dv_clp[i]["mm"].ToString();
                // TryParse uses the current culture and fails on an empty string or DBNull, which
                // ToString turns into "". Every cell must therefore hold a number.
                if (!Double.TryParse(s1, out v1) || !Double.TryParse(s2, out v2))
                {
                    MessageBox.Show(Globs.g_LocRM.GetString("str_075") + " " + (i + 1).ToString() + ":  " + Globs.g_LocRM.GetString("str_054"), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                // A row with only one of pix and mm set to zero is half-filled. It is reported
                // with its 1-based row number, for example "5" for index 4.
                if (v1 == 0 && v2 != 0 || v1 != 0 && v2 == 0)
                {
                    MessageBox.Show(Globs.g_LocRM.GetString("str_075") + " " + (i + 1).ToString() + ":  " + Globs.g_LocRM.GetString("str_076"), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                if (v1 == 0 || v2 == 0)
                    entratoIn0 = true;
                // A filled row after an empty one means a gap, so the table does not end cleanly.
                // Only the first problem is reported before returning false.
                if ((v1 != 0 && v2 != 0) && (entratoIn0))
                {
                    MessageBox.Show(Globs.g_LocRM.GetString("str_073") + ": " + Globs.g_LocRM.GetString("str_077"), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Any list change in the view, such as an edit, add, delete or reset, marks the main
        /// form's parameters as changed.
        /// </summary>
        private void DatiTabellaCambiati(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            if (m_frmMain == null)
                return;
            m_frmMain.SettaStatoParametriCambiati();
        }

        /// <summary>
        /// Cell edits raise ColumnChanged on the table even before the row is committed to the
        /// view, so both events are handled. A null main form allows the window to be used without
        /// dirty tracking.
        /// </summary>
        private void DatiColonnaCambiati(object sender, System.Data.DataColumnChangeEventArgs e)
        {
            if (m_frmMain == null)
                return;
            m_frmMain.SettaStatoParametriCambiati();
        }
        private void AddCustomDataTableStyle()
        {
            DataGridTableStyle ts1 = new DataGridTableStyle();
            ts1.MappingName = "CalibPoint";
            ts1.AlternatingBackColor = System.Drawing.Color.LightGreen;

            DataGridColumnStyle col0 = new DataGridTextBoxColumn();
            col0.MappingName = "pix";
            col0.HeaderText = "pix";
            col0.Width = 100;
            ts1.GridColumnStyles.Add(col0);
            DataGridColumnStyle col1 = new DataGridTextBoxColumn();
            col1.MappingName = "mm";
            col1.HeaderText = "mm";
            col1.Width = 100;
            ts1.GridColumnStyles.Add(col1);
            m_DataGrid.TableStyles.Add(ts1);
        }
        /// <summary>
        /// Rebinding refreshes the grid after the dataset contents have been replaced.
        /// </summary>
        public void BindaDatiGriglia()
        {
            m_DataGrid.SetDataBinding(m_DiDataSet, "CalibPoint");
        }
        /// <summary>
        /// Cancelling the user's close keeps the form and its bindings alive for reuse. Dispose is
        /// then reached when the owner disposes the form or the application exits.
        /// </summary>
        private void frmTabellaCalibrazione_Closing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = e.CloseReason == CloseReason.UserClosing;
            this.Hide();
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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

        /// <summary>
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTabellaCalibrazione));
            this.btnHelp = new Button();
            this.SuspendLayout();
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btnHelp.Location = new System.Drawing.Point(3, 538);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(51, 26);
            this.btnHelp.TabIndex = 0;
            this.btnHelp.Text = "Aiuto";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // frmTabellaCalibrazione
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(334, 567);
            this.Controls.Add(this.btnHelp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(390, 200);
            this.Name = "frmTabellaCalibrazione";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Tabella di calibrazione";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
