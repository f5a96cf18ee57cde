/*
 * Drives the main form against a durometer simulated as a directory holding PARMS.BIN. The tests
 * check that parameters load into the general-parameters form and the DiDataSet tables, and that
 * validation, writing back and closing behave as expected. Carica builds the shared state of the
 * three fields, while the rule tests build their own form or empty dataset instead. Renaming the
 * directory and calling Tick simulates disconnection and reconnection. The strings given to
 * Dialoghi are the answers expected for successive dialogs, and d.Messaggi is compared with the
 * texts those dialogs showed.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace VallaZo.Tests
{
    /// <summary>
    /// Parametri del durometro: caricamento, finestre (dietro la password), regole, scrittura e
    /// uscita (jobs 2, 6, 8, 9, 10, 11).
    /// </summary>
    public class ParametriTests : Banco
    {
        /// <summary>
        /// Main form reached through Connesso, shared by the tests that call Carica.
        /// </summary>
        frmMain m_Main;
        /// <summary>
        /// Read from the main form's own private field, so it is the same instance the main form
        /// fills when it loads the parameters.
        /// </summary>
        frmParametriGenerali m_Generali;
        /// <summary>
        /// Tables behind calibration and conversion; the rule tests replace it with a freshly
        /// emptied DiDataSet not attached to any main form.
        /// </summary>
        DiDataSet m_Dati;

        /// <summary>
        /// The durometer and its valid parameter file must exist before Connesso, so the connection
        /// finds PARMS.BIN to load; the two fields are read afterwards because they belong to that
        /// main instance.
        /// </summary>
        void Carica()
        {
            Durometro();
            ScriviParametriNelDurometro(ParametriValidi());
            m_Main = Connesso();
            m_Generali = Campo<frmParametriGenerali>(m_Main, "m_frmParametriGenerali");
            m_Dati = Campo<DiDataSet>(m_Main, "m_DiDataSet");
        }

        DataRow Riga(string tabella, int i)
        {
            return m_Dati.Tables[tabella].Rows[i];
        }

        /// <summary>
        /// The write menu item is the visible sign of unsaved changes: the tests expect it off
        /// after loading or a successful write and on after an edit.
        /// </summary>
        bool ScriviAbilitato
        {
            get { return Campo<ToolStripMenuItem>(m_Main, "mniScriviParametri").Enabled; }
        }

        /// <summary>
        /// Read from disk on every access, so before/after comparisons see what the file really
        /// holds.
        /// </summary>
        byte[] FileParametri
        {
            get { return File.ReadAllBytes(FileDurometro("PARMS.BIN")); }
        }

        /// <summary>
        /// The Tick between the two renames lets the main form see the durometer missing; the
        /// second Tick then sees it back and reloads the parameters from the file just written.
        /// </summary>
        void Ricollega()
        {
            Directory.Move(m_Durometro, m_Durometro + ".staccato");
            Tick(m_Main);
            Directory.Move(m_Durometro + ".staccato", m_Durometro);
            Tick(m_Main);
        }

        [Fact]
        public void Connessione_carica_i_parametri_nelle_finestre()
        {
            Carica();
            Assert.Equal("Durometro connesso", Campo<ToolStripStatusLabel>(m_Main, "tssLabel").Text);
            Assert.True(Globs.g_Parms_loaded);
            // Nothing has been edited yet, so writing stays disabled.
            Assert.False(ScriviAbilitato);

            Assert.Equal(10f, m_Generali.LeggiMmSfera());
            Assert.Equal(3000, m_Generali.LeggiKgCarico());
            Assert.Equal(7, m_Generali.LeggiHpMax());
            Assert.Equal(0.32f, m_Generali.LeggiQualityThre());
            Assert.Equal(68, m_Generali.LeggiDMax12pixUnits());

            Assert.Equal(32, m_Dati.Tables["CalibPoint"].Rows.Count);
            // Calibration rows are (mm, pix) pairs; row 3 is all zero, the form an unused row
            // takes.
            Assert.Equal(new object[] { 3f, 300f }, Riga("CalibPoint", 2).ItemArray);
            Assert.Equal(new object[] { 0f, 0f }, Riga("CalibPoint", 3).ItemArray);
            Assert.Equal(10, m_Dati.Tables["ConvertTab"].Rows.Count);
            Assert.Equal(1, Riga("ConvertTab", 0)["tipo"]);
            // The name keeps its NUL padding after loading, so only the prefix is compared.
            Assert.StartsWith("HRC\0", (string)Riga("ConvertTab", 0)["nome"]);
            // 640 = 10 conversion tables × 64 points, all in one table: point r of table t sits at
            // index t*64 + r. For example, index 1 is table 0, point 1.
            Assert.Equal(640, m_Dati.Tables["ConvertPoint"].Rows.Count);
            Assert.Equal(new object[] { 0, 200f, 30f }, Riga("ConvertPoint", 1).ItemArray);
        }

        [Fact]
        public void Checksum_errato_non_carica_nulla()
        {
            Durometro();
            ScriviParametriNelDurometro(ParametriValidi());
            byte[] b = FileParametri;
            // Flipping one bit of the first byte is enough for the checksum to fail.
            b[0] ^= 1;
            File.WriteAllBytes(FileDurometro("PARMS.BIN"), b);
            m_Main = NuovoMain();
            using (Dialoghi d = new Dialoghi("OK"))
            {
                // The main form is new and not yet connected; this Tick performs the connection
                // and triggers the error dialog.
                Tick(m_Main);
                Assert.Equal(new[] { "Parametri letti dal Durometro non validi (checksum errato)" }, d.Messaggi);
            }
            Assert.False(Globs.g_Parms_loaded);
            m_Dati = Campo<DiDataSet>(m_Main, "m_DiDataSet");
            // After the failed load the dataset still holds zeros.
            Assert.Equal(0f, Riga("CalibPoint", 0)["pix"]);
        }

        [Fact]
        public void Scollegato_svuota_i_dati_e_nasconde_le_finestre()
        {
            Carica();
            Invoca(m_Main, "ApriFinestreParametri");
            Directory.Move(m_Durometro, m_Durometro + ".staccato");
            Tick(m_Main);
            ToolStripStatusLabel stato = Campo<ToolStripStatusLabel>(m_Main, "tssLabel");
            Assert.False(Globs.g_USB_Connected);
            Assert.Equal("Durometro non collegato", stato.Text);
            // On disconnection the loaded data is cleared back to zero, not just hidden.
            Assert.Equal(0f, Riga("CalibPoint", 2)["pix"]);
            Assert.False(m_Generali.Visible);
            Assert.False(Campo<Form>(m_Main, "m_frmTabellaCalibrazione").Visible);
            // While disconnected each Tick toggles the status label's visibility, so two
            // consecutive ticks must differ.
            bool visibile = stato.Visible;
            Tick(m_Main);
            Assert.NotEqual(visibile, stato.Visible);
            // Puts the durometer directory back under its name.
            Directory.Move(m_Durometro + ".staccato", m_Durometro);
        }

        [Fact]
        public void Finestre_parametri_chiedono_la_password()
        {
            Carica();
            foreach (string finestra in new[] { "ParametriGenerali", "TabellaCalibrazione", "TabelleConversione", "SettaggiVari" })
            {
                // For each window the first call answers the password prompt with a wrong password
                // and gets the error; the second call cancels the prompt. Both calls must return
                // false.
                using (Dialoghi d = new Dialoghi("abc|OK", "OK", "Annulla"))
                {
                    Assert.False((bool)Invoca(m_Main, finestra));
                    Assert.False((bool)Invoca(m_Main, finestra));
                    Assert.Equal(new[] { "Falcon", "Password errata!", "Falcon" }, d.Messaggi);
                }
            }
            // A refused password never shows the window.
            Assert.False(m_Generali.Visible);
        }

        [Fact]
        public void Parametri_generali_mostrati_modificati_e_valori_di_default()
        {
            Carica();
            m_Generali.Show();
            Assert.Equal("7", Campo<TextBox>(m_Generali, "txt_hpMax").Text);
            Scrivi(m_Generali, "txt_hpMax", "8");
            Assert.True(Globs.g_Parms_changed);
            Assert.True(ScriviAbilitato);

            // Defaults are written into the text boxes; 0.32 is compared in the current culture's
            // number format.
            Clicca(m_Generali, "btnSetDefault");
            Assert.Equal(new[] { "10", "3000", "12", "6", "6", (0.32).ToString("#0.00"), "20", "68" },
                new[] { "txt_mmSfera", "txt_kgCarico", "txt_cmosGain8", "txt_hpMin", "txt_hpMax", "txt_qualityThre", "txt_dMin12pixUnits", "txt_dMax12pixUnits" }
                .Select(c => Campo<TextBox>(m_Generali, c).Text));
            // No answers are given, so the defaults must pass validation without showing any
            // dialog.
            using (Dialoghi d = new Dialoghi())
            {
                Assert.True(m_Generali.AreParametriGeneraliValidi());
                Assert.Empty(d.Messaggi);
            }
        }

        [Theory]
        [InlineData("txt_mmSfera", "abc", "Diametro penetratore non valido:\nabc\nInserire un valore numerico")]
        [InlineData("txt_kgCarico", "", "Carico applicato non valido:\n\nInserire un valore numerico")]
        [InlineData("txt_cmosGain8", "12,5", "Guadagno CMOS\ndeve essere un numero intero")]
        [InlineData("txt_cmosGain8", "40", "Guadagno CMOS fuori dai limiti (8-32)")]
        [InlineData("txt_hpMin", "1", "Emicorona minima deve essere un intero da 2 a 10")]
        [InlineData("txt_hpMax", "11", "Emicorona massima deve essere un intero da 2 a 10")]
        [InlineData("txt_hpMin", "7", "Emicorona massima minore della minima")]
        [InlineData("txt_qualityThre", "0,6", "Soglia di qualità fuori dai limiti (0,2-0,5)")]
        [InlineData("txt_dMin12pixUnits", "41", "Diametro min. impronta deve essere un intero da 5 a 40")]
        [InlineData("txt_dMax12pixUnits", "40", "Diametro MAX. impronta deve essere un intero da 41 a 70")]
        public void Parametri_generali_regole(string casella, string valore, string messaggio)
        {
            // A form built with a null argument, reset to defaults, so only the one bad value in
            // each case breaks a rule.
            frmParametriGenerali f = new frmParametriGenerali(null);
            Clicca(f, "btnSetDefault");
            // The comma in "12,5" and "0,6" becomes the culture's decimal separator, so these stay
            // decimals in any culture; the comma inside the expected messages is left as written.
            valore = valore.Replace(",", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
            // Only the first case contains "\nabc"; the rejected text is echoed on its own line.
            messaggio = messaggio.Replace("\nabc", "\n" + valore);
            Scrivi(f, casella, valore);
            using (Dialoghi d = new Dialoghi("OK"))
            {
                Assert.False(f.AreParametriGeneraliValidi());
                Assert.Equal(new[] { messaggio }, d.Messaggi);
            }
        }

        [Fact]
        public void Tabella_calibrazione_regole()
        {
            m_Dati = new DiDataSet();
            m_Dati.Popola_DataSetVuoto();
            frmTabellaCalibrazione f = new frmTabellaCalibrazione(m_Dati, null);
            using (Dialoghi d = new Dialoghi("OK", "OK", "OK", "OK"))
            {
                // Two full rows at the start make a valid table; each later invalid call shows
                // exactly one message, matched in order at the end.
                Riga("CalibPoint", 0).ItemArray = new object[] { 1f, 100f };
                Riga("CalibPoint", 1).ItemArray = new object[] { 2f, 200f };
                Assert.True(f.AreTabellaCalibrazioneValida());

                // One value zero and the other not: index 1 is reported as "Riga 2", so row
                // numbers in messages start at 1.
                Riga("CalibPoint", 1)["mm"] = 0f;
                Assert.False(f.AreTabellaCalibrazioneValida());

                Riga("CalibPoint", 1)["pix"] = 0f;
                // Row 1 is empty again, so row 5 filled after the empty rows 2–4 breaks the no-gap
                // rule.
                Riga("CalibPoint", 5).ItemArray = new object[] { 5f, 500f };
                Assert.False(f.AreTabellaCalibrazioneValida());

                // una cella svuotata nella griglia, poi una riga cancellata
                Riga("CalibPoint", 5).ItemArray = new object[] { DBNull.Value, 0f };
                Assert.False(f.AreTabellaCalibrazioneValida());
                // Deleting a row changes the row count, which is itself reported as an error.
                Riga("CalibPoint", 5).Delete();
                Assert.False(f.AreTabellaCalibrazioneValida());
                Assert.Equal(new[] { "Riga 2:  compilata a metà (i due valori vanno entrambi a zero o entrambi diversi da zero)",
                                     "Tabella di calibrazione: righe compilate dopo una riga vuota",
                                     "Riga 6:  Inserire un valore numerico",
                                     "Tabella di calibrazione: numero di righe errato, non aggiungere né cancellare righe" }, d.Messaggi);
            }
        }

        [Fact]
        public void Tabelle_conversione_regole()
        {
            m_Dati = new DiDataSet();
            m_Dati.Popola_DataSetVuoto();
            frmTabelleConversione f = new frmTabelleConversione(m_Dati, null);
            using (Dialoghi d = new Dialoghi("OK", "OK", "OK", "OK", "OK"))
            {
                // Columns are table number, mm_hb and outVal; index 0 is table 0, point 0, and
                // index 64 is table 1, point 0.
                Riga("ConvertPoint", 0).ItemArray = new object[] { 0, 100f, 20f };
                Riga("ConvertPoint", 64).ItemArray = new object[] { 1, 100f, 20f };
                Assert.True(f.AreTabelleConversioneValide());

                // Index 193 is table 3, point 1, reported as "riga 2"; a zero mm_hb with a
                // non-zero outVal is half filled.
                Riga("ConvertPoint", 3 * 64 + 1).ItemArray = new object[] { 3, 0f, 20f };
                Assert.False(f.AreTabelleConversioneValide());

                Riga("ConvertPoint", 3 * 64 + 1)["outVal"] = 0f;
                // Index 66 is table 1, point 2, filled while point 1 (index 65) is empty.
                Riga("ConvertPoint", 64 + 2).ItemArray = new object[] { 1, 300f, 40f };
                Assert.False(f.AreTabelleConversioneValide());

                // An empty cell is reported as a missing number for that point.
                Riga("ConvertPoint", 64 + 2)["mm_hb"] = DBNull.Value;
                Assert.False(f.AreTabelleConversioneValide());
                // Tables are numbered from 0 in messages, unlike their rows.
                Riga("ConvertTab", 0)["tipo"] = DBNull.Value;
                Assert.False(f.AreTabelleConversioneValide());
                Riga("ConvertTab", 9).Delete();
                Assert.False(f.AreTabelleConversioneValide());
                Assert.Equal(new[] { "Tabella conversione 3, riga 2:  compilata a metà (i due valori vanno entrambi a zero o entrambi diversi da zero)",
                                     "Tabella conversione 1: righe compilate dopo una riga vuota",
                                     "Tabella conversione 1, riga 3:  Inserire un valore numerico",
                                     "Tabella conversione 0, Tipo:  Inserire un valore numerico",
                                     "Tabelle di conversione: numero di righe errato, non aggiungere né cancellare righe" }, d.Messaggi);
            }
        }

        [Fact]
        public void Scrivi_parametri_dopo_una_modifica_valida()
        {
            Carica();
            byte[] prima = FileParametri;
            Scrivi(m_Generali, "txt_cmosGain8", "40");
            Assert.True(ScriviAbilitato);
            using (Dialoghi d = new Dialoghi("OK"))
            {
                // An invalid gain blocks the write, returns false and leaves the file byte for
                // byte as before.
                Assert.False((bool)Invoca(m_Main, "ScriviParametri"));
                Assert.Equal(new[] { "Guadagno CMOS fuori dai limiti (8-32)" }, d.Messaggi);
            }
            Assert.Equal(prima, FileParametri);

            // Valid edits to all three sources: the general form, a calibration row and a table
            // name.
            Scrivi(m_Generali, "txt_cmosGain8", "16");
            Riga("CalibPoint", 3).ItemArray = new object[] { 4f, 400f };
            Riga("ConvertTab", 1)["nome"] = "HV";
            using (Dialoghi d = new Dialoghi("OK"))
            {
                Assert.True((bool)Invoca(m_Main, "ScriviParametri"));
                Assert.Equal(new[] { "Parametri salvati in Durometro" }, d.Messaggi);
            }
            Assert.False(ScriviAbilitato);

            // Reloading from the file proves the edits were written and an untouched conversion
            // point kept its value.
            Ricollega();
            Assert.Equal(16, m_Generali.LeggiCmosGain8());
            Assert.Equal(new object[] { 4f, 400f }, Riga("CalibPoint", 3).ItemArray);
            Assert.StartsWith("HV\0", (string)Riga("ConvertTab", 1)["nome"]);
            Assert.Equal(new object[] { 0, 200f, 30f }, Riga("ConvertPoint", 1).ItemArray);
        }

        [Fact]
        public void Esci_con_modifiche_non_scritte()
        {
            Carica();
            Scrivi(m_Generali, "txt_cmosGain8", "16");
            using (Dialoghi d = new Dialoghi("Cancel"))
            {
                // Unsaved changes trigger a warning on close; Cancel keeps the form open.
                m_Main.Close();
                Assert.StartsWith("ATTENZIONE!\n\nNon avete scritto i parametri in Durometro", d.Messaggi.Single());
            }
            Assert.False(m_Main.IsDisposed);

            // "Yes" writes and then confirms; the form closes, and the test expects the durometer
            // link to be closed too.
            using (new Dialoghi("Yes", "OK"))
                m_Main.Close();
            Assert.True(m_Main.IsDisposed);
            InfoFWSerialCB info = new InfoFWSerialCB();
            Assert.False(CppCom.GetInfoFWSerialCB(ref info));

            // A new connection reads back the gain written on exit.
            m_Main = Connesso();
            m_Generali = Campo<frmParametriGenerali>(m_Main, "m_frmParametriGenerali");
            Assert.Equal(16, m_Generali.LeggiCmosGain8());
            byte[] scritti = FileParametri;
            Scrivi(m_Generali, "txt_cmosGain8", "20");
            // "No" closes without writing, so the file keeps the earlier contents.
            using (new Dialoghi("No"))
                m_Main.Close();
            Assert.True(m_Main.IsDisposed);
            Assert.Equal(scritti, FileParametri);
        }

        [Fact]
        public void Esci_con_scrittura_fallita_resta_aperto()
        {
            Carica();
            Scrivi(m_Generali, "txt_cmosGain8", "40");
            // "Yes" tries to write; validation fails with the second dialog, so the close is
            // abandoned.
            using (Dialoghi d = new Dialoghi("Yes", "OK"))
            {
                m_Main.Close();
                Assert.Equal("Guadagno CMOS fuori dai limiti (8-32)", d.Messaggi[1]);
            }
            Assert.False(m_Main.IsDisposed);
        }
    }
}
