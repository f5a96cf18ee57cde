/*
 * xUnit tests that drive the real main window and its child forms through the Banco harness. They
 * cover the startup run through the assembly entry point, second-instance detection by process
 * name, the language switch, the info box, the help window and the backup-folder setting. Modal
 * boxes are answered by Dialoghi. Each test checks both the visible text and the files in the
 * startup folder that the program reads at its next start.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace VallaZo.Tests
{
    /// <summary>Avvio, lingua, informazioni, aiuto e settaggi vari (jobs 1, 7, 12, 17, 19).</summary>
    public class AvvioTests : Banco
    {
        /// <summary>
        /// The assembly version as text, which the status bar must show after "Ver." and the info
        /// box after "Vers. ".
        /// </summary>
        static string Versione
        {
            get { return typeof(frmMain).Assembly.GetName().Version.ToString(); }
        }

        [Fact]
        public void Avvio_mostra_la_finestra_principale_in_italiano_con_la_versione()
        {
            frmMain main = null;
            // A Windows Forms timer ticks on the UI thread, so it runs inside the message loop
            // started by the entry point below. Every 50 ms it looks for the main window until it
            // appears, checks it, and closes it to end that loop.
            Timer t = new Timer();
            t.Interval = 50;
            t.Tick += delegate
            {
                main = Application.OpenForms.OfType<frmMain>().FirstOrDefault();
                if (main == null)
                    return;
                t.Stop();
                Assert.Equal("Comandi", Campo<ToolStripMenuItem>(main, "mniComandi").Text);
                Assert.Equal("Sfoglia impronte", Campo<ToolStripMenuItem>(main, "mniVistaImpronte").Text);
                Assert.Equal("Chiudi applicazione", Campo<ToolStrip>(main, "tsBottoni").Items["tsbEsci"].ToolTipText);
                Assert.Equal("Ver." + Versione, Campo<ToolStripStatusLabel>(main, "toolStripStatusLabelVersion").Text);
                main.Close();
            };
            t.Start();
            // Blocks until the application's message loop ends, which only happens once the tick
            // above has closed the main window.
            typeof(frmMain).Assembly.EntryPoint.Invoke(null, null);
            t.Dispose();
            // main being set proves the timer found the window, and IsDisposed proves that closing
            // it ended the run.
            Assert.NotNull(main);
            Assert.True(main.IsDisposed);
        }

        [Fact]
        public void Seconda_istanza_riconosciuta_dal_nome_del_processo()
        {
            // Two processes named "sleep" make SecondaIstanzaProcesso see more than one instance.
            // The test process itself is the only one with its name, so that call gives false.
            // They are killed in finally so a failed assert does not leave them running.
            Process[] p = { Process.Start("sleep", "30"), Process.Start("sleep", "30") };
            try
            {
                Assert.True(Globs.SecondaIstanzaProcesso("sleep"));
                Assert.False(Globs.SecondaIstanzaProcesso(Process.GetCurrentProcess().ProcessName));
            }
            finally
            {
                foreach (Process x in p)
                    x.Kill();
            }
        }

        [Fact]
        public void Cambia_lingua_scrive_lng_e_chiude_poi_il_nuovo_avvio_la_usa()
        {
            frmMain main = NuovoMain();
            using (Dialoghi d = new Dialoghi("OK"))
            {
                // Dialoghi presses OK on the notice. The method writes "en-US" as the first line
                // of the language file and closes the main window.
                Invoca(main, "SettaInglese");
                Assert.Equal(new[] { "La nuova lingua sarà usata al prossimo avvio: il programma ora si chiude." }, d.Messaggi);
            }
            Assert.Equal("en-US", File.ReadAllLines(s_Lingua)[0]);
            Assert.True(main.IsDisposed);

            // A new main window reads the language file when it is built, so the menu now shows
            // the English text.
            main = NuovoMain();
            Assert.Equal("Commands", Campo<ToolStripMenuItem>(main, "mniComandi").Text);
            using (new Dialoghi("OK"))
                Invoca(main, "SettaItaliano");
            Assert.Equal("it-IT", File.ReadAllLines(s_Lingua)[0]);

            main = NuovoMain();
            Assert.Equal("Comandi", Campo<ToolStripMenuItem>(main, "mniComandi").Text);
        }

        [Fact]
        public void Info_mostra_la_versione()
        {
            frmMain main = NuovoMain();
            using (Dialoghi d = new Dialoghi("OK"))
            {
                Invoca(main, "InfoVallaZo");
                Assert.Contains("Vers. " + Versione, d.Messaggi.Single());
            }
        }

        [Fact]
        public void Aiuto_delle_finestre_parametri_mostra_il_capitolo()
        {
            frmMain main = NuovoMain();
            // Each parameter form is a private field of the main window. Globs.g_FrmHelp is one
            // shared help window whose title and text are replaced at each help click.
            Clicca(Campo<frmParametriGenerali>(main, "m_frmParametriGenerali"), "btnHelp");
            Assert.True(Globs.g_FrmHelp.Visible);
            Assert.Equal("Parametri Generali", Globs.g_FrmHelp.Text);
            Assert.StartsWith("Parametri generali\n\nDiametro penetratore [mm]\n", Campo<Label>(Globs.g_FrmHelp, "lblTesto").Text);

            Clicca(Campo<frmTabellaCalibrazione>(main, "m_frmTabellaCalibrazione"), "btnHelp");
            Assert.Equal("Calibrazione pix - mm", Globs.g_FrmHelp.Text);
            Assert.StartsWith("Ogni riga associa un diametro in pixel", Campo<Label>(Globs.g_FrmHelp, "lblTesto").Text);

            Clicca(Campo<frmTabelleConversione>(main, "m_frmTabelleConversione"), "btnHelp");
            Assert.Equal("Tabella conversione", Globs.g_FrmHelp.Text);
            Assert.Contains("La prima riga a zero chiude la tabella", Campo<Label>(Globs.g_FrmHelp, "lblTesto").Text);

            Clicca(Campo<frmSettaggiVari>(main, "m_frmSettaggiVari"), "btnHelp");
            Assert.Equal("Settaggi vari", Globs.g_FrmHelp.Text);
            Assert.StartsWith("Cartella backup impronte:", Campo<Label>(Globs.g_FrmHelp, "lblTesto").Text);
        }

        [Fact]
        public void Settaggi_vari_cartella_di_backup_dal_file_o_di_default()
        {
            // Built with a literal backslash, so the expected default is the Personal folder
            // followed by "\Falcon".
            string predefinita = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Falcon";

            // The Banco constructor wrote the existing m_Backup as the first config line, so it is
            // adopted as is.
            new frmSettaggiVari();
            Assert.Equal(m_Backup, Globs.g_BackupFolder);

            // A config line naming a folder that does not exist makes the form fall back to the
            // default and show it in the text box.
            File.WriteAllText(s_Config, Path.Combine(m_Backup, "sparita") + "\n");
            frmSettaggiVari f = new frmSettaggiVari();
            Assert.Equal(predefinita, Globs.g_BackupFolder);
            Assert.Equal(predefinita, Campo<TextBox>(f, "txt_CartellaBackup").Text);

            // With no config file the default is used, written as the new first line, and its
            // folder created.
            File.Delete(s_Config);
            new frmSettaggiVari();
            Assert.Equal(predefinita, Globs.g_BackupFolder);
            Assert.Equal(predefinita, File.ReadAllLines(s_Config)[0]);
            Assert.True(Directory.Exists(predefinita));
        }

        [Fact]
        public void Settaggi_vari_cambia_cartella_col_dialogo()
        {
            string nuova = Path.Combine(m_Backup, "nuova");
            Directory.CreateDirectory(nuova);
            frmSettaggiVari f = new frmSettaggiVari();
            // Cancel in the folder dialog leaves the folder unchanged. "nuova|OK" below puts the
            // path into the dialog before pressing OK, and the new path reaches the global, the
            // text box and the first config line.
            using (new Dialoghi("Cancel"))
                Clicca(f, "btn_CambiaCartellaBackup");
            Assert.Equal(m_Backup, Globs.g_BackupFolder);

            using (new Dialoghi(nuova + "|OK"))
                Clicca(f, "btn_CambiaCartellaBackup");
            Assert.Equal(nuova, Globs.g_BackupFolder);
            Assert.Equal(nuova, Campo<TextBox>(f, "txt_CartellaBackup").Text);
            Assert.Equal(nuova, File.ReadAllLines(s_Config)[0]);
        }
    }
}
