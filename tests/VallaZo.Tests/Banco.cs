/*
 * Shared test harness for the form tests. Each test gets a new Banco: its constructor makes a
 * unique temp root, writes the language and backup-folder files in the startup folder and resets
 * the Globs state, and Dispose disposes every open form and deletes that root. Durometro builds a
 * device folder (INFO.TXT, SD\INDEX.BIN, SD\NNN.BMP) and publishes its path in USBDRIVER_DEVICE,
 * and the tests read that folder to check what the program wrote back. Invoca and Campo reach
 * private methods and fields by reflection. Dialoghi answers the modal windows the code under test
 * opens, using a 50 ms timer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VallaZo.Tests
{
    /// <summary>
    /// Banco di prova: il durometro della stand-in (una cartella in USBDRIVER_DEVICE), la finestra
    /// principale col timer fermo, e l'accesso ai membri privati delle finestre.
    /// </summary>
    public abstract class Banco : IDisposable
    {
        protected static readonly string s_Lingua = Path.Combine(Application.StartupPath, "lng.lng");
        protected static readonly string s_Config = Path.Combine(Application.StartupPath, Globs.g_OtherSettingsConfigFileName);
        protected readonly string m_Durometro;
        protected readonly string m_Backup;

        protected Banco()
        {
            // The "N" format gives 32 hex digits without hyphens, so every test has its own root.
            // Only the backup folder is created now, because the config file written below points
            // at it; the device folder appears only when Durometro is called.
            string radice = Path.Combine(Path.GetTempPath(), "vallazo-" + Guid.NewGuid().ToString("N"));
            m_Durometro = Path.Combine(radice, "durometro");
            m_Backup = Path.Combine(radice, "backup");
            Directory.CreateDirectory(m_Backup);
            File.WriteAllText(s_Lingua, "it-IT\n");
            File.WriteAllText(s_Config, m_Backup + "\n");
            // No device is connected unless the test calls Durometro.
            Environment.SetEnvironmentVariable("USBDRIVER_DEVICE", null);
            Globs.g_Parms = new Parametri();
            Globs.g_Parms_loaded = false;
            Globs.g_Parms_changed = false;
            Globs.g_USB_Connected = false;
            Globs.g_Ultima_Impronta_Selezionata = 0;
        }

        public void Dispose()
        {
            Globs.g_Parms_changed = false;
            // Copied to a list first because disposing a form removes it from OpenForms during the
            // loop.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                f.Dispose();
            Environment.SetEnvironmentVariable("USBDRIVER_DEVICE", null);
            // The parent of m_Durometro is the temp root, so this recursive delete removes both
            // the device folder and the backup folder.
            Directory.Delete(Path.GetDirectoryName(m_Durometro), true);
        }

        protected static string Str(string chiave)
        {
            return Globs.g_LocRM.GetString(chiave);
        }

        // ---------- il durometro della stand-in

        /// <summary>Collega un durometro col firmware dato e n impronte sulla SDCard.</summary>
        protected void Durometro(int n = 0, string info = "1000001 5 2")
        {
            // For n prints, INDEX.BIN gets n records with commessa 1000+i, odd i valid and even i
            // not valid, and each i gets SD\NNN.BMP (i=1 gives 001.BMP). The default info line is
            // read back by the tests as serial 1000001, firmware 5.02. A second call truncates
            // INDEX.BIN but leaves any higher-numbered BMP files in place.
            Directory.CreateDirectory(Path.Combine(m_Durometro, "SD"));
            File.WriteAllText(Path.Combine(m_Durometro, "INFO.TXT"), info + "\n");
            using (BinaryWriter w = new BinaryWriter(File.Create(Path.Combine(m_Durometro, "SD", "INDEX.BIN"))))
                for (int i = 1; i <= n; i++)
                    ScriviImpronta(w, 1000 + i, i % 2 == 1);
            for (int i = 1; i <= n; i++)
                File.WriteAllBytes(Path.Combine(m_Durometro, "SD", i.ToString("000") + ".BMP"), Bitmap(i));
            Environment.SetEnvironmentVariable("USBDRIVER_DEVICE", m_Durometro);
        }

        protected string FileDurometro(string nome)
        {
            return Path.Combine(m_Durometro, nome);
        }

        /// <summary>Un record ResultsImpronte di 124 byte.</summary>
        static void ScriviImpronta(BinaryWriter w, int commessa, bool valida)
        {
            w.Write(commessa);
            foreach (int t in new[] { 5, 6, 7, 8, 2, 124, 5, 67, 0 })
                w.Write(t);
            w.Write(1000001);
            foreach (short s in new short[] { 5, 2, 100, 102, 80, 120 })
                w.Write(s);
            foreach (float f in new float[] { 0.4f, 40, 3.5f, 285, 30 })
                w.Write(f);
            foreach (short s in new short[] { 10, 90, 20, 68, 50, 200 })
                w.Write(s);
            w.Write(0.3f);
            foreach (short s in new short[] { 6, 6, 12 })
                w.Write(s);
            w.Write(new byte[] { 1, 1, 1, 1, 1, (byte)(valida ? 1 : 0) });
            w.Write(Ascii("HRC", 13));
            w.Write(Ascii("HRC", 5));
            w.Write(new byte[2]);
        }

        /// <summary>
        /// A fixed-length field of n bytes, zero-padded after the ASCII text: "HRC" into 5 bytes
        /// gives H, R, C, 0, 0.
        /// </summary>
        static byte[] Ascii(string s, int n)
        {
            byte[] b = new byte[n];
            System.Text.Encoding.ASCII.GetBytes(s, 0, s.Length, b, 0);
            return b;
        }

        /// <summary>La bitmap 8 bit 1024x1024 dell'impronta n: il grigio del pixel k vale k*7+n.</summary>
        protected static byte[] Bitmap(int n)
        {
            byte[] b = new byte[1049654];
            b[0] = (byte)'B';
            b[1] = (byte)'M';
            for (int k = 0; k < 1048576; k++)
                b[1078 + k] = (byte)(k * 7 + n);
            return b;
        }

        /// <summary>Parametri validi scritti nel durometro come li scrive il programma.</summary>
        protected static Parametri ParametriValidi()
        {
            CalibPoint_t[] cal = new CalibPoint_t[Globs.g_NCALIB_POINTS];
            for (int i = 0; i < 3; i++)
            {
                cal[i].pix = 100 * (i + 1);
                cal[i].mm = i + 1;
            }
            ConvertTab_t[] conv = new ConvertTab_t[Globs.g_NCONVERT_TABLES];
            for (int t = 0; t < conv.Length; t++)
            {
                ConvertPoint_t[] punti = new ConvertPoint_t[Globs.g_NCONVERT_POINTS];
                if (t == 0)
                {
                    punti[0].mm_hb = 100; punti[0].outVal = 20;
                    punti[1].mm_hb = 200; punti[1].outVal = 30;
                }
                conv[t] = new ConvertTab_t(t == 0 ? 1 : 0, Globs.StriToc(t == 0 ? "HRC" : "", 12), Globs.StriToc(t == 0 ? "HRC" : "", 4), t == 0 ? 2 : 0, punti);
            }
            return new Parametri(10, 3000, 12, 6, 7, 0.32f, new CalibTab_t(3, cal), conv, 0, 20, 68, 0, 0, 0, 0, 0);
        }

        protected void ScriviParametriNelDurometro(Parametri p)
        {
            // The checksum is computed on the finished struct just before sending, so it must come
            // after every field is set. The handle is then closed so the program under test can
            // open the device itself.
            Assert.True(CppCom.ConnectToDevice(true));
            p.CheckSum = CppCom.CalcolaChecksumParms(ref p);
            Assert.True(CppCom.SendParms(ref p));
            CppCom.ChiudiHandle();
        }

        // ---------- la finestra principale

        /// <summary>La finestra principale come la crea Program.Main, col timer fermo.</summary>
        protected static frmMain NuovoMain()
        {
            // The timer is stopped before Show so it never fires on its own, and tests advance it
            // one step at a time with Tick.
            frmMain m = new frmMain();
            Campo<Timer>(m, "tmrMain").Stop();
            m.Show();
            return m;
        }

        /// <summary>Un giro del timer da 500 ms.</summary>
        protected static void Tick(frmMain m)
        {
            // Calls the handler directly, then stops the timer again in case the handler started
            // it.
            Invoca(m, "tmrMain_Tick", m, EventArgs.Empty);
            Campo<Timer>(m, "tmrMain").Stop();
        }

        /// <summary>Primo giro del timer: connessione e parametri.</summary>
        protected static frmMain Connesso()
        {
            frmMain m = NuovoMain();
            Tick(m);
            return m;
        }

        /// <summary>Secondo giro: firmware e backup.</summary>
        protected static frmMain Collegato()
        {
            frmMain m = Connesso();
            Tick(m);
            return m;
        }

        internal static object Invoca(object o, string metodo, params object[] argomenti)
        {
            try
            {
                // Looks the method up by name alone, public or not. The TargetInvocationException
                // wrapper is removed so a test sees the exception the method itself threw.
                return o.GetType().GetMethod(metodo, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, argomenti);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        internal static T Campo<T>(object o, string nome)
        {
            return (T)o.GetType().GetField(nome, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        /// <summary>Il bottone di una finestra aperta.</summary>
        protected static void Clicca(Form form, string bottone)
        {
            // The form is shown first because PerformClick does nothing on a button that cannot be
            // selected, as it cannot while its form is hidden.
            form.Show();
            Campo<Button>(form, bottone).PerformClick();
        }

        protected static void Scrivi(Form form, string casella, string testo)
        {
            Campo<TextBox>(form, casella).Text = testo;
        }
    }

    /// <summary>
    /// Risponde alle finestre modali (MessageBox, input box, dialoghi di stampa e cartelle) che si
    /// aprono mentre è attivo: ogni risposta è il testo del bottone da premere, "testo|bottone"
    /// scrive prima il testo nella casella. Messaggi raccoglie i testi delle finestre.
    /// </summary>
    public sealed class Dialoghi : IDisposable
    {
        /// <summary>
        /// Answers are used in order, one for each new modal window.
        /// </summary>
        readonly Queue<string> m_Risposte;
        /// <summary>
        /// Each window is handled once, even if it stays open over several ticks.
        /// </summary>
        readonly HashSet<Form> m_Viste = new HashSet<Form>();
        readonly Timer m_Timer = new Timer();
        public readonly List<string> Messaggi = new List<string>();
        public readonly List<Form> Finestre = new List<Form>();

        public Dialoghi(params string[] risposte)
        {
            m_Risposte = new Queue<string>(risposte);
            // A Windows Forms timer also ticks inside the loop of a modal ShowDialog, so Rispondi
            // runs while the code under test is blocked waiting for that window.
            m_Timer.Interval = 50;
            m_Timer.Tick += Rispondi;
            m_Timer.Start();
        }

        public void Dispose()
        {
            // After this, windows that open are left for the caller to close.
            m_Timer.Dispose();
        }

        void Rispondi(object sender, EventArgs e)
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!f.Visible || !f.Modal || m_Viste.Contains(f))
                    continue;
                m_Viste.Add(f);
                Finestre.Add(f);
                // A form with a private msgbox_text field gives that text; any other gives its
                // title, so the input box is recorded as "Falcon".
                FieldInfo testo = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                Messaggi.Add(testo != null ? (string)testo.GetValue(f) : f.Text);
                // Once the answers run out, each further window is closed without pressing any
                // button.
                if (m_Risposte.Count == 0)
                {
                    f.Close();
                    continue;
                }
                // "7654321|OK" splits into the text to enter and the button to press. A single
                // part such as "Yes" is only the button.
                string[] r = m_Risposte.Dequeue().Split('|');
                // A form with a private "owner" field is treated as a folder dialog, and the path
                // goes into that FolderBrowserDialog's SelectedPath. Other forms get the text in
                // their first TextBox, searched depth-first.
                FieldInfo dialogo = f.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic);
                if (r.Length == 2 && dialogo != null)
                    ((FolderBrowserDialog)dialogo.GetValue(f)).SelectedPath = r[0];
                else if (r.Length == 2)
                    Controlli(f).OfType<TextBox>().First().Text = r[0];
                // "&" is removed so mnemonic captions such as "&Yes" match "Yes". If no caption
                // matches, the form's AcceptButton is clicked.
                Button b = Controlli(f).OfType<Button>().FirstOrDefault(x => x.Text.Replace("&", "") == r[r.Length - 1]);
                if (b != null)
                    b.PerformClick();
                else
                    ((Button)f.AcceptButton).PerformClick();
            }
        }

        /// <summary>
        /// Yields every descendant control in pre-order: each child, then that child's own
        /// children, recursively.
        /// </summary>
        static IEnumerable<Control> Controlli(Control c)
        {
            foreach (Control figlio in c.Controls)
            {
                yield return figlio;
                foreach (Control nipote in Controlli(figlio))
                    yield return nipote;
            }
        }
    }
}
