/*
 * Tests of the device-level commands: the firmware compatibility check on the timer's second tick,
 * sending the PC clock, and setting and reading the serial number. Each test builds a device
 * folder through Banco and checks both the messages collected by Dialoghi and the files the
 * program writes back into that folder (CLOCK.TXT, INFO.TXT).
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace VallaZo.Tests
{
    /// <summary>Firmware, orario e numero di serie del durometro (jobs 3, 5, 16, 18).</summary>
    public class DurometroTests : Banco
    {
        [Fact]
        public void Firmware_non_compatibile_avvisa_e_chiude()
        {
            // Firmware 4.07 is incompatible, and the message shows it as "4.07".
            Durometro(1, "1000001 4 7");
            frmMain main = Connesso();
            // l'utente ha guardato l'impronta con lo Zoom, chiuso le finestre e cancellato la SDCard
            Invoca(main, "VistaImpronte", true);
            frmElencoImpronte elenco = Campo<frmElencoImpronte>(main, "m_frmElencoImpronte");
            Campo<System.Windows.Forms.ListBox>(elenco, "lstElencoImpronte").SelectedIndex = 0;
            Clicca(elenco, "btnZoom");
            elenco.p_frmContenitoreImpronta.Close();
            elenco.Close();
            Assert.False(elenco.p_frmContenitoreImpronta.IsDisposed);
            using (new Dialoghi("Yes"))
                Invoca(main, "CancellaTuttaSDCard");
            using (Dialoghi d = new Dialoghi("OK"))
            {
                // The second tick runs the firmware check: the warning is shown, and the main
                // window and the hidden zoom window are disposed.
                Tick(main);
                Assert.Equal("4.07: Versione FW non compatibile con questa base software - prego aggiornare", d.Messaggi.First());
            }
            Assert.True(main.IsDisposed);
            Assert.True(elenco.p_frmContenitoreImpronta.IsDisposed);
            System.Windows.Forms.Application.DoEvents(); // consuma il WM_QUIT di Application.Exit
        }

        [Fact]
        public void Firmware_5_non_avvisa()
        {
            // Firmware 5.00 passes both ticks without any message and without closing.
            Durometro(0, "1000001 5 0");
            using (Dialoghi d = new Dialoghi())
            {
                frmMain main = Collegato();
                Assert.Empty(d.Messaggi);
                Assert.False(main.IsDisposed);
            }
        }

        [Fact]
        public void Setta_orario_manda_l_ora_del_PC()
        {
            Durometro();
            frmMain main = Connesso();
            DateTime prima = DateTime.Now;
            using (Dialoghi d = new Dialoghi("OK"))
            {
                Assert.True((bool)Invoca(main, "SettaOrario"));
                Assert.StartsWith("Orario impostato nel Durometro: ", d.Messaggi.Single());
            }
            // CLOCK.TXT holds six space-separated ints in tm order: seconds, minutes, hours, day,
            // month from 0, years since 1900.
            int[] t = File.ReadAllText(FileDurometro("CLOCK.TXT")).Split(' ').Select(int.Parse).ToArray();
            DateTime inviato = new DateTime(t[5] + 1900, t[4] + 1, t[3], t[2], t[1], t[0]);
            // The lower bound is one second early because the sent time carries whole seconds
            // only, while prima has a fraction.
            Assert.InRange(inviato, prima.AddSeconds(-1), DateTime.Now);
        }

        [Fact]
        public void Setta_orario_senza_durometro()
        {
            frmMain main = Connesso();
            using (Dialoghi d = new Dialoghi("OK"))
            {
                Assert.False((bool)Invoca(main, "SettaOrario"));
                Assert.Equal(new[] { "Durometro non connesso" }, d.Messaggi);
            }
        }

        [Fact]
        public void Numero_di_serie_impostato_e_mostrato_dalle_info()
        {
            Durometro();
            frmMain main = Connesso();
            // Three answers: type 7654321 and press OK in the input box, OK on the confirmation,
            // and OK on the info box. The input box is recorded by its title "Falcon".
            using (Dialoghi d = new Dialoghi("7654321|OK", "OK", "OK"))
            {
                Assert.True((bool)Invoca(main, "ImpostaSerialNumber"));
                Assert.True((bool)Invoca(main, "InfoFWSNumberDurometro"));
                Assert.Equal(new[] { "Falcon", "Numero di serie impostato: 7654321", "S/N Durometro: 7654321\nVersione Firmware: 5.02" }, d.Messaggi);
            }
            Assert.Equal("7654321 5 2", File.ReadAllText(FileDurometro("INFO.TXT")).Trim());
        }

        [Fact]
        public void Numero_di_serie_non_valido_o_annullato()
        {
            Durometro();
            frmMain main = Connesso();
            // "12ab" is rejected with "Numero non valido", and the second input box is cancelled.
            // Both calls return false and INFO.TXT keeps its serial.
            using (Dialoghi d = new Dialoghi("12ab|OK", "OK", "Annulla"))
            {
                Assert.False((bool)Invoca(main, "ImpostaSerialNumber"));
                Assert.Equal("Numero non valido", d.Messaggi[1]);
                Assert.False((bool)Invoca(main, "ImpostaSerialNumber"));
                Assert.Equal(3, d.Messaggi.Count);
            }
            Assert.Equal("1000001 5 2", File.ReadAllText(FileDurometro("INFO.TXT")).Trim());
        }
    }
}
