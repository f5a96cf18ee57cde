/*
 * Edits ConvertTab and ConvertPoint of the shared DiDataSet in one DataGrid and checks them before
 * use. Each row or column change in either table calls frmMain.SettaStatoParametriCambiati, so the
 * main form learns of edits made here. Validation reads both tables through their DefaultViews and
 * treats ConvertPoint as consecutive blocks of g_NCONVERT_POINTS rows, block k belonging to
 * ConvertTab row k. A close by the user only hides the form, so the instance and its subscriptions
 * persist.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace VallaZo
{
    public class frmTabelleConversione : Form
    {
        /// <summary>
        /// Built in Inizializza rather than InitializeComponent. The ClientSize set there runs
        /// later and overrides the designer's.
        /// </summary>
        System.Windows.Forms.DataGrid m_DataGrid;
        DiDataSet m_DiDataSet;
        /// <summary>
        /// May be null; both change handlers then do nothing.
        /// </summary>
        frmMain m_frmMain;

        /// <summary>
        /// DefaultView returns the table's own shared view, so a sort or filter set on it anywhere
        /// changes which rows the validation reads at each index.
        /// </summary>
        System.Data.DataView m_dv_cvp;
        System.Data.DataView m_dv_cvt;
        private System.ComponentModel.IContainer components;
        private Button btnHelp;

        public frmTabelleConversione(DiDataSet a_DiDataSet, frmMain a_frmMain)
        {
            m_DiDataSet = a_DiDataSet;
            m_frmMain = a_frmMain;
            InitializeComponent();
            LabelControlliForm();
            // Order matters: InitializeComponent creates btnHelp, which LabelControlliForm then
            // labels, and Inizializza adds the grid last.
            Inizializza();
        }
        private void Inizializza()
        {
            this.FormClosing += new FormClosingEventHandler(this.frmTabelleConversione_Closing);
            // InitializeComponent does not create this container, so it is created here for
            // Dispose to release.
            this.components = new System.ComponentModel.Container();
            m_DataGrid = new DataGrid();
            this.ClientSize = new System.Drawing.Size(400, 700);
            m_DataGrid.Location = new System.Drawing.Point(0, 0);
            m_DataGrid.Size = new System.Drawing.Size(400, 670);
            m_DataGrid.CaptionText = Globs.g_LocRM.GetString("str_079");
            this.Controls.Add(m_DataGrid);
            // Each style is matched by MappingName, so the grid applies the first to ConvertTab
            // and the second to ConvertPoint whichever table it shows.
            AddCustomDataTableStyle();
            m_DataGrid.SetDataBinding(m_DiDataSet, "ConvertTab");


            // N.B. L'ordine di creazione dei DataView di Windows è importante perchè sono collezionati in ordine di creazione in uno stack LIFO e
            // quando lo stack viene visitato per validare i dati, il DataView che genera l'errore di validazione sollecità il box corrispondente ad ottenere il focus.
            // Se gli errori di validazione sono segnalati da diversi DataView ( e quindi da diverse tabelle e diversi controlli e box), le segnalazioni chiudono
            // la visita allo stack. Serve quindi l'ordine di creazione di cui sopra
            m_dv_cvp = m_DiDataSet.Tables["ConvertPoint"].DefaultView;
			m_dv_cvt = m_DiDataSet.Tables["ConvertTab"].DefaultView;
			
			// One handler serves both views. Together with the ColumnChanged subscriptions, a
			// single edit can call SettaStatoParametriCambiati more than once.
			m_dv_cvp.ListChanged += new System.ComponentModel.ListChangedEventHandler(DatiTabelleCambiati);
		    m_dv_cvt.ListChanged += new System.ComponentModel.ListChangedEventHandler(DatiTabelleCambiati);
		    m_DiDataSet.Tables["ConvertPoint"].ColumnChanged += new System.Data.DataColumnChangeEventHandler(DatiColonnaCambiati);
		    m_DiDataSet.Tables["ConvertTab"].ColumnChanged += new System.Data.DataColumnChangeEventHandler(DatiColonnaCambiati);
        }
        private void LabelControlliForm()
        {
            this.Text = Globs.g_LocRM.GetString("str_078");
            btnHelp.Text = Globs.g_LocRM.GetString("str_072");
        }

		/// <summary>
		/// Applies the same closed-prefix rule as the calibration table to each of the 10 blocks of
		/// 64 points. ConvertTab must therefore supply 10 rows and ConvertPoint 640 in view order.
		/// </summary>
		public bool AreTabelleConversioneValide()
		{
            string s1;
            string s2;
            double v1;
            double v2;
            bool entratoIn0 = false;    // Variabile di stato che serve per andare all'indietro di un giro (i controlli di questa funzione si basano sulla chiusura o meno della tabella. 
                                        // Se la tabella non è chiusa però lo stesso devo far ricontrollare l'ultima riga
            if (m_dv_cvt.Count != Globs.g_NCONVERT_TABLES || m_dv_cvp.Count != Globs.g_NCONVERT_TABLES * Globs.g_NCONVERT_POINTS)
            {
                // A count mismatch, such as a row added or deleted in the grid, is refused before
                // any indexing, so the indexes below stay in range.
                MessageBox.Show(Globs.g_LocRM.GetString("str_079") + ": " + Globs.g_LocRM.GetString("str_144"), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
			for(int k=0; k<Globs.g_NCONVERT_TABLES; k++)
			{
                // Reset for each table, so a zero row in one block does not make the next block
                // fail.
                entratoIn0=false;
                // Only tipo must be set; nome and unita are not checked. The table number in the
                // message is the zero-based k, while the point number below is i + 1.
                if (m_dv_cvt[k]["tipo"] == DBNull.Value)
                {
                    MessageBox.Show(Globs.g_LocRM.GetString("str_080") + " " + k.ToString() + ", " + Globs.g_LocRM.GetString("str_108") + ":  " + Globs.g_LocRM.GetString("str_054"), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                for (int i = 0; i < Globs.g_NCONVERT_POINTS; i++)
                {
                    // Row index k * g_NCONVERT_POINTS + i: with 64 points per table, table 2 point
                    // 5 reads view row 133.
                    s1 = m_dv_cvp[k * Globs.g_NCONVERT_POINTS + i]["mm_hb"].ToString();
                    s2 = m_dv_cvp[k * Globs.g_NCONVERT_POINTS + i]["outVal"].ToString();
                    // TryParse uses the current culture, and an empty cell or DBNull gives "" and
                    // fails, so every cell must hold a number.
                    if (!Double.TryParse(s1, out v1) || !Double.TryParse(s2, out v2))
                    {
                        MessageBox.Show(Globs.g_LocRM.GetString("str_080") + " " + k.ToString() + ", " + Globs.g_LocRM.GetString("str_081") + " " + (i + 1).ToString() + ":  " + Globs.g_LocRM.GetString("str_054"), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                    // A pair must be both zero or both non-zero.
                    if (v1 == 0 && v2 != 0 || v1 != 0 && v2 == 0)
                    {
                        MessageBox.Show(Globs.g_LocRM.GetString("str_080") + " " + k.ToString() + ", " + Globs.g_LocRM.GetString("str_081") + " " + (i + 1).ToString() + ":  " + Globs.g_LocRM.GetString("str_076"), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                    if (v1 == 0 || v2 == 0)
                        entratoIn0 = true;
                    // Zero rows may only trail the block. For example (1,2), (3,4), (0,0), (0,0)
                    // passes, but (1,2), (0,0), (3,4) fails at the third row.
                    if ((v1 != 0 && v2 != 0) && (entratoIn0))
                    {
                        MessageBox.Show(Globs.g_LocRM.GetString("str_080") + " " + k.ToString() + ": " + Globs.g_LocRM.GetString("str_077"), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                }
			}
            return true;
		}

		private void DatiTabelleCambiati(object sender, System.ComponentModel.ListChangedEventArgs e)
		{
			if (m_frmMain == null)
				return;
			m_frmMain.SettaStatoParametriCambiati();
		}

		private void DatiColonnaCambiati(object sender, System.Data.DataColumnChangeEventArgs e)
		{
			if (m_frmMain == null)
				return;
			m_frmMain.SettaStatoParametriCambiati();
		}
	    private void AddCustomDataTableStyle()
		{
			DataGridTableStyle ts;
			DataGridColumnStyle col;
			ts = new DataGridTableStyle();
			ts.MappingName = "ConvertTab";
			ts.AlternatingBackColor = Color.LightGray;

			col = new DataGridTextBoxColumn();
			col.MappingName = "cId";
			col.HeaderText = "ID";
			col.Width = 30;
			ts.GridColumnStyles.Add(col);
			col = new DataGridTextBoxColumn();
			col.MappingName = "tipo";
			col.HeaderText = Globs.g_LocRM.GetString("str_108");
			col.Width = 100;
			ts.GridColumnStyles.Add(col);
			col = new DataGridTextBoxColumn();
			col.MappingName = "nome";
			col.HeaderText = Globs.g_LocRM.GetString("str_109");
			col.Width = 100;
			ts.GridColumnStyles.Add(col);
			col = new DataGridTextBoxColumn();
			col.MappingName = "unita";
			col.HeaderText = Globs.g_LocRM.GetString("str_110");
			col.Width = 70;
			ts.GridColumnStyles.Add(col);
			m_DataGrid.TableStyles.Add(ts);

			ts = new DataGridTableStyle();
			ts.MappingName = "ConvertPoint";
			ts.AlternatingBackColor = Color.LightBlue;

			col = new DataGridTextBoxColumn();
			col.MappingName = "cID";
			col.HeaderText = "ID";
			col.Width = 30;
			ts.GridColumnStyles.Add(col);
			col = new DataGridTextBoxColumn();
			col.MappingName = "mm_hb";
			col.HeaderText = "mm_hb";
			col.Width = 60;
			ts.GridColumnStyles.Add(col);
			col = new DataGridTextBoxColumn();
			col.MappingName = "outVal";
			col.HeaderText = "outVal";
			col.Width = 60;
			ts.GridColumnStyles.Add(col);

			m_DataGrid.TableStyles.Add(ts);
		}
	public void BindaDatiGriglia()
    {
        // The second call replaces the first, so the grid ends bound to ConvertTab, as after
        // Inizializza.
        m_DataGrid.SetDataBinding(m_DiDataSet, "ConvertPoint");
        m_DataGrid.SetDataBinding(m_DiDataSet, "ConvertTab");
    }
    private void btnHelp_Click(object sender, EventArgs e)
    {
        Globs.g_FrmHelp.Show();
        Globs.g_FrmHelp.BringToFront();
        Globs.g_FrmHelp.AggiornaHelp("Tabelle Conversione");
    }
    private void frmTabelleConversione_Closing(object sender, FormClosingEventArgs e)
    {
        // Only a user close is cancelled. On application exit the form closes and Dispose can run,
        // and Hide runs either way.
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
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTabelleConversione));
        this.btnHelp = new Button();
        this.SuspendLayout();
        // 
        // btnHelp
        // 
        this.btnHelp.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
        this.btnHelp.Location = new System.Drawing.Point(3, 490);
        this.btnHelp.Name = "btnHelp";
        this.btnHelp.Size = new System.Drawing.Size(51, 26);
        this.btnHelp.TabIndex = 0;
        this.btnHelp.Text = "Aiuto";
        this.btnHelp.UseVisualStyleBackColor = true;
        this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
        // 
        // frmTabelleConversione
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(394, 518);
        this.Controls.Add(this.btnHelp);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.Location = new System.Drawing.Point(675, 200);
        this.Name = "frmTabelleConversione";
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
        this.Text = "Tabelle conversione unità di misura";
        this.ResumeLayout(false);

    }

    #endregion
}
}
