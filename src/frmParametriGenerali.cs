/*
 * Edits the general parameters in eight text boxes and reports every edit to the main form. The
 * constructor builds the controls, localizes their texts through Globs.g_LocRM, hooks the change
 * handlers and then loads the current values from Globs.g_Parms. Callers read or overwrite each
 * value through the Leggi/Scrivi pairs. AreParametriGeneraliValidi checks the same text boxes and
 * shows a warning for the first bad one. The Leggi methods parse without checking and throw on bad
 * text, so validation should succeed before they are used.
 */
using System;
using System.Windows.Forms;

namespace VallaZo
{
    public class frmParametriGenerali : Form
    {
        /// <summary>
        /// May be null, in which case DatiCambiati does nothing and edits go unreported.
        /// </summary>
        frmMain m_frmMain;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox txt_mmSfera;
        private System.Windows.Forms.TextBox txt_kgCarico;
        private System.Windows.Forms.Label lbl_mmSfera;
        private System.Windows.Forms.Label lbl_kgCarico;
        private System.Windows.Forms.TextBox txt_cmosGain8;
        private System.Windows.Forms.Label lbl_hpMin;
        private System.Windows.Forms.TextBox txt_hpMin;
        private System.Windows.Forms.Label lbl_hpMax;
        private System.Windows.Forms.TextBox txt_hpMax;
        private System.Windows.Forms.Label lbl_qualityThre;
        private System.Windows.Forms.TextBox txt_qualityThre;
        public System.Windows.Forms.Label lbl_cmosGain8;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.GroupBox grp1;
        private System.Windows.Forms.Label lbl_dMin12pixUnits;
        private System.Windows.Forms.TextBox txt_dMin12pixUnits;
        private System.Windows.Forms.Label lbl_dMax12pixUnits;
        private System.Windows.Forms.TextBox txt_dMax12pixUnits;
        private System.Windows.Forms.Button btnSetDefault;

        public frmParametriGenerali(frmMain a_frmMain)
        {
            m_frmMain = a_frmMain;
            
            InitializeComponent();

            LabelControlliForm();
            // Handlers are hooked in Inizializza before the boxes are filled, so loading the
            // stored values already raises TextChanged for each box whose text changes and calls
            // SettaStatoParametriCambiati during construction.
            Inizializza();
        }

        void Inizializza()
        {
            FormClosing += new FormClosingEventHandler(frmParametriGenerali_Closing);

            txt_mmSfera.TextChanged += new EventHandler(DatiCambiati);
            txt_kgCarico.TextChanged += new EventHandler(DatiCambiati);
            txt_cmosGain8.TextChanged += new EventHandler(DatiCambiati);
            txt_hpMin.TextChanged += new EventHandler(DatiCambiati);
            txt_hpMax.TextChanged += new EventHandler(DatiCambiati);
            txt_qualityThre.TextChanged += new EventHandler(DatiCambiati);
            txt_dMin12pixUnits.TextChanged += new EventHandler(DatiCambiati);
            txt_dMax12pixUnits.TextChanged += new EventHandler(DatiCambiati);

            txt_mmSfera.Text = Globs.g_Parms.MmSfera.ToString();
            txt_kgCarico.Text = Globs.g_Parms.KgCarico.ToString();
            txt_cmosGain8.Text = Globs.g_Parms.CmosGain8.ToString();
            txt_hpMin.Text = Globs.g_Parms.HpMin.ToString();
            txt_hpMax.Text = Globs.g_Parms.HpMax.ToString();
            txt_qualityThre.Text = Globs.g_Parms.QualityThre.ToString();
            txt_dMin12pixUnits.Text = Globs.g_Parms.DMin12pixUnits.ToString();
            txt_dMax12pixUnits.Text = Globs.g_Parms.DMax12pixUnits.ToString();
        }

        void LabelControlliForm()
        {
            this.Text = Globs.g_LocRM.GetString("str_065");
            lbl_mmSfera.Text = Globs.g_LocRM.GetString("str_066");
            lbl_kgCarico.Text = Globs.g_LocRM.GetString("str_067");
            lbl_cmosGain8.Text = Globs.g_LocRM.GetString("str_068");
            lbl_hpMin.Text = Globs.g_LocRM.GetString("str_069");
            lbl_hpMax.Text = Globs.g_LocRM.GetString("str_070");
            lbl_qualityThre.Text = Globs.g_LocRM.GetString("str_071");

            lbl_dMin12pixUnits.Text = Globs.g_LocRM.GetString("str_118");
            lbl_dMax12pixUnits.Text = Globs.g_LocRM.GetString("str_119");

            btnHelp.Text = Globs.g_LocRM.GetString("str_072");
            btnSetDefault.Text = Globs.g_LocRM.GetString("str_128");
        }

        // Parametri 
        public float LeggiMmSfera()
        {
            // Double.Parse uses the current culture and throws FormatException on empty or
            // non-numeric text; the double is then narrowed to float.
            return (float)Double.Parse(txt_mmSfera.Text.Trim());
        }

        public void ScriviMmSfera(float a_mmSfera)
        {
            txt_mmSfera.Text = a_mmSfera.ToString();
        }

        public short LeggiKgCarico()
        {
            // The cast truncates toward zero, so "2999.9" gives 2999; validation keeps the
            // magnitude within Int16.MaxValue before this is relied on.
            return (short)Double.Parse(txt_kgCarico.Text.Trim());
        }

        public void ScriviKgCarico(short a_kgCarico)
        {
            txt_kgCarico.Text = a_kgCarico.ToString();
        }

        public short LeggiCmosGain8()
        {
            return (short)Double.Parse(txt_cmosGain8.Text.Trim());
        }

        public void ScriviCmosGain8(short a_cmosGain8)
        {
            txt_cmosGain8.Text = a_cmosGain8.ToString();
        }

        public short LeggiHpMin()
        {
            return (short)Double.Parse(txt_hpMin.Text.Trim());
        }

        public void ScriviHpMin(short a_hpMin)
        {
            txt_hpMin.Text = a_hpMin.ToString();
        }

        public short LeggiHpMax()
        {
            return (short)Double.Parse(txt_hpMax.Text.Trim());
        }

        public void ScriviHpMax(short a_hpMax)
        {
            txt_hpMax.Text = a_hpMax.ToString();
        }

        public float LeggiQualityThre()
        {
            return (float)Double.Parse(txt_qualityThre.Text.Trim());
        }

        public void ScriviQualityThre(float a_qualityThre)
        {
            txt_qualityThre.Text = a_qualityThre.ToString();
        }

        public short LeggiDMin12pixUnits()
        {
            return (short)Double.Parse(txt_dMin12pixUnits.Text.Trim());
        }

        public void ScriviDMin12pixUnits(short a_dMin12pixUnits)
        {
            txt_dMin12pixUnits.Text = a_dMin12pixUnits.ToString();
        }

        public short LeggiDMax12pixUnits()
        {
            return (short)Double.Parse(txt_dMax12pixUnits.Text.Trim());
        }

        public void ScriviDMax12pixUnits(short a_dMax12pixUnits)
        {
            txt_dMax12pixUnits.Text = a_dMax12pixUnits.ToString();
        }

        /// <summary>
        /// Shared by all eight text boxes, so any edit, including one made by a Scrivi method or by
        /// btnSetDefault_Click, marks the parameters as changed.
        /// </summary>
        private void DatiCambiati(Object sender, EventArgs e)
        {
            if (m_frmMain == null) return;
            m_frmMain.SettaStatoParametriCambiati();
        }

        private void btnHelp_Click(Object sender, EventArgs e)
        {
            Globs.g_FrmHelp.Show();
            Globs.g_FrmHelp.BringToFront(); // Problemi di visualizzazione
            // The topic key selects which help page the shared help form displays.
            Globs.g_FrmHelp.AggiornaHelp("Parametri generali");
        }

        /// <summary>
        /// Each assignment raises TextChanged, so restoring defaults also marks the parameters as
        /// changed; every default lies inside the ranges AreParametriGeneraliValidi accepts.
        /// </summary>
        private void btnSetDefault_Click(object sender, EventArgs e)
        {
            // Parametri
            txt_mmSfera.Text = "10";
            txt_kgCarico.Text = "3000";
            txt_cmosGain8.Text = "12";
            txt_hpMin.Text = "6";
            txt_hpMax.Text = "6";
            // Formatting with the current culture gives "0,32" under an Italian culture, matching
            // the separator that Single.Parse expects during validation.
            txt_qualityThre.Text = (0.32).ToString("#0.00");
            txt_dMin12pixUnits.Text = "20";
            txt_dMax12pixUnits.Text = "68";
        }

        /// <summary>
        /// Checks run in a fixed order and stop at the first failure, which shows one warning and
        /// returns false; true is returned only when every check passes. No value is stored here.
        /// </summary>
        public bool AreParametriGeneraliValidi()
        {
            float l_valore;
            // Parametri veloci
            if (!(Microsoft.VisualBasic.Information.IsNumeric(txt_mmSfera.Text.Trim())) || !Single.TryParse(txt_mmSfera.Text.Trim(), out l_valore))
            {
                // The rejected text is quoted between the two localized message parts.
                MessageBox.Show(Globs.g_LocRM.GetString("str_053") + '\n' + txt_mmSfera.Text + '\n' + Globs.g_LocRM.GetString("str_054"), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            // The load is checked for being numeric and for fitting the short that LeggiKgCarico
            // later converts it to.
            if (!(Microsoft.VisualBasic.Information.IsNumeric(txt_kgCarico.Text.Trim())) || !Single.TryParse(txt_kgCarico.Text.Trim(), out l_valore) || Math.Abs(l_valore) > Int16.MaxValue)
            {
                // Example: "40000" parses but exceeds 32767, so it is rejected here instead of
                // overflowing the short cast in LeggiKgCarico.
                MessageBox.Show(Globs.g_LocRM.GetString("str_059") + '\n' + txt_kgCarico.Text + '\n' + Globs.g_LocRM.GetString("str_054"), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            // Parametri di sistema. Non PERMETTO IL NULL
            if (!(Globs.IsStringaIntero(txt_cmosGain8.Text.Trim())))
            {
                MessageBox.Show(Globs.g_LocRM.GetString("str_058") + '\n' + Globs.g_LocRM.GetString("str_060"), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            else
            {
                // The text is parsed without Trim; Double.Parse accepts surrounding white space by
                // default. The accepted gain range is 8 to 32 inclusive, so 7 is rejected and 32
                // passes.
                Int16 my_cmosGain8 = (Int16)Math.Floor(Double.Parse(txt_cmosGain8.Text));
                if (my_cmosGain8 < 8 || my_cmosGain8 > 32)
                {
                    MessageBox.Show(Globs.g_LocRM.GetString("str_058") + ' ' + Globs.g_LocRM.GetString("str_061"), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }

            if (!(Globs.IsStringaIntero(txt_hpMin.Text.Trim())))
            {
                MessageBox.Show(Globs.g_LocRM.GetString("str_056") + '\n' + Globs.g_LocRM.GetString("str_055"), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // The same str_055 text explains both a non-integer and an out-of-range entry.
                return false;
            }
            else
            {
                Int16 my_hp = (Int16)Math.Floor(Double.Parse(txt_hpMin.Text));
                // Accepted half-widths run from 2 to 10 inclusive; the same range applies to the
                // maximum below.
                if (my_hp < 2 || my_hp > 10)
                {
                    MessageBox.Show(Globs.g_LocRM.GetString("str_056") + ' ' + Globs.g_LocRM.GetString("str_055"), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }

            if (!(Globs.IsStringaIntero(txt_hpMax.Text.Trim())))
            {
                MessageBox.Show(Globs.g_LocRM.GetString("str_057") + '\n' + Globs.g_LocRM.GetString("str_055"), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            else
            {
                Int16 my_hp = (Int16)Math.Floor(Double.Parse(txt_hpMax.Text));
                if (my_hp < 2 || my_hp > 10)
                {
                    MessageBox.Show(Globs.g_LocRM.GetString("str_057") + ' ' + Globs.g_LocRM.GetString("str_055"), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }

            // Reached only when both values are individually valid, so both parses succeed. Equal
            // values are allowed, as with the defaults 6 and 6.
            Int16 my_hpMin = (Int16)Math.Floor(Double.Parse(txt_hpMin.Text));
            Int16 my_hpMax= (Int16)Math.Floor(Double.Parse(txt_hpMax.Text));
            if (my_hpMax < my_hpMin)
            {
                MessageBox.Show(Globs.g_LocRM.GetString("str_062"), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            if (!(Microsoft.VisualBasic.Information.IsNumeric(txt_qualityThre.Text.Trim())) || !Single.TryParse(txt_qualityThre.Text.Trim(), out l_valore))
            {
                MessageBox.Show(Globs.g_LocRM.GetString("str_063") + '\n' + txt_qualityThre.Text + '\n' + Globs.g_LocRM.GetString("str_054"), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            else
            {
                float my_qualityThre = Single.Parse(txt_qualityThre.Text);
                // Accepted range is 0.2 to 0.5 inclusive; the default 0.32 passes, 0.55 fails.
                if (my_qualityThre < 0.2 || my_qualityThre > 0.5)
                {
                    MessageBox.Show(Globs.g_LocRM.GetString("str_064"), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }

            if (!(Globs.IsStringaIntero(txt_dMin12pixUnits.Text.Trim())))
            {
                MessageBox.Show(Globs.g_LocRM.GetString("str_120") + '\n' + Globs.g_LocRM.GetString("str_122"), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            else
            {
                Int16 my_d = (Int16)Math.Floor(Double.Parse(txt_dMin12pixUnits.Text));
                // The minimum diameter must lie in 5 to 40 inclusive.
                if (my_d < 5 || my_d > 40)
                {
                    MessageBox.Show(Globs.g_LocRM.GetString("str_120") + ' ' + Globs.g_LocRM.GetString("str_122"), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }

            if (!(Globs.IsStringaIntero(txt_dMax12pixUnits.Text.Trim())))
            {
                MessageBox.Show(Globs.g_LocRM.GetString("str_121") + '\n' + Globs.g_LocRM.GetString("str_123"), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            else
            {
                Int16 my_d = (Int16)Math.Floor(Double.Parse(txt_dMax12pixUnits.Text));
                // The maximum diameter must lie in 41 to 70 inclusive.
                if (my_d < 41 || my_d > 70)
                {
                    MessageBox.Show(Globs.g_LocRM.GetString("str_121") + ' ' + Globs.g_LocRM.GetString("str_123"), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }

            Int16 my_dMin = (Int16)Math.Floor(Double.Parse(txt_dMin12pixUnits.Text));
            Int16 my_dMax = (Int16)Math.Floor(Double.Parse(txt_dMax12pixUnits.Text));
            if (my_dMax <= my_dMin)
            {
                MessageBox.Show(Globs.g_LocRM.GetString("str_124"), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            return true;
        }

        void frmParametriGenerali_Closing(Object sender, FormClosingEventArgs e)
        {
            // A close by the user is cancelled and the form is only hidden. The same instance and
            // its typed values survive and can be shown again.
            e.Cancel = e.CloseReason == CloseReason.UserClosing;
            this.Hide();
        }

        /// <summary>
        /// Designer layout: labels sit at x 28 and text boxes at x 235, in rows 30 pixels apart
        /// from y 28, with the help and default buttons anchored to the bottom corners. The label
        /// texts set here are replaced by LabelControlliForm in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txt_mmSfera = new System.Windows.Forms.TextBox();
            this.txt_kgCarico = new System.Windows.Forms.TextBox();
            this.lbl_mmSfera = new System.Windows.Forms.Label();
            this.lbl_kgCarico = new System.Windows.Forms.Label();
            this.lbl_cmosGain8 = new System.Windows.Forms.Label();
            this.txt_cmosGain8 = new System.Windows.Forms.TextBox();
            this.lbl_hpMin = new System.Windows.Forms.Label();
            this.txt_hpMin = new System.Windows.Forms.TextBox();
            this.lbl_hpMax = new System.Windows.Forms.Label();
            this.txt_hpMax = new System.Windows.Forms.TextBox();
            this.lbl_qualityThre = new System.Windows.Forms.Label();
            this.txt_qualityThre = new System.Windows.Forms.TextBox();
            this.btnHelp = new System.Windows.Forms.Button();
            this.grp1 = new System.Windows.Forms.GroupBox();
            this.lbl_dMin12pixUnits = new System.Windows.Forms.Label();
            this.txt_dMin12pixUnits = new System.Windows.Forms.TextBox();
            this.lbl_dMax12pixUnits = new System.Windows.Forms.Label();
            this.txt_dMax12pixUnits = new System.Windows.Forms.TextBox();
            this.btnSetDefault = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txt_mmSfera
            // 
            this.txt_mmSfera.Location = new System.Drawing.Point(235, 28);
            this.txt_mmSfera.Name = "txt_mmSfera";
            this.txt_mmSfera.Size = new System.Drawing.Size(77, 20);
            this.txt_mmSfera.TabIndex = 0;
            this.txt_mmSfera.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txt_kgCarico
            // 
            this.txt_kgCarico.Location = new System.Drawing.Point(235, 58);
            this.txt_kgCarico.Name = "txt_kgCarico";
            this.txt_kgCarico.Size = new System.Drawing.Size(77, 20);
            this.txt_kgCarico.TabIndex = 1;
            this.txt_kgCarico.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lbl_mmSfera
            // 
            this.lbl_mmSfera.AutoSize = true;
            this.lbl_mmSfera.Location = new System.Drawing.Point(28, 28);
            this.lbl_mmSfera.Name = "lbl_mmSfera";
            this.lbl_mmSfera.Size = new System.Drawing.Size(131, 13);
            this.lbl_mmSfera.TabIndex = 2;
            this.lbl_mmSfera.Text = "Diametro penetratore [mm]";
            this.lbl_mmSfera.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_kgCarico
            // 
            this.lbl_kgCarico.AutoSize = true;
            this.lbl_kgCarico.Location = new System.Drawing.Point(28, 58);
            this.lbl_kgCarico.Name = "lbl_kgCarico";
            this.lbl_kgCarico.Size = new System.Drawing.Size(105, 13);
            this.lbl_kgCarico.TabIndex = 3;
            this.lbl_kgCarico.Text = "Carico applicato [Kg]";
            this.lbl_kgCarico.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_cmosGain8
            // 
            this.lbl_cmosGain8.AutoSize = true;
            this.lbl_cmosGain8.Location = new System.Drawing.Point(28, 88);
            this.lbl_cmosGain8.Name = "lbl_cmosGain8";
            this.lbl_cmosGain8.Size = new System.Drawing.Size(121, 13);
            this.lbl_cmosGain8.TabIndex = 5;
            this.lbl_cmosGain8.Text = "Guadagno CMOS (8-32)";
            this.lbl_cmosGain8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txt_cmosGain8
            // 
            this.txt_cmosGain8.Location = new System.Drawing.Point(235, 88);
            this.txt_cmosGain8.Name = "txt_cmosGain8";
            this.txt_cmosGain8.Size = new System.Drawing.Size(77, 20);
            this.txt_cmosGain8.TabIndex = 4;
            this.txt_cmosGain8.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lbl_hpMin
            // 
            this.lbl_hpMin.AutoSize = true;
            this.lbl_hpMin.Location = new System.Drawing.Point(28, 118);
            this.lbl_hpMin.Name = "lbl_hpMin";
            this.lbl_hpMin.Size = new System.Drawing.Size(138, 13);
            this.lbl_hpMin.TabIndex = 7;
            this.lbl_hpMin.Text = "Emicorona minima (2-10 pix)";
            this.lbl_hpMin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txt_hpMin
            // 
            this.txt_hpMin.Location = new System.Drawing.Point(235, 118);
            this.txt_hpMin.Name = "txt_hpMin";
            this.txt_hpMin.Size = new System.Drawing.Size(77, 20);
            this.txt_hpMin.TabIndex = 6;
            this.txt_hpMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lbl_hpMax
            // 
            this.lbl_hpMax.AutoSize = true;
            this.lbl_hpMax.Location = new System.Drawing.Point(28, 148);
            this.lbl_hpMax.Name = "lbl_hpMax";
            this.lbl_hpMax.Size = new System.Drawing.Size(146, 13);
            this.lbl_hpMax.TabIndex = 9;
            this.lbl_hpMax.Text = "Emicorona massima (2-10 pix)";
            this.lbl_hpMax.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txt_hpMax
            // 
            this.txt_hpMax.Location = new System.Drawing.Point(235, 148);
            this.txt_hpMax.Name = "txt_hpMax";
            this.txt_hpMax.Size = new System.Drawing.Size(77, 20);
            this.txt_hpMax.TabIndex = 8;
            this.txt_hpMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lbl_qualityThre
            // 
            this.lbl_qualityThre.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.lbl_qualityThre.AutoSize = true;
            this.lbl_qualityThre.Location = new System.Drawing.Point(28, 178);
            this.lbl_qualityThre.Name = "lbl_qualityThre";
            this.lbl_qualityThre.Size = new System.Drawing.Size(123, 13);
            this.lbl_qualityThre.TabIndex = 11;
            this.lbl_qualityThre.Text = "Soglia di qualità (0,2-0,5)";
            this.lbl_qualityThre.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txt_qualityThre
            // 
            this.txt_qualityThre.Location = new System.Drawing.Point(235, 178);
            this.txt_qualityThre.Name = "txt_qualityThre";
            this.txt_qualityThre.Size = new System.Drawing.Size(77, 20);
            this.txt_qualityThre.TabIndex = 10;
            this.txt_qualityThre.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnHelp.Location = new System.Drawing.Point(3, 291);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(51, 26);
            this.btnHelp.TabIndex = 17;
            this.btnHelp.Text = "Aiuto";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // grp1
            // 
            this.grp1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.grp1.Location = new System.Drawing.Point(6, 281);
            this.grp1.Name = "grp1";
            this.grp1.Size = new System.Drawing.Size(346, 4);
            this.grp1.TabIndex = 13;
            this.grp1.TabStop = false;
            // 
            // lbl_dMin12pixUnits
            // 
            this.lbl_dMin12pixUnits.AccessibleRole = System.Windows.Forms.AccessibleRole.Default;
            this.lbl_dMin12pixUnits.AutoSize = true;
            this.lbl_dMin12pixUnits.Location = new System.Drawing.Point(28, 208);
            this.lbl_dMin12pixUnits.Name = "lbl_dMin12pixUnits";
            this.lbl_dMin12pixUnits.Size = new System.Drawing.Size(169, 13);
            this.lbl_dMin12pixUnits.TabIndex = 15;
            this.lbl_dMin12pixUnits.Text = "Diametro min. impronta (5-40 units)";
            this.lbl_dMin12pixUnits.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txt_dMin12pixUnits
            // 
            this.txt_dMin12pixUnits.Location = new System.Drawing.Point(235, 208);
            this.txt_dMin12pixUnits.Name = "txt_dMin12pixUnits";
            this.txt_dMin12pixUnits.Size = new System.Drawing.Size(77, 20);
            this.txt_dMin12pixUnits.TabIndex = 11;
            this.txt_dMin12pixUnits.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lbl_dMax12pixUnits
            // 
            this.lbl_dMax12pixUnits.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.lbl_dMax12pixUnits.AutoSize = true;
            this.lbl_dMax12pixUnits.Location = new System.Drawing.Point(28, 238);
            this.lbl_dMax12pixUnits.Name = "lbl_dMax12pixUnits";
            this.lbl_dMax12pixUnits.Size = new System.Drawing.Size(182, 13);
            this.lbl_dMax12pixUnits.TabIndex = 17;
            this.lbl_dMax12pixUnits.Text = "Diametro MAX. impronta (41-70 units)";
            this.lbl_dMax12pixUnits.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txt_dMax12pixUnits
            // 
            this.txt_dMax12pixUnits.Location = new System.Drawing.Point(235, 238);
            this.txt_dMax12pixUnits.Name = "txt_dMax12pixUnits";
            this.txt_dMax12pixUnits.Size = new System.Drawing.Size(77, 20);
            this.txt_dMax12pixUnits.TabIndex = 12;
            this.txt_dMax12pixUnits.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnSetDefault
            // 
            this.btnSetDefault.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSetDefault.Location = new System.Drawing.Point(260, 291);
            this.btnSetDefault.Name = "btnSetDefault";
            this.btnSetDefault.Size = new System.Drawing.Size(92, 26);
            this.btnSetDefault.TabIndex = 18;
            this.btnSetDefault.Text = "Valori di default";
            this.btnSetDefault.UseVisualStyleBackColor = true;
            this.btnSetDefault.Click += new System.EventHandler(this.btnSetDefault_Click);
            // 
            // frmParametriGenerali
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(359, 322);
            this.Controls.Add(this.btnSetDefault);
            this.Controls.Add(this.lbl_dMax12pixUnits);
            this.Controls.Add(this.txt_dMax12pixUnits);
            this.Controls.Add(this.lbl_dMin12pixUnits);
            this.Controls.Add(this.txt_dMin12pixUnits);
            this.Controls.Add(this.grp1);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.lbl_qualityThre);
            this.Controls.Add(this.txt_qualityThre);
            this.Controls.Add(this.lbl_hpMax);
            this.Controls.Add(this.txt_hpMax);
            this.Controls.Add(this.lbl_hpMin);
            this.Controls.Add(this.txt_hpMin);
            this.Controls.Add(this.lbl_cmosGain8);
            this.Controls.Add(this.txt_cmosGain8);
            this.Controls.Add(this.lbl_kgCarico);
            this.Controls.Add(this.lbl_mmSfera);
            this.Controls.Add(this.txt_kgCarico);
            this.Controls.Add(this.txt_mmSfera);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Location = new System.Drawing.Point(50, 200);
            this.MaximizeBox = false;
            this.Name = "frmParametriGenerali";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Parametri generali";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
