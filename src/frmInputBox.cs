/*
 * Modal prompt that shows a question over a text box and reports its outcome through two static
 * fields. The constructor clears both fields, sets the question and the maximum text length. OK
 * stores "OK" and the typed text, Annulla stores "Annulla", and both then close the form. Callers
 * read s_azione and s_input after ShowDialog returns.
 */
using System;
using System.Windows.Forms;

namespace VallaZo
{
    /// <summary>
    /// Finestra di input: mostra una domanda e un campo di testo. Dopo ShowDialog s_azione vale
    /// "OK" se l'utente ha confermato, e s_input contiene il testo inserito.
    /// </summary>
    public class frmInputBox : Form
    {
        /// <summary>
        /// Static, so one result is shared by every instance, and each new instance's constructor
        /// clears it. Closing with the title-bar button leaves it empty, neither "OK" nor
        /// "Annulla".
        /// </summary>
        static public string s_azione = string.Empty;
        static public string s_input = string.Empty;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblDomanda;
        private System.Windows.Forms.TextBox txtInput;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnAnnulla;

        public frmInputBox(string a_Domanda, int a_MaxCaratteri)
        {
            InitializeComponent();
            s_azione = string.Empty;
            s_input = string.Empty;
            lblDomanda.Text = a_Domanda;
            txtInput.MaxLength = a_MaxCaratteri;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            s_azione = "OK";
            s_input = txtInput.Text;
            Close();
        }

        private void btnAnnulla_Click(object sender, EventArgs e)
        {
            // s_input stays as the constructor left it, empty, so the text typed before cancelling
            // is discarded.
            s_azione = "Annulla";
            Close();
        }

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
        /// AcceptButton and CancelButton set below make Enter click OK and Esc click Annulla. The
        /// window title "Falcon" is what a reader of Text sees when the form has no other message
        /// text.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblDomanda = new System.Windows.Forms.Label();
            this.txtInput = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnAnnulla = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblDomanda
            // 
            this.lblDomanda.AutoSize = true;
            this.lblDomanda.Location = new System.Drawing.Point(12, 15);
            this.lblDomanda.Name = "lblDomanda";
            this.lblDomanda.TabIndex = 0;
            // 
            // txtInput
            // 
            this.txtInput.Location = new System.Drawing.Point(15, 38);
            this.txtInput.Name = "txtInput";
            this.txtInput.Size = new System.Drawing.Size(177, 20);
            this.txtInput.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(15, 72);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnAnnulla
            // 
            this.btnAnnulla.Location = new System.Drawing.Point(117, 72);
            this.btnAnnulla.Name = "btnAnnulla";
            this.btnAnnulla.Size = new System.Drawing.Size(75, 23);
            this.btnAnnulla.TabIndex = 3;
            this.btnAnnulla.Text = "Annulla";
            this.btnAnnulla.UseVisualStyleBackColor = true;
            this.btnAnnulla.Click += new System.EventHandler(this.btnAnnulla_Click);
            // 
            // frmInputBox
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnAnnulla;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(207, 107);
            this.Controls.Add(this.btnAnnulla);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtInput);
            this.Controls.Add(this.lblDomanda);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmInputBox";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Falcon";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
