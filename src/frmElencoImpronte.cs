/*
 * Lists the impressions held in Globs.g_ElencoImpronte, shows a thumbnail and data lines when
 * exactly one is selected, and lets the user zoom, print or save them. Pixel data comes from
 * CppCom.GetImpronta into the shared buffer Globs.g_ByteImpronta, and LeggiImpronta turns it into
 * a 1024x1024 grey bitmap that display, printing and saving all use. Printing runs in three steps:
 * each selected impression becomes a 770x128 strip with its data lines, the strips are stacked
 * into m_Bitmap_Report, and that bitmap is drawn on one page. PopolaListaElencoImpronte fills the
 * list and reselects the last viewed item, whose 1-based position is kept in
 * Globs.g_Ultima_Impronta_Selezionata.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Drawing.Imaging;

namespace VallaZo
{
    public partial class frmElencoImpronte : Form
    {
        /// <summary>
        /// Width in pixels of each printed strip and of the report bitmap; the 128-pixel thumbnail
        /// plus the text area drawn by ImmagineUnoOttoPiuDati must fit inside it.
        /// </summary>
        private int m_lprint = 770;
        /// <summary>
        /// Zoom window, created once in Inizializza and reused by ZoomImpronta, which creates it
        /// again only if it is null.
        /// </summary>
        public frmContenitoreImpronta p_frmContenitoreImpronta;

        /// <summary>
        /// Report being built for one print job; created lazily by AggiungiImprontaReport and set
        /// back to null after printing, so the next job starts from a blank page.
        /// </summary>
        private Bitmap m_Bitmap_Report;
        private Graphics m_Graphics;

        public frmElencoImpronte()
        {
            // InitializeComponent must run first because the two calls after it set properties on
            // the controls it creates; LabelControlliForm replaces the designer's fixed texts with
            // localized ones.
            InitializeComponent();
            LabelControlliForm();
            Inizializza();
        }

        private void Inizializza()
        {
            p_frmContenitoreImpronta = new frmContenitoreImpronta();

            // Sizing here, and not only in the Resize handler, places the controls before the form
            // is first shown.
            AdeguaSizeControlli();
        }

        private void LabelControlliForm()
        {
            this.Text = Globs.g_LocRM.GetString("str_049");
            btnZoom.Text = Globs.g_LocRM.GetString("str_050");
            btnStampa.Text = Globs.g_LocRM.GetString("str_051");
            btnSaveToDisk.Text = Globs.g_LocRM.GetString("str_129");
        }
      

        // Eventi
        private void frmElencoImpronte_Resize(object sender, EventArgs e)
        {
            AdeguaSizeControlli();
        }

        private void lstElencoImpronte_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ItemSelezionati() == 1)
            {
                // Buttons and labels are disabled while the full-size image is read pixel by
                // pixel, and DoEvents repaints them in that state before the slow read starts.
                AspettoLabeldati(false);
                btnZoom.Enabled = false;
                btnStampa.Enabled = false;
                Application.DoEvents();
                VisualizzaAnteprimaImprontaConDati(lstElencoImpronte.SelectedIndex);
                btnStampa.Enabled = true;
                btnZoom.Enabled = true;
                AspettoLabeldati(true); // il colore blu:azzura dei dati così piace di più..attualemte solo picThumb è evidenziata quando sel è 1
            }
            else
                if (ItemSelezionati() > 1)
                {
                    // Zoom shows the single thumbnail in picThumb, so it is disabled once the
                    // thumbnail is cleared; printing still works because it rereads every selected
                    // impression.
                    btnZoom.Enabled = false;
                    btnStampa.Enabled = true;
                    picThumb.Image = null;
                    CancellaLabelDati();
                }
                else
                {
                    btnStampa.Enabled = false;
                    btnZoom.Enabled = false;
                    picThumb.Image = null;
                    CancellaLabelDati();
                }
        }

        private void AdeguaSizeControlli()
        {
            int wdisp, i_offset;
            // Uses the smaller side of the primary monitor. For example, on a 1920x1080 monitor
            // wdisp is 1080, Height becomes min(1010, 700) = 700 and i_offset is 53, so every data
            // label moves 53 pixels below its designer position.
            Size sm = System.Windows.Forms.SystemInformation.PrimaryMonitorSize; // 9/7/2019 (era min e non va)

            //Trovo delle dimensioni di base per lo schermo visibile. Se il monitor è in 16:9 mi riduco a 9:16
            wdisp = Math.Min(sm.Width, sm.Height);

            // Setting Height from inside the Resize handler can raise Resize again; the second
            // pass computes the same height, so no further resize follows.
            this.Height = Math.Min(wdisp - 70, 700);
            lstElencoImpronte.Width = this.ClientSize.Width;
            // The 140 pixels left below the list hold the thumbnail, the data labels and the
            // buttons.
            lstElencoImpronte.Height = this.ClientSize.Height - 140;
            i_offset = this.Height - 647; //distanzia tra il grid e i label in basso dove ci sono data e dati impronta

            picThumb.Top = 485 + i_offset;
            lblDati1.Top = 485 + i_offset;
            lblDati2.Top = 500 + i_offset;
            lblDati3.Top = 515 + i_offset;
            lblDati4.Top = 530 + i_offset;
            lblDati5.Top = 545 + i_offset;
            lblDati6.Top = 560 + i_offset;
            lblDati7.Top = 590 + i_offset;
        }

        private void AspettoLabeldati(bool IsEnabled)
        {
            // A disabled label draws its text greyed, which marks the data as stale while a new
            // impression loads.
            lblDati1.Enabled = IsEnabled;  // se è false cambiano i colori dei testi dei label dati
            lblDati2.Enabled = IsEnabled;
            lblDati3.Enabled = IsEnabled;
            lblDati4.Enabled = IsEnabled;
            lblDati5.Enabled = IsEnabled;
            lblDati6.Enabled = IsEnabled;
            lblDati7.Enabled = IsEnabled;
        }

        // Metodi
        private void VisualizzaAnteprimaImprontaConDati(int a_index)
        {
            // SelectedIndex is -1 when nothing is selected, so there is nothing to show.
            if (a_index < 0)
            {
                return;
            }
            // Stored 1-based so that 0 can mean no selection; PopolaListaElencoImpronte reads it
            // to reselect this item.
            Globs.g_Ultima_Impronta_Selezionata = a_index + 1;
            ResultsImpronte ri = Globs.g_ElencoImpronte.RisultatiImpronte[a_index];
            lblDati1.Text = ri.Dati1;
            lblDati2.Text = ri.Dati2;
            lblDati3.Text = ri.Dati3;
            lblDati4.Text = ri.Dati4;
            lblDati5.Text = ri.Dati5;
            lblDati6.Text = ri.Dati6;
            // The last data line is green for a valid impression and red otherwise.
            if (ri.isValida == true)
            {
                lblDati7.ForeColor = Color.DarkGreen;
            }
            else
            {
                lblDati7.ForeColor = Color.Red;
            }
            lblDati7.Text = "Img" + (a_index + 1).ToString("000") + " : " + ri.Dati7; // Usato indice di 1

            Bitmap bm = LeggiImpronta(a_index + 1); //al metodo LeggiImpronta() và passato l'indice di 1 - alla fine in ByteImpronta ho i 1024x1024

            // When the read fails, picThumb keeps whatever image it already had.
            if (bm != null)
            {
                picThumb.Image = bm;
            }
        }

        private void btnZoom_Click(object sender, EventArgs e)
        {
            ZoomImpronta(lstElencoImpronte.SelectedIndex);
        }

        private void btnStampa_Click(object sender, EventArgs e)
        {
            StampaDatiImpronteSelezionate();
        }

        private void btnSaveToDisk_Click(object sender, EventArgs e)
        {
            SaveToDisk();
        }

        // 
        // Metodi pubblici
        public bool PopolaListaElencoImpronte()
        {
            // Items are rebuilt from Globs.g_ElencoImpronte, so the list position i matches
            // RisultatiImpronte[i] and impression number i + 1 everywhere else in the form.
            lstElencoImpronte.Items.Clear();

            int iNum = Globs.g_InfoIndiceImpronte.NumImpronte;
            for (int i = 0; i < iNum; i++)
            {
                lstElencoImpronte.Items.Add("Img" + (i + 1).ToString("000") + ": " + Globs.g_ElencoImpronte.RisultatiImpronte[i].RigaInfoCompletaFormattata);
            }

            // 27/1/2021 seleziono l'impronta dopo aver acquisito.. per filtratura con messa a fuoco automatica
            if (Globs.g_Ultima_Impronta_Selezionata > 0)
            {
                if (Globs.g_Ultima_Impronta_Selezionata <= iNum)
                {
                    // Setting SelectedIndex raises SelectedIndexChanged, which loads the thumbnail
                    // and data for that item.
                    this.lstElencoImpronte.SelectedIndex = Globs.g_Ultima_Impronta_Selezionata - 1;
                }
                else
                {
                    // A stored position past the new count (for example 5 with only 3 impressions)
                    // is reset to 0 so it is not tried again.
                    Globs.g_Ultima_Impronta_Selezionata = 0;
                }
            }

            return true;
        }

        public bool CancellaListaElencoImpronte()
        {
            lstElencoImpronte.Items.Clear();
            // DoEvents lets the emptied list repaint before the caller goes on.
            Application.DoEvents();
            return true;
        }

        //
        // Metodi privati
        //
        // Ritorna un bitmap 1024x1024 da convertire nel'array dei byte dell'impronta
        // usando la funzione bitmap.GetPixels(0,0,1024,1024);
        private Bitmap LeggiImpronta(int a_Impronta)  //indice di a_Impronta 1-based
        {
            bool ret = true;

            // GetImpronta takes the 1-based impression number and fills Globs.g_ByteImpronta, a
            // buffer shared by every call, so each returned bitmap is copied out of it before the
            // next read.
            ret = CppCom.GetImpronta(a_Impronta, Globs.g_ByteImpronta);     // il 1°byte lascio 0 perchè poi mi serve per le cancellazioni degli HD
            // cioè la locazione 128x8-1, 255, se a 255 c'è qualche valore tipo 65, significa che quell'impornta si trova sul Hd 2, se 65, sta sull'HD
            // 3 etc è la tecnica che ho escogitato per memorizzare date-ora-file-descrizione e la minima selezione impronta

            if (ret == false)
            {
                // On a failed read the user is warned and null is returned; callers must check for
                // it.
                MessageBox.Show(Globs.g_LocRM.GetString("str_043"), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                lblMessaggi.Text = "";
                return null;
            }
            lblMessaggi.Text = Globs.g_LocRM.GetString("str_044");
            this.Cursor = Cursors.WaitCursor;
            // Bytes are read from this offset onward, so the buffer must hold at least 1078 + 1024
            // * 1024 bytes.
            int k = 0x436;  //  saltando la riga 0  =  0x400 + 0x36 = 1078
            int greylevel;
            Bitmap ImprontaBitmap_1024x1024 = new Bitmap(1024, 1024);
            // Rows are filled from the bottom: the first byte after the offset becomes pixel (0,
            // 1023) and the last becomes (1023, 0). Each byte is used as the red, green and blue
            // value, giving a grey level from 0 to 255.
            for (int j = 1023; j >= 0; j--)
            {
                for (int i = 0; i <= 1023; i++)
                {
                    greylevel = Globs.g_ByteImpronta[k];
                    ImprontaBitmap_1024x1024.SetPixel(i, j, Color.FromArgb(greylevel, greylevel, greylevel));
                    k++;
                }
            }
            lblMessaggi.Text = "";
            this.Cursor = Cursors.Default;
            return ImprontaBitmap_1024x1024;
        }

        private bool ZoomImpronta(int aIndiceElencoImpronte) // indice-1  in base zero
        {
            Bitmap bmp = null;

            if (aIndiceElencoImpronte < 0)
            {
                MessageBox.Show(Globs.g_LocRM.GetString("str_045"), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            else
            {
                int index = aIndiceElencoImpronte + 1;
                // Zooms the bitmap already shown in picThumb instead of reading the impression
                // again; the same Bitmap object is handed to the zoom window.
                bmp = (Bitmap)picThumb.Image;
                if (bmp == null)
                {
                    return false;
                }
                // 05-02-2016 La descrizione dell'impronta è fondamentale, al massimo posso mettere un'altra riga qui in qust form
                string descrimprontasel = "Img" + index.ToString("000") + ": " + Globs.g_ElencoImpronte.RisultatiImpronte[aIndiceElencoImpronte].RigaInfoCompletaFormattata;

                if (p_frmContenitoreImpronta == null)
                {
                    // Recreated here if the reference has been set to null.
                    p_frmContenitoreImpronta = new frmContenitoreImpronta();
                }
                p_frmContenitoreImpronta.SettaCaptionImmagine(descrimprontasel, bmp);
                p_frmContenitoreImpronta.Show();
                // Restores the window if it was minimized and brings it in front of this form.
                p_frmContenitoreImpronta.WindowState = FormWindowState.Normal;
                p_frmContenitoreImpronta.BringToFront();
            }
            return true;
        }

        private void StampaDatiImpronteSelezionate()
        {
            if (ItemSelezionati() < 1)
            {
                return;
            }

            // The report page has room for seven strips, so a larger selection is refused before
            // anything is read.
            if (ItemSelezionati() > 7)
            {
                MessageBox.Show(Globs.g_LocRM.GetString("str_046"));
                return;
            }

            Bitmap ImmagineSingolaImpronta = null;
            int j = 0;


            // Buttons stay disabled for the whole job; afterwards they are enabled again from the
            // current selection count, using the same rules as SelectedIndexChanged.
            btnStampa.Enabled = false;
            btnZoom.Enabled = false;
            this.Cursor = Cursors.WaitCursor;
            Application.DoEvents();
            for (int i = 0; i < lstElencoImpronte.Items.Count; i++)
            {
                if (lstElencoImpronte.GetSelected(i) == true)
                {
                    // j counts only selected items, so strips are packed without gaps whatever
                    // list positions were chosen. An impression that cannot be read is left out.
                    ImmagineSingolaImpronta = LeggiImpronta(i + 1);
                    if (ImmagineSingolaImpronta == null) continue;
                    AggiungiImprontaReport(ImmagineUnoOttoPiuDati(ImmagineSingolaImpronta, i + 1), j);
                    j++;
                }
            }
            // If no selected impression could be read, the report is still null and
            // StampaBitmapCompleto only shows a message.
            StampaBitmapCompleto();
            m_Bitmap_Report = null;
            this.Cursor = Cursors.Default;
            if (ItemSelezionati() >= 1)
            {
                btnStampa.Enabled = true;
            }
            if (ItemSelezionati() == 1)
            {
                btnZoom.Enabled = true;
            }

        }

        private Bitmap ImmagineUnoOttoPiuDati(Bitmap a_Bitmap, int a_Impronta)
        {
            int px = 0;
            // Strip is m_lprint wide and 128 high: the left 128x128 square holds the shrunk image,
            // the rest holds the text.
            Bitmap bm_1x8 = new Bitmap(m_lprint, 128);
            Color col;
            // Converto il Bitmap a 1024x1024 in uno 8 volte più piccolo risp al lato (128*128)
            for (int i1 = 1023; i1 >= 0; i1--)
            {
                for (int i2 = 0; i2 <= 1023; i2++)
                {
                    col = a_Bitmap.GetPixel(i2, i1);
                    if (px / 8 == (int)(px / 8))
                    {
                        bm_1x8.SetPixel(i2 / 8, i1 / 8, col);
                    }
                    px++;
                }
            }
            SolidBrush myBrushBlk = new SolidBrush(Color.Black);
            SolidBrush myBrushWhite = new SolidBrush(Color.White);
            Font drawFontBoldSmall = new Font("Courier New", 12, FontStyle.Bold);
            Font drawFont = new Font("Courier New", 10);

            m_Graphics = Graphics.FromImage(bm_1x8);

            // scrivo a ice la info per la stampa.
            int pas = 18;
            int sx = 138;
            int ddy = 2;
            // The white area starts right after the image at x = 128 and, being 622 wide, ends at
            // 750; text begins 10 pixels into it at x = 138.
            m_Graphics.FillRectangle(myBrushWhite, 128, 0, 622, 128);
            ResultsImpronte ri = Globs.g_ElencoImpronte.RisultatiImpronte[a_Impronta - 1];
            m_Graphics.DrawString(ri.Dati1, drawFont, myBrushBlk, new Point(sx, ddy));
            m_Graphics.DrawString(ri.Dati2, drawFont, myBrushBlk, new Point(sx, pas + ddy));
            m_Graphics.DrawString(ri.Dati3, drawFont, myBrushBlk, new Point(sx, 2 * pas + ddy));
            m_Graphics.DrawString(ri.Dati4, drawFont, myBrushBlk, new Point(sx, 3 * pas + ddy));
            m_Graphics.DrawString(ri.Dati5, drawFont, myBrushBlk, new Point(sx, 4 * pas + ddy));
            m_Graphics.DrawString(ri.Dati6, drawFont, myBrushBlk, new Point(sx, 5 * pas + ddy));
            // Lines are 18 pixels apart starting at y = 2, so this seventh line starts at 6 * 18 +
            // 2 = 110 and fits inside the 128-pixel strip.
            m_Graphics.DrawString("Img" + a_Impronta.ToString("000") + " : " + ri.Dati7, drawFontBoldSmall, myBrushBlk, new Point(sx, 6 * pas + ddy));
            // Graphics, brushes and fonts are disposed here because a strip is built for each
            // printed impression.
            m_Graphics.Dispose();
            m_Graphics = null;
            myBrushBlk.Dispose();
            myBrushWhite.Dispose();
            drawFontBoldSmall.Dispose();
            drawFont.Dispose();
            return bm_1x8;
        }

        private void AggiungiImprontaReport(Bitmap a_Bitmap, int a_iimp)
        {
            // Strip n starts at y = 138 * n (128 rows plus a 10-pixel gap). Strip 6 covers rows
            // 828 to 955; strip 7 would need rows up to 1093, past the 1024-row report, so it is
            // dropped.
            if (a_iimp >= 7) return; // non agg nulla
            if (m_Bitmap_Report == null)
            {
                m_Bitmap_Report = new Bitmap(m_lprint, 1024);
            }
            // 770x1024
            Color col;
            // Copies row by row all 128 rows and the full m_lprint width of the strip into its
            // slot.
            for (int i1 = 127; i1 >= 0; i1--)
            {
                for (int i2 = 0; i2 < m_lprint; i2++)
                {
                    col = a_Bitmap.GetPixel(i2, i1);
                    m_Bitmap_Report.SetPixel(i2, i1 + 128 * a_iimp + 10 * a_iimp, col);
                }
            }
        }

        private void StampaBitmapCompleto()
        {
            if (m_Bitmap_Report == null)
            {
                MessageBox.Show(Globs.g_LocRM.GetString("str_047"), "", MessageBoxButtons.OK);
                return;
            }
            try
            {
                PrintDocument PrintDoc = new PrintDocument();
                PrintDoc.PrintPage += new PrintPageEventHandler(pd_PrintPage);
                m_PrintDialog.AllowSomePages = true;
                m_PrintDialog.ShowHelp = true;
                m_PrintDialog.Document = PrintDoc;
                // Printing runs only if the user confirms the dialog; any exception from the
                // dialog or the print job is shown in a message box.
                DialogResult result = m_PrintDialog.ShowDialog();
                if (result == DialogResult.OK)
                {
                    PrintDoc.Print();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(Globs.g_LocRM.GetString("str_048"), ex.ToString());
            }
        }

        private void pd_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs ev)
        {
            // The whole report is drawn as one page at offset (20, 75) in page units, and
            // HasMorePages is false, so only one page is printed.
            ev.Graphics.DrawImage(m_Bitmap_Report, 20, 75);
            ev.HasMorePages = false;
        }

        public void SaveToDisk()
        {
            // Scrivo x ogni immagine i dati dell'impronta e la stessa acquisita nella cartella di backup

            FileStream fs = null;
            StreamWriter sw = null;
            Bitmap bmp = null;
            string sFolder;
            string sFileNameTxt;
            string sFileNameBmp;
            int numimp;
            bool ret = false;

            // Disabled for the whole save and enabled again in finally, also when an exception
            // stops the loop.
            btnSaveToDisk.Enabled = false;
            try
            {
                sFolder = Globs.g_BackupFolder;

                if (!Directory.Exists(sFolder))
                {
                    Directory.CreateDirectory(sFolder);
                }


                // Counts existing .bmp and .txt files in the backup folder; a non-zero count only
                // appends an extra line to smsg.
                int i = Directory.GetFiles(sFolder, "*.bmp").Length; // 30.10.2019
                i = i + Directory.GetFiles(sFolder, "*.txt").Length;
                string smsg = Globs.g_LocRM.GetString("str_132") + "\n\n" + sFolder + "\n\n";
                if (i > 0)
                {
                    smsg = smsg + Globs.g_LocRM.GetString("str_139") + "\n\n";
                }
                lblDati7.Text = Globs.g_LocRM.GetString("str_134");
                lblDati7.Visible = true;
                Application.DoEvents();
                numimp = Globs.g_InfoIndiceImpronte.NumImpronte;
                pbar_SaveToDisk.Minimum = 0;
                // The bar value goes from 0 to numimp - 1, so with 10 impressions the maximum is
                // 9; Math.Max keeps the maximum at 0 when there are none.
                pbar_SaveToDisk.Maximum = Math.Max(numimp - 1, 0);
                pbar_SaveToDisk.Visible = true;

                for (i = 0; i < numimp; i++)
                {
                    // Files are named from the 1-based number, such as 001.TXT and 001.BMP;
                    // File.Create overwrites a file with the same name.
                    sFileNameTxt = sFolder + "\\" + (i + 1).ToString("000") + ".TXT";
                    sFileNameBmp = sFolder + "\\" + (i + 1).ToString("000") + ".BMP";
                    fs = File.Create(sFileNameTxt);
                    sw = new StreamWriter(fs);
                    sw.WriteLine(Globs.g_ElencoImpronte.RisultatiImpronte[i].RigaInfoSaveToDisk);
                    sw.WriteLine("\r");
                    sw.Close();
                    fs.Close();

                    // Reads the full image through the same path as the thumbnail, so each file
                    // holds the 1024x1024 grey bitmap.
                    bmp = LeggiImpronta(i + 1);
                    fs = File.Create(sFileNameBmp);
                    bmp.Save(fs, System.Drawing.Imaging.ImageFormat.Bmp);
                    fs.Close();
                    bmp = null;

                    pbar_SaveToDisk.Value = i;
                    Application.DoEvents();
                }
                lblDati7.Text = string.Empty;
                Application.DoEvents();
                pbar_SaveToDisk.Visible = false;
                // Reached only after every impression was written; the value returned here decides
                // whether the form hides below.
                ret = CppCom.ClearRootSDCard(); // 30.10.2019
            }
            catch (Exception e)
            {
                MessageBox.Show("SaveToDisk()", e.ToString());
            }
            finally
            {
                // If an exception interrupted a write, the stream still open is closed here.
                if (fs != null)
                {
                    fs.Close();
                    fs = null;
                }
                if (sw != null)
                {
                    sw.Close();
                    sw = null;
                }
                if (bmp != null)
                {
                    bmp = null;
                }

                btnSaveToDisk.Enabled = true;
                lblDati7.Text = string.Empty; // 30.10.2019 NESSUNO CI FA CASO..in pratica non viene messo spazio e dopo pbar_SaveToDisk.Value=i 
                //viene impostato il valore che non arriva mai al max perche se no il salvataggio non sarebbe ancora concluso per cui fa un numero tra 0..max-1
            }
            // Close form elenco se svuoto size
            if (ret)
            {
                this.Hide();
            }
        }

        private int ItemSelezionati()
        {
            // Counts every selected item, since the list allows multiple selection.
            return lstElencoImpronte.SelectedItems.Count;
        }

        //Public
        public void CancellaLabelDati()
        {
            lblDati1.Text = "";
            lblDati2.Text = "";
            lblDati3.Text = "";
            lblDati4.Text = "";
            lblDati5.Text = "";
            lblDati6.Text = "";
            lblDati7.Text = "";
            // Clearing the thumbnail also leaves ZoomImpronta nothing to show until a single
            // impression is selected again.
            picThumb.Image = null;
        }

        private void frmElencoImpronte_Closing(object sender, FormClosingEventArgs e)
        {
            // A close by the user is cancelled and the form only hides, so the same instance,
            // with its list and zoom window, is kept for the next showing.
            e.Cancel = e.CloseReason == CloseReason.UserClosing;
            this.Hide();
        }
    }
}
