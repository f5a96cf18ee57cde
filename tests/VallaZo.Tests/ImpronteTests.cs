/*
 * Tests of the prints stored on the device's SDCard: the automatic backup on the second timer
 * tick, the list with its details, thumbnail and zoom, save to disk, printing with its limit of
 * seven, and erasing the card. Prints come from Banco.Durometro. Odd-numbered prints are valid and
 * even ones are not, and pixel greys follow the formula in Bitmap, so each check can be computed.
 * Backup output is checked in m_Backup as NNN.TXT and NNN.BMP.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace VallaZo.Tests
{
    /// <summary>Impronte della SDCard: backup automatico, sfoglia, zoom, stampa, cancella (jobs 4, 13, 14, 15).</summary>
    public class ImpronteTests : Banco
    {
        string SD(string nome)
        {
            return FileDurometro(Path.Combine("SD", nome));
        }

        /// <summary>Il grigio del pixel (x, y) della bitmap dell'impronta n: le righe vanno dal basso.</summary>
        static int Grigio(int n, int x, int y)
        {
            // BMP rows are stored bottom-up, so screen row y is file row 1023-y and k =
            // (1023-y)*1024 + x. For n=1, x=0, y=0: k*7 = 7332864, a multiple of 256, so the grey
            // is 1.
            return (byte)(((1023 - y) * 1024 + x) * 7 + n);
        }

        [Fact]
        public void Backup_automatico_salva_txt_e_bmp_poi_cancella_la_SDCard()
        {
            Durometro(2);
            // With 001.BMP missing, the first backup tick fails after the read-error message.
            // INDEX.BIN stays and the list is not shown.
            File.Delete(SD("001.BMP"));
            frmMain main = Connesso();
            using (Dialoghi d = new Dialoghi("OK", "OK"))
            {
                Tick(main);
                Assert.Equal(new[] { "Impossibile leggere l'impronta dal Durometro", "SaveToDisk()" }, d.Messaggi);
            }
            Assert.False(Campo<frmElencoImpronte>(main, "m_frmElencoImpronte").Visible);
            Assert.True(File.Exists(SD("INDEX.BIN")));

            File.WriteAllBytes(SD("001.BMP"), Bitmap(1));
            // With the bitmap restored, the next tick saves both prints and empties the SD folder.
            Tick(main);
            Assert.Equal("Backup: 2 impronte salvate su disco, SDCard cancellata", Campo<Label>(main, "lblMessaggiMain").Text);
            Assert.Empty(Directory.GetFiles(FileDurometro("SD")));
            for (int n = 1; n <= 2; n++)
            {
                string txt = File.ReadAllText(Path.Combine(m_Backup, n.ToString("000") + ".TXT"));
                Assert.StartsWith(Globs.g_ElencoImpronte.RisultatiImpronte[n - 1].RigaInfoSaveToDisk, txt);
                // The commessa of print n is 1000+n, padded to eight digits: n=1 gives "00001001".
                Assert.StartsWith("Commessa            0000100" + n + "\r\n", txt);
                using (Bitmap bmp = new Bitmap(Path.Combine(m_Backup, n.ToString("000") + ".BMP")))
                {
                    Assert.Equal(new Size(1024, 1024), bmp.Size);
                    // The saved image is grey, so R and G both equal Grigio. Row 1023 checks the
                    // bottom-up order from the other end.
                    Assert.Equal(Grigio(n, 0, 0), bmp.GetPixel(0, 0).R);
                    Assert.Equal(Grigio(n, 5, 1023), bmp.GetPixel(5, 1023).G);
                }
            }
        }

        [Fact]
        public void Sfoglia_impronte_elenco_anteprima_dati_e_zoom()
        {
            Durometro(2);
            frmMain main = Connesso();
            Assert.True((bool)Invoca(main, "VistaImpronte", true));

            frmElencoImpronte elenco = Campo<frmElencoImpronte>(main, "m_frmElencoImpronte");
            ListBox lista = Campo<ListBox>(elenco, "lstElencoImpronte");
            Assert.True(elenco.Visible);
            Assert.Equal(new[] { "Img001: ", "Img002: " }, lista.Items.Cast<string>().Select(s => s.Substring(0, 8)));
            // The date comes from the tm ints of the record and mm=3.500 from its float 3.5.
            Assert.Contains("08/03/2024  h:07.06.05  mm=3.500", lista.Items[1].ToString());

            // Index 1 is print 2, an even print, so its flag marks it not valid and the label
            // turns red.
            lista.SelectedIndex = 1;
            Assert.Equal("Commessa         1002             S/N Durometro    1000001", Campo<Label>(elenco, "lblDati1").Text);
            Assert.Equal("Img002 : Impronta NON valida", Campo<Label>(elenco, "lblDati7").Text);
            Assert.Equal(Color.Red.ToArgb(), Campo<Label>(elenco, "lblDati7").ForeColor.ToArgb());
            Bitmap anteprima = (Bitmap)Campo<PictureBox>(elenco, "picThumb").Image;
            Assert.Equal(Grigio(2, 3, 4), anteprima.GetPixel(3, 4).B);
            Assert.True(Campo<Button>(elenco, "btnZoom").Enabled);

            Clicca(elenco, "btnZoom");
            Assert.True(elenco.p_frmContenitoreImpronta.Visible);
            Assert.StartsWith("Img002: 08/03/2024", elenco.p_frmContenitoreImpronta.Text);
            // Same, not Equal: the zoom window shows the very Bitmap object used as the thumbnail.
            Assert.Same(anteprima, Campo<PictureBox>(elenco.p_frmContenitoreImpronta, "picImpronta").Image);

            // SetSelected adds index 0 to the selection. With two prints selected, zoom is
            // disabled, printing stays enabled and the details are cleared.
            lista.SetSelected(0, true);
            Assert.False(Campo<Button>(elenco, "btnZoom").Enabled);
            Assert.True(Campo<Button>(elenco, "btnStampa").Enabled);
            Assert.Equal("", Campo<Label>(elenco, "lblDati1").Text);
        }

        [Fact]
        public void Sfoglia_impronte_senza_impronte_o_senza_SDCard()
        {
            Durometro(0);
            frmMain main = Connesso();
            Assert.False((bool)Invoca(main, "VistaImpronte", true));
            Assert.Equal("Nessuna impronta memorizzata", Campo<Label>(main, "lblMessaggiMain").Text);

            Directory.Delete(FileDurometro("SD"), true);
            // With the SD folder gone, the message changes from no prints to an access error.
            Assert.False((bool)Invoca(main, "VistaImpronte", true));
            Assert.Equal("Errore accesso ad area impronte", Campo<Label>(main, "lblMessaggiMain").Text);
            Assert.False(Campo<frmElencoImpronte>(main, "m_frmElencoImpronte").Visible);
        }

        [Fact]
        public void Sfoglia_impronte_riseleziona_l_ultima_se_c_e_ancora()
        {
            Durometro(2);
            frmMain main = Connesso();
            Invoca(main, "VistaImpronte", true);
            ListBox lista = Campo<ListBox>(Campo<frmElencoImpronte>(main, "m_frmElencoImpronte"), "lstElencoImpronte");
            lista.SelectedIndex = 0;
            // Opening the list again keeps the last selected print while it still exists.
            Invoca(main, "VistaImpronte", true);
            Assert.Equal(0, lista.SelectedIndex);

            lista.SelectedIndex = 1;
            // Rewriting the device with one record leaves a single item, so the old index 1 cannot
            // be selected again.
            Durometro(1);
            Invoca(main, "VistaImpronte", true);
            Assert.Single(lista.Items);
        }

        [Fact]
        public void Salva_su_disco_salva_cancella_e_chiude_l_elenco()
        {
            Durometro(1);
            frmMain main = Connesso();
            Invoca(main, "VistaImpronte", true);
            frmElencoImpronte elenco = Campo<frmElencoImpronte>(main, "m_frmElencoImpronte");

            // Saving to disk writes the TXT and BMP, empties the SD folder and hides the list.
            Clicca(elenco, "btnSaveToDisk");
            Assert.True(File.Exists(Path.Combine(m_Backup, "001.TXT")));
            Assert.True(File.Exists(Path.Combine(m_Backup, "001.BMP")));
            Assert.Empty(Directory.GetFiles(FileDurometro("SD")));
            Assert.False(elenco.Visible);
        }

        [Fact]
        public void Stampa_le_impronte_selezionate()
        {
            Durometro(8);
            frmMain main = Connesso();
            Invoca(main, "VistaImpronte", true);
            frmElencoImpronte elenco = Campo<frmElencoImpronte>(main, "m_frmElencoImpronte");
            ListBox lista = Campo<ListBox>(elenco, "lstElencoImpronte");
            // Eight selected prints exceed the limit of seven, and printing stops at the warning.
            for (int i = 0; i < 8; i++)
                lista.SetSelected(i, true);
            using (Dialoghi d = new Dialoghi("OK"))
            {
                Clicca(elenco, "btnStampa");
                Assert.Equal(new[] { "Selezionare al massimo 7 impronte da stampare" }, d.Messaggi);
            }

            lista.ClearSelected();
            lista.SetSelected(1, true);
            lista.SetSelected(4, true);
            // dove scrive la stampante PDF di CUPS (cups-pdf.conf: Out ${HOME}/PDF)
            string cartella = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "PDF");
            Directory.CreateDirectory(cartella);
            string[] prima = Directory.GetFiles(cartella);
            using (Dialoghi d = new Dialoghi("OK"))
            {
                Clicca(elenco, "btnStampa");
                Assert.Equal(new[] { "Print" }, d.Messaggi);
            }
            // Waits up to 300 × 100 ms = 30 s for the PDF printer to write exactly one new file.
            for (int i = 0; i < 300 && Directory.GetFiles(cartella).Length == prima.Length; i++)
                System.Threading.Thread.Sleep(100);
            Assert.Single(Directory.GetFiles(cartella).Except(prima));

            // 005.BMP is print 5, at selected index 4. Its read error comes first, then the print
            // dialog is cancelled, and the button and cursor are back to normal.
            File.Delete(SD("005.BMP"));
            using (Dialoghi d = new Dialoghi("OK", "Cancel"))
            {
                Clicca(elenco, "btnStampa");
                Assert.Equal(new[] { "Impossibile leggere l'impronta dal Durometro", "Print" }, d.Messaggi);
            }
            Assert.True(Campo<Button>(elenco, "btnStampa").Enabled);
            Assert.Equal(Cursors.Default, elenco.Cursor);
        }

        [Fact]
        public void Cancella_SDCard_chiede_conferma()
        {
            Durometro(2);
            frmMain main = Connesso();
            using (Dialoghi d = new Dialoghi("No"))
            {
                Assert.False((bool)Invoca(main, "CancellaTuttaSDCard"));
                Assert.StartsWith("Volete veramente cancellare tutta la SDCard?\n\nATTENZIONE!", d.Messaggi.Single());
            }
            Assert.True(File.Exists(SD("002.BMP")));

            // Only "Yes" erases the card; the "No" above kept the files.
            using (new Dialoghi("Yes"))
                Assert.True((bool)Invoca(main, "CancellaTuttaSDCard"));
            Assert.Empty(Directory.GetFiles(FileDurometro("SD")));
            Assert.Equal("SDCard cancellata", Campo<Label>(main, "lblMessaggiMain").Text);

            using (Dialoghi d = new Dialoghi())
            {
                // With the card already empty, no confirmation is asked, the method returns false
                // and the message says there are no prints.
                Assert.False((bool)Invoca(main, "CancellaTuttaSDCard"));
                Assert.Empty(d.Messaggi);
            }
            Assert.Equal("Nessuna impronta memorizzata", Campo<Label>(main, "lblMessaggiMain").Text);
        }
    }
}
