/*
 * Runs the main window of a desktop tool that drives an instrument over USB through CppCom. It
 * reads the device's parameter block into Globs.g_Parms, shows it in child forms, and writes it
 * back with a checksum. It also sets the device clock and serial number, and reads or erases the
 * record index kept on the device's SD card. A 500 ms timer owns the connection state: it
 * connects, loads parameters, checks the firmware major version, saves any stored records and
 * resets everything on disconnect. The methods share state through Globs.g_USB_Connected,
 * g_Parms_loaded and g_Parms_changed. Writing is refused until a read has set g_Parms_loaded, and
 * SettaStatoParametriCambiati does nothing until then either.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Threading;
using System.Globalization;
using System.Resources;
using System.Reflection;
using System.Media;

namespace VallaZo
{
   public partial class frmMain : System.Windows.Forms.Form
   {

      public frmMain()
      {
         // The order matters. InitializeComponent builds the controls, Inizializza then sets the
         // thread's UI culture, and only after that does LabelControlliForm look up localized
         // texts, so those texts come out in the chosen language. The designer enables tmrMain,
         // but its Tick is raised on the UI thread and cannot run until the message loop starts.
         InitializeComponent();
         Inizializza();
         LabelControlliForm();
      }//frmMain

      /// <summary>
      /// Overwrites the texts applied from the designer resources with strings from Globs.g_LocRM.
      /// The toolbar buttons are found by item name, and the ToolStripItemCollection string indexer
      /// returns null for an unknown name, so renaming a button in the designer makes the matching
      /// line throw NullReferenceException.
      /// </summary>
      private void LabelControlliForm()
      {

         mniComandi.Text = Globs.g_LocRM.GetString("str_030"); // "Comandi";
         mniSettaOrario.Text = Globs.g_LocRM.GetString("str_031"); // "Setta orario";
         mniScriviParametri.Text = Globs.g_LocRM.GetString("str_032"); // "Scrivi Parametri";
         mniCambiaLingua.Text = Globs.g_LocRM.GetString("str_114"); // "Cambia lingua";
         mniSettaItaliano.Text = Globs.g_LocRM.GetString("str_115"); // "Italiano";
         mniSettaInglese.Text = Globs.g_LocRM.GetString("str_116"); // "Inglese";
         mniEsci.Text = Globs.g_LocRM.GetString("str_033"); // "Esci";
         mniParametri.Text = Globs.g_LocRM.GetString("str_034"); // "Parametri";
         mniParametriGenerali.Text = Globs.g_LocRM.GetString("str_035"); // "Parametri Generali";
         mniTabellaCalibrazione.Text = Globs.g_LocRM.GetString("str_036"); // "Tabella calibrazione";
         mniTabelleConversione.Text = Globs.g_LocRM.GetString("str_037"); // "Tabelle conversione";
         mniSettaggiVari.Text = Globs.g_LocRM.GetString("str_135"); // "Settaggi vari";
         mniSDCard.Text = Globs.g_LocRM.GetString("str_038"); // "SDCard";
         mniVistaImpronte.Text = Globs.g_LocRM.GetString("str_039"); // "Sfoglia impronte";
         mniCancellaTuttaSDCard.Text = Globs.g_LocRM.GetString("str_040"); // "Cancella tutta la SDCard";
         mniFWSNumberDurometro.Text = Globs.g_LocRM.GetString("str_041"); // "FW Vers. S/N Durom. ...";
         mniInfoVallaZo.Text = Globs.g_LocRM.GetString("str_042"); // "Info...";

         tsBottoni.Items[@"tsbSettaOrario"].ToolTipText = Globs.g_LocRM.GetString("str_111"); // "Setta ora e data in Durometro";
         tsBottoni.Items[@"tsbScriviParametri"].ToolTipText = Globs.g_LocRM.GetString("str_032"); // "Scrivi Parametri";
         tsBottoni.Items[@"tbbVistaImpronte"].ToolTipText = Globs.g_LocRM.GetString("str_112"); // "Vista impronte salvate su SDCard";
         tsBottoni.Items[@"tsbEsci"].ToolTipText = Globs.g_LocRM.GetString("str_113"); // "Chiudi applicazione";

      }//LabelControlliForm

      /// <summary>
      /// Picks the UI culture from the first line of lng.lng in the startup folder. A missing file,
      /// a null line or a name that CultureInfo rejects (its constructor throws and the exception
      /// is caught) all leave the current UI culture in place. It then builds each child form once,
      /// hooks Closing and zeroes the general parameter fields.
      /// </summary>
      private void Inizializza()
      {

         //Controllo cultura lingua

         string lt = "";

         if (System.IO.File.Exists(m_LanguageSet))
         {

            lt = Globs.LeggiRiga(m_LanguageSet);

            if (lt == null)
            {
               // Assigning CultureInfo.CurrentUICulture back to the current thread keeps the
               // culture the thread already had. The same holds for the two fallbacks below.
               System.Threading.Thread.CurrentThread.CurrentUICulture = CultureInfo.CurrentUICulture;
            }
            else
            {
               try
               {
                  // For example, a file whose first line is "en-US" gives English resources, and
                  // "it-IT" gives Italian. SettaItaliano and SettaInglese write these two names.
                  Thread.CurrentThread.CurrentUICulture = new CultureInfo(lt);
               }
               catch
               {
                  System.Threading.Thread.CurrentThread.CurrentUICulture = CultureInfo.CurrentUICulture;
               }

            }//else
         }
         else
         {
            System.Threading.Thread.CurrentThread.CurrentUICulture = CultureInfo.CurrentUICulture;
         }

         // The calibration and conversion forms receive the same m_DiDataSet instance, so the
         // tables they edit are the ones ControlliUtente_gParms later reads by row position.
         m_frmParametriGenerali = new frmParametriGenerali(this);
         m_frmTabellaCalibrazione = new frmTabellaCalibrazione(m_DiDataSet, this);
         m_frmTabelleConversione = new frmTabelleConversione(m_DiDataSet, this);
         m_frmElencoImpronte = new frmElencoImpronte();
         m_frmSettaggiVari = new frmSettaggiVari();
         // The help window is kept in Globs so that MostraAiuto always reuses one instance.
         Globs.g_FrmHelp = new frmHelp();

         // frmMain_Closing can set Cancel, so every path that calls Close, including the language
         // switches, may leave the window open.
         this.Closing += new CancelEventHandler(this.frmMain_Closing);

         Reset_ControlliUtente();
         // Shows the assembly version, for example "Ver.1.2.0.0" for version 1.2.0.0.
         toolStripStatusLabelVersion.Text = "Ver." + Assembly.GetExecutingAssembly().GetName().Version;

      }//Inizializza

      /// <summary>
      /// Gives the parameter forms defined empty content before any device read: empty dataset
      /// tables and the eight general values set to 0. The disconnect branch of the timer empties
      /// the dataset again but does not rewrite these zeros.
      /// </summary>
      private void Reset_ControlliUtente()
      {
         m_DiDataSet.Popola_DataSetVuoto();
         m_frmParametriGenerali.ScriviMmSfera(0);
         m_frmParametriGenerali.ScriviKgCarico(0);
         m_frmParametriGenerali.ScriviCmosGain8(0);
         m_frmParametriGenerali.ScriviHpMin(0);
         m_frmParametriGenerali.ScriviHpMax(0);
         m_frmParametriGenerali.ScriviQualityThre(0);
         m_frmParametriGenerali.ScriviDMin12pixUnits(0);
         m_frmParametriGenerali.ScriviDMax12pixUnits(0);
      }

      //Menu Comandi
      private void mniSettaOrario_Click(object sender, System.EventArgs e)
      {
         SettaOrario();
      }

      //Menu Comandi
      private void mniSettaItaliano_Click(object sender, System.EventArgs e)
      {
         SettaItaliano();
      }

      //Menu Comandi
      private void mniSettaInglese_Click(object sender, System.EventArgs e)
      {
         SettaInglese();
      }

      /// <summary>
      /// The menu item and tsbScriviParametri both call ScriviParametri. SettaStatoParametriSalvati
      /// and SettaStatoParametriCambiati enable and disable the two together.
      /// </summary>
      private void mniScriviParametri_Click(object sender, System.EventArgs e)
      {
         ScriviParametri();
      }//mniScriviParametri_Click

      //Menu Parametri

      private void mniParametriGenerali_Click(object sender, System.EventArgs e)
      {
         ParametriGenerali();
      }//mniParametriGenerali_Click

      private void mniTabellaCalibrazione_Click(object sender, System.EventArgs e)
      {
         TabellaCalibrazione();
      }//mniTabellaCalibrazione_Click

      private void mniTabelleConversione_Click(object sender, System.EventArgs e)
      {
         TabelleConversione();
      }//mniTabelleConversione_Click

      //Menu SDCard

      private void mniVistaImpronte_Click(object sender, System.EventArgs e)
      {
         // Called with true, so the list window is shown and each failure is reported in
         // lblMessaggiMain, unlike the silent call made by the timer.
         VistaImpronte(true);
      }//mniVistaImpronte_Click

      //Menu Parametri

      private void mniSettaggiVari_Click(object sender, System.EventArgs e)
      {
         SettaggiVari();
      }//mniSettaggiVari_Click

      //Menu SDCard

      private void mniCancellaTuttaSDCard_Click(object sender, System.EventArgs e)
      {
         CancellaTuttaSDCard();
      }//mniCancellaTuttaSDCard_Click

      //Menu Info

      private void mniFWSNumberDurometro_Click(object sender, System.EventArgs e)
      {
         InfoFWSNumberDurometro();
      }//mniFWSNumberDurometro_Click

      private void mniInfoVallaZo_Click(object sender, System.EventArgs e)
      {
         InfoVallaZo();
      }//mniInfoVallaZo_Click

      //Menu Comandi

      private void mniEsci_Click(object sender, System.EventArgs e)
      {
         // Close raises Closing, and frmMain_Closing may cancel the close when parameters were
         // changed and not written.
         Close();
      }//mniEsci_Click

      //Barra pulsanti

      private void tsbSettaOrario_Click(object sender, System.EventArgs e)
      {
         SettaOrario();
      }//tsbSettaOrario_Click

      private void tsbScriviParametri_Click(object sender, System.EventArgs e)
      {
         ScriviParametri();
      }//tsbScriviParametri_Click

      private void tbbVistaImpronte_Click(object sender, System.EventArgs e)
      {
         VistaImpronte(true);
      }//tbbVistaImpronte_Click

      private void tsbEsci_Click(object sender, System.EventArgs e)
      {
         Close();
      }//tsbEsci_Click

      private void mniAiuto_Click(object sender, EventArgs e)
      {
         MostraAiuto();
      }//mniAiuto_Click

      /// <summary>
      /// The result of CppCom.ConnectToDevice is stored in Globs.g_USB_Connected and also returned.
      /// A failed connect therefore clears the flag that tmrMain_Tick set to true just before
      /// calling here.
      /// </summary>
      public bool ConnessioneUSB(bool aSound)
      {

         bool esito;

         esito = CppCom.ConnectToDevice(true);
         Globs.g_USB_Connected = esito;

         return esito;
      }//ConnessioneUSB

      //================================================================================

      // Accesso a settaggi particolari
      protected override bool ProcessCmdKey(ref System.Windows.Forms.Message a_Msg, System.Windows.Forms.Keys keyData)
      {

         bool esito = true;

         // For a key message, WParam holds the virtual key code, so it can be compared with
         // Keys.F11. The modifier state is read from Control.ModifierKeys at the moment the key is
         // processed.
         int l_key_code = (int)(a_Msg.WParam);
         // F11 alone is still reported as handled even when the modifiers are missing.
         if (l_key_code == (int)Keys.F11)
         {

            // Only Ctrl+Shift+F11 reaches ImpostaSerialNumber. Both conditions are evaluated
            // because & is used, which has no effect here.
            if ((ModifierKeys & Keys.Shift) == Keys.Shift & (ModifierKeys & Keys.Control) == Keys.Control)
            {
               ImpostaSerialNumber();
            }

         }
         else
         {
            esito = false;
         }

         // Returning true marks the key as handled. For keys other than F11, esito is false, so
         // the base class still handles menu shortcuts and dialog keys.
         return esito || base.ProcessCmdKey(ref a_Msg, keyData);
      }//ProcessCmdKey

      /// <summary>
      /// Sends the PC's local time to the device. The month goes as 0 to 11 and the year as years
      /// since 1900, the C struct tm convention. For example, month 3 is sent as 2, and a year
      /// value of 2000 is sent as 100.
      /// </summary>
      private bool SettaOrario()
      {

         if (!Globs.g_USB_Connected)
         {
            MessageBox.Show(Globs.g_LocRM.GetString("str_003")/*"Durometro non connesso"*/);
            return false;
         }

         DateTime dt = System.DateTime.Now;
         int iSec = dt.Second;
         int iMin = dt.Minute;
         int iHour = dt.Hour;
         int iDay = dt.Day;
         int iMonth = dt.Month - 1;
         int iYear = dt.Year - 1900;

         // When SetOrario fails, no message is shown here and the method just returns false.
         if (CppCom.SetOrario(iSec, iMin, iHour, iDay, iMonth, iYear) == false)
         {
            return false;
         }

         // The confirmation shows dt, the time captured before sending, formatted with the current
         // culture.
         MessageBox.Show(Globs.g_LocRM.GetString("str_004") + " " + dt.ToString(), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

         return true;
      }//SettaOrario

      /// <summary>
      /// Switches the language by writing the culture name that Inizializza reads at the next
      /// start, so the new language applies only after a restart. The old file is deleted first, so
      /// no earlier culture name is left ahead of the new one.
      /// </summary>
      private void SettaItaliano()
      {

         //Cancello eventuali marche precedenti
         if (System.IO.File.Exists(m_LanguageSet))
         {
            System.IO.File.Delete(m_LanguageSet);
         }
         Globs.ScriviRiga(m_LanguageSet, "it-IT");

         MessageBox.Show(Globs.g_LocRM.GetString("str_117"), "Falcon", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
         // Close goes through frmMain_Closing, so unsaved parameters can still cancel the exit
         // after the file is already written.
         Close();
      }//SettaItaliano

      private void SettaInglese()
      {
         //Cancello eventuali marche precedenti
         if (System.IO.File.Exists(m_LanguageSet))
         {
            System.IO.File.Delete(m_LanguageSet);
         }
         Globs.ScriviRiga(m_LanguageSet, "en-US");
         MessageBox.Show(Globs.g_LocRM.GetString("str_117"), "Falcon", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
         Close();
      }//SettaInglese

      /// <summary>
      /// Reached only through Ctrl+Shift+F11 in ProcessCmdKey. frmInputBox returns its result
      /// through the static fields s_azione and s_input, so they must be read right after
      /// ShowDialog and before any other input box is opened.
      /// </summary>
      private bool ImpostaSerialNumber()
      {

         Form f;
         int l_sn;

         if (!Globs.g_USB_Connected)
         {
            MessageBox.Show(Globs.g_LocRM.GetString("str_003")/*"Durometro non connesso"*/);
            return false;
         }

         f = new frmInputBox(Globs.g_LocRM.GetString("str_005"), 7);
         f.ShowDialog();
         if (frmInputBox.s_azione != "OK")
         {
            return false;
         }

         try
         {
            // Int32.Parse rejects empty text, letters and values beyond int range, and each of
            // these throws and shows the invalid-number message. For example, "0001234" parses to
            // 1234 and "12a" is rejected.
            l_sn = Int32.Parse(frmInputBox.s_input);
         }
         catch
         {
            MessageBox.Show(Globs.g_LocRM.GetString("str_006")/*"Numero non valido"*/, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return false;
         }

         if (CppCom.SetSerialNumber(l_sn) == false)
         {
            return false;
         }

         MessageBox.Show(Globs.g_LocRM.GetString("str_007") + " " + l_sn.ToString(), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

         return true;
      }//ImpostaSerialNumber

      /// <summary>
      /// Device-to-UI load. The steps run in a fixed order: read g_Parms over USB and verify its
      /// checksum, copy it into the dataset and the general form, then optionally show the windows.
      /// Any failing step returns false before g_Parms_loaded is set, which keeps ScriviParametri
      /// and the parameter menus locked.
      /// </summary>
      private bool LeggiParametri(bool a_ApriFinestre)
      {
         if (Globs.g_USB_Connected == false)
         {
            SystemSounds.Hand.Play();
            return false;
         }

         if (USB_gParms() == false)
         {
            return false;
         }

         if (gParms_ControlliUtente() == false)
         {
            return false;
         }

         if (a_ApriFinestre)
         {
            ApriFinestreParametri();
         }

         // On success the parameters count as loaded and unchanged, because what is shown now
         // matches the device.
         SettaStatoParametriCaricati();
         Globs.g_Parms_changed = false;

         return true;
      }//LeggiParametri

      /// <summary>
      /// Shows the three parameter windows, first creating any that is null, and restores and
      /// raises each one. LeggiParametri(true) calls this; the timer passes false and never reaches
      /// it.
      /// </summary>
      private bool ApriFinestreParametri()
      {

         if (m_frmParametriGenerali == null)
         {
            m_frmParametriGenerali = new frmParametriGenerali(this);
         }
         m_frmParametriGenerali.Show();
         m_frmParametriGenerali.WindowState = FormWindowState.Normal;
         m_frmParametriGenerali.BringToFront();

         if (m_frmTabellaCalibrazione == null)
         {
            m_frmTabellaCalibrazione = new frmTabellaCalibrazione(m_DiDataSet, this);
         }
         m_frmTabellaCalibrazione.Show();
         m_frmTabellaCalibrazione.WindowState = FormWindowState.Normal;
         m_frmTabellaCalibrazione.BringToFront();

         if (m_frmTabelleConversione == null)
         {
            m_frmTabelleConversione = new frmTabelleConversione(m_DiDataSet, this);
         }
         m_frmTabelleConversione.Show();
         m_frmTabelleConversione.WindowState = FormWindowState.Normal;
         m_frmTabelleConversione.BringToFront();

         return true;
      }

      /// <summary>
      /// Hides the windows instead of closing them, so the instances and their data stay for reuse.
      /// Hide on a hidden form has no effect, which matters because the timer calls this on every
      /// disconnected tick.
      /// </summary>
      private bool ChiudiTutteFinestre()
      {

         if (m_frmParametriGenerali != null)
         {
            m_frmParametriGenerali.Hide();
         }

         if (m_frmTabellaCalibrazione != null)
         {
            m_frmTabellaCalibrazione.Hide();
         }

         if (m_frmTabelleConversione != null)
         {
            m_frmTabelleConversione.Hide();
         }

         if (m_frmElencoImpronte != null)
         {
            // The record window's data labels are cleared before hiding, so stale values are not
            // shown when it is opened again.
            m_frmElencoImpronte.CancellaLabelDati();
            m_frmElencoImpronte.Hide();
         }

         if (m_frmElencoImpronte.p_frmContenitoreImpronta != null)
         {
            m_frmElencoImpronte.p_frmContenitoreImpronta.Hide();
         }

         return true;
      }//ChiudiTutteFinestre

      /// <summary>
      /// UI-to-device write. It requires a connection and parameters read earlier (g_Parms_loaded),
      /// then validates, copies the UI into g_Parms and sends it. The write commands are disabled
      /// and the change flag cleared only after the send succeeds.
      /// </summary>
      private bool ScriviParametri()
      {

         if (Globs.g_USB_Connected == false)
         {
            SystemSounds.Hand.Play();
            return false;
         }

         if (Globs.g_Parms_loaded == false)
         {
            // The not-loaded case reuses the same message resource, str_003, as the not-connected
            // cases.
            MessageBox.Show(Globs.g_LocRM.GetString("str_003")/*"Durometro non connesso o programma non funzionante"*/);
            return false;
         }

         if (AreParametriValidi() == false)
         {
            return false;
         }

         if (ControlliUtente_gParms() == false)
         {
            return false;
         }

         if (gParms_USB() == false)
         {
            return false;
         }

         SettaStatoParametriSalvati();
         MessageBox.Show(Globs.g_LocRM.GetString("str_008")/*"Parametri salvati in Durometro"*/, "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

         return true;
      }//ScriviParametri

      /// <summary>
      /// BindaDatiGriglia runs on both grid forms before any check, so the validation and the later
      /// copy in ControlliUtente_gParms both see the grid state it produces. The checks stop at the
      /// first form that reports invalid data.
      /// </summary>
      private bool AreParametriValidi()
      {


         m_frmTabellaCalibrazione.BindaDatiGriglia();
         m_frmTabelleConversione.BindaDatiGriglia();

         if (m_frmParametriGenerali.AreParametriGeneraliValidi() == false)
         {
            return false;
         }

         if (m_frmTabellaCalibrazione.AreTabellaCalibrazioneValida() == false)
         {
            return false;
         }

         if (m_frmTabelleConversione.AreTabelleConversioneValide() == false)
         {
            return false;
         }

         return true;

      }//AreParametriValidi

      /// <summary>
      /// Fills the calibration and conversion tables of the dataset from g_Parms and writes the
      /// eight general values into the general form. It always returns true, so the failure branch
      /// in LeggiParametri is never taken because of this method.
      /// </summary>
      private bool gParms_ControlliUtente()
      {

         m_DiDataSet.PopolaDataSet_Conversione();
         m_DiDataSet.PopolaDataSet_Calibrazione();

         m_frmParametriGenerali.ScriviMmSfera(Globs.g_Parms.MmSfera);
         m_frmParametriGenerali.ScriviKgCarico(Globs.g_Parms.KgCarico);
         m_frmParametriGenerali.ScriviCmosGain8(Globs.g_Parms.CmosGain8);
         m_frmParametriGenerali.ScriviHpMin(Globs.g_Parms.HpMin);
         m_frmParametriGenerali.ScriviHpMax(Globs.g_Parms.HpMax);
         m_frmParametriGenerali.ScriviQualityThre(Globs.g_Parms.QualityThre);
         m_frmParametriGenerali.ScriviDMin12pixUnits(Globs.g_Parms.DMin12pixUnits);
         m_frmParametriGenerali.ScriviDMax12pixUnits(Globs.g_Parms.DMax12pixUnits);

         Globs.g_Parms_loaded = true;

         return true;

      }//gParms_ControlliUtente

      /// <summary>
      /// Copies the UI into Globs.g_Parms, the reverse of gParms_ControlliUtente. Rows are taken by
      /// position from each table's DefaultView, so any sort or filter set on a view changes which
      /// row becomes which point. A view with fewer rows than the fixed counts throws
      /// IndexOutOfRangeException.
      /// </summary>
      private bool ControlliUtente_gParms()
      {

         int ii;

         //Tabella di calibrazione
         CalibPoint_t[] l_CalibPoint = new CalibPoint_t[Globs.g_NCALIB_POINTS];

         DataView l_dvCalibPoint = m_DiDataSet.Tables[@"CalibPoint"].DefaultView;
         for (ii = 0; ii < Globs.g_NCALIB_POINTS; ii++)
         {
            l_CalibPoint[ii].mm = (float)(Convert.ToDouble(l_dvCalibPoint[ii][@"mm"]));
            l_CalibPoint[ii].pix = (float)(Convert.ToDouble(l_dvCalibPoint[ii][@"pix"]));
         }

         // The table keeps all the points, together with the count that Globs.ValPoints_CalibPoint
         // returns for them.
         CalibTab_t TabCalib = new CalibTab_t(Globs.ValPoints_CalibPoint(l_CalibPoint), l_CalibPoint);

         //Tabelle di conversione
         ConvertTab_t[] TabConvert = new ConvertTab_t[Globs.g_NCONVERT_TABLES];

         DataView l_dvConvertTab = m_DiDataSet.Tables[@"ConvertTab"].DefaultView;
         DataView l_dvConvertPoint = m_DiDataSet.Tables[@"ConvertPoint"].DefaultView;
         // The ConvertPoint view is one flat list. Point ii of table ll is at row ll *
         // g_NCONVERT_POINTS + ii, so with 10 points per table, table 2, point 3 is row 23.
         for (int ll = 0; ll < Globs.g_NCONVERT_TABLES; ll++)
         {
            // The unboxing cast needs the "tipo" column to hold Int32 values; any other stored
            // type throws InvalidCastException.
            Int32 l_tipo = (Int32)(l_dvConvertTab[ll][@"tipo"]);
            // The name and unit are turned into char arrays of 12 and 4 by Globs.StriToc.
            char[] l_nome = Globs.StriToc(l_dvConvertTab[ll][@"nome"].ToString(), 12);
            char[] l_unita = Globs.StriToc(l_dvConvertTab[ll][@"unita"].ToString(), 4);
            ConvertPoint_t[] l_ConvertPoint = new ConvertPoint_t[Globs.g_NCONVERT_POINTS];
            for (ii = 0; ii < Globs.g_NCONVERT_POINTS; ii++)
            {
               l_ConvertPoint[ii].mm_hb = (float)(Convert.ToDouble(l_dvConvertPoint[ll * Globs.g_NCONVERT_POINTS + ii][@"mm_hb"]));
               l_ConvertPoint[ii].outVal = (float)(Convert.ToDouble(l_dvConvertPoint[ll * Globs.g_NCONVERT_POINTS + ii][@"outVal"]));
            }
            TabConvert[ll] = new ConvertTab_t(l_tipo, l_nome, l_unita, Globs.ValPoints_ConvertPoint(l_ConvertPoint), l_ConvertPoint);
         }

         Globs.g_Parms.MmSfera = m_frmParametriGenerali.LeggiMmSfera();
         Globs.g_Parms.KgCarico = m_frmParametriGenerali.LeggiKgCarico();
         Globs.g_Parms.CmosGain8 = m_frmParametriGenerali.LeggiCmosGain8();
         Globs.g_Parms.HpMin = m_frmParametriGenerali.LeggiHpMin();
         Globs.g_Parms.HpMax = m_frmParametriGenerali.LeggiHpMax();
         Globs.g_Parms.QualityThre = m_frmParametriGenerali.LeggiQualityThre();
         Globs.g_Parms.TabCalib = TabCalib;
         Globs.g_Parms.TabConvert = TabConvert;
         // TabIndex is always set to 0 here, whatever the device reported when it was read.
         Globs.g_Parms.TabIndex = 0;
         Globs.g_Parms.DMin12pixUnits = m_frmParametriGenerali.LeggiDMin12pixUnits();
         Globs.g_Parms.DMax12pixUnits = m_frmParametriGenerali.LeggiDMax12pixUnits();
         //Inserito per fare spazio ai nuovi parametri
         Globs.g_Parms.Dummy1 = 0;
         Globs.g_Parms.Dummy2 = 0;
         Globs.g_Parms.Dummy3 = 0;
         Globs.g_Parms.Dummy4 = 0;
         // CheckSum is zeroed here, and gParms_USB computes it right after this with the field at
         // zero.
         Globs.g_Parms.CheckSum = 0;

         return true;

      }//ControlliUtente_gParms

      /// <summary>
      /// Computes the checksum on the finished struct, stores it, then sends. It must run after
      /// ControlliUtente_gParms, or the checksum would not cover the values just copied from the
      /// UI.
      /// </summary>
      private bool gParms_USB()
      {
         Globs.g_Parms.CheckSum = CppCom.CalcolaChecksumParms(ref Globs.g_Parms);
         if (CppCom.SendParms(ref Globs.g_Parms) == false)
         {
            MessageBox.Show(Globs.g_LocRM.GetString("str_009"), "080725_1122", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
         }
         return true;
      }//gParms_USB

      /// <summary>
      /// Reads the parameter block into Globs.g_Parms, then verifies it with
      /// Globs.ControlloCheckSum. A read failure returns false without a message here; a checksum
      /// mismatch shows an error.
      /// </summary>
      private bool USB_gParms()
      {

         if (CppCom.GetParms(ref Globs.g_Parms) == false)
         {
            return false;
         }

         if (Globs.ControlloCheckSum(ref Globs.g_Parms) == false)
         {
            MessageBox.Show(Globs.g_LocRM.GetString("str_010"), "080725_1117", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
         }

         return true;
      }//USB_gParms

      /// <summary>
      /// Public so that other forms can mark the parameters as saved. Besides the success path of
      /// ScriviParametri, the timer calls it on connect and on disconnect.
      /// </summary>
      public bool SettaStatoParametriSalvati()
      {
         mniScriviParametri.Enabled = false;
         tsbScriviParametri.Enabled = false;
         Globs.g_Parms_changed = false;
         return true;
      }//SettaStatoParametriSalvati

      public bool SettaStatoParametriCaricati()
      {
         Globs.g_Parms_loaded = true;
         return true;
      }//SettaStatoParametriCaricati

      /// <summary>
      /// Does nothing until parameters have been loaded. Edits made to the zero-filled placeholders
      /// before any device read therefore never enable the write commands or set the change flag.
      /// </summary>
      public bool SettaStatoParametriCambiati()
      {
         if (Globs.g_Parms_loaded)
         {
            Globs.g_Parms_changed = true;
            mniScriviParametri.Enabled = true;
            tsbScriviParametri.Enabled = true;
         }

         return true;
      }//SettaStatoParametriCambiati

      /// <summary>
      /// Opens the general parameters behind the password. A window that is already visible is just
      /// restored and raised, with no second password prompt.
      /// </summary>
      private bool ParametriGenerali()
      {

         Form f;

         if (Globs.g_Parms_loaded == false)
         {
            MessageBox.Show(Globs.g_LocRM.GetString("str_003")/*"Durometro non connesso - programma non funzionante"*/);
            return false;
         }

         if (m_frmParametriGenerali.Visible)
         {
            m_frmParametriGenerali.WindowState = FormWindowState.Normal;
            m_frmParametriGenerali.BringToFront();
            return true;
         }

         f = new frmInputBox(Globs.g_LocRM.GetString("str_011")/*"Password"*/, 7);
         f.ShowDialog();
         if (frmInputBox.s_azione != "OK")
         {
            return false;
         }

         // The string operator != compares ordinally, so case and spacing must match
         // Globs.g_Password exactly.
         if (frmInputBox.s_input != Globs.g_Password)
         {
            MessageBox.Show(Globs.g_LocRM.GetString("str_012")/*"Password errata!"*/, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return false;
         }

         if (m_frmParametriGenerali == null)
         {
            m_frmParametriGenerali = new frmParametriGenerali(this);
         }
         m_frmParametriGenerali.Show();
         m_frmParametriGenerali.WindowState = FormWindowState.Normal;
         m_frmParametriGenerali.BringToFront();

         return true;

      }//ParametriGenerali

      /// <summary>
      /// Same gate as ParametriGenerali: loaded parameters, the visible-window shortcut, then the
      /// password.
      /// </summary>
      private bool TabellaCalibrazione()
      {

         Form f;

         if (Globs.g_Parms_loaded == false)
         {
            MessageBox.Show(Globs.g_LocRM.GetString("str_003")/*"Durometro non connesso - programma non funzionante"*/);
            return false;
         }

         if (m_frmTabellaCalibrazione.Visible)
         {
            m_frmTabellaCalibrazione.WindowState = FormWindowState.Normal;
            m_frmTabellaCalibrazione.BringToFront();
            return true;
         }

         f = new frmInputBox(Globs.g_LocRM.GetString("str_011")/*"Password"*/, 7);
         f.ShowDialog();
         if (frmInputBox.s_azione != "OK")
         {
            return false;
         }

         if (frmInputBox.s_input != Globs.g_Password)
         {
            MessageBox.Show(Globs.g_LocRM.GetString("str_012")/*"Password errata!"*/, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return false;
         }

         if (m_frmTabellaCalibrazione == null)
         {
            m_frmTabellaCalibrazione = new frmTabellaCalibrazione(m_DiDataSet, this);
         }
         m_frmTabellaCalibrazione.Show();
         m_frmTabellaCalibrazione.WindowState = FormWindowState.Normal;
         m_frmTabellaCalibrazione.BringToFront();

         return true;
      }//TabellaCalibrazione

      /// <summary>
      /// Same gate as ParametriGenerali, applied to the conversion tables window.
      /// </summary>
      private bool TabelleConversione()
      {
         Form f;

         if (Globs.g_Parms_loaded == false)
         {
            MessageBox.Show(Globs.g_LocRM.GetString("str_003")/*"Durometro non connesso - programma non funzionante"*/);
            return false;
         }

         if (m_frmTabelleConversione.Visible)
         {
            m_frmTabelleConversione.WindowState = FormWindowState.Normal;
            m_frmTabelleConversione.BringToFront();
            return true;
         }

         f = new frmInputBox(Globs.g_LocRM.GetString("str_011")/*"Password"*/, 7);
         f.ShowDialog();
         if (frmInputBox.s_azione != "OK")
         {
            return false;
         }

         if (frmInputBox.s_input != Globs.g_Password)
         {
            MessageBox.Show(Globs.g_LocRM.GetString("str_012")/*"Password errata!"*/, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return false;
         }

         if (m_frmTabelleConversione == null)
         {
            m_frmTabelleConversione = new frmTabelleConversione(m_DiDataSet, this);
         }
         m_frmTabelleConversione.Show();
         m_frmTabelleConversione.WindowState = FormWindowState.Normal;
         m_frmTabelleConversione.BringToFront();

         return true;
      }//TabelleConversione

      /// <summary>
      /// Unlike the other parameter windows, this one needs neither loaded parameters nor a
      /// connection, only the password.
      /// </summary>
      private bool SettaggiVari()
      {

         Form f;

         if (m_frmSettaggiVari.Visible)
         {
            m_frmSettaggiVari.WindowState = FormWindowState.Normal;
            m_frmSettaggiVari.BringToFront();
            return true;
         }

         f = new frmInputBox(Globs.g_LocRM.GetString("str_011")/*"Password"*/, 7);
         f.ShowDialog();
         if (frmInputBox.s_azione != "OK")
         {
            return false;
         }

         if (frmInputBox.s_input != Globs.g_Password)
         {
            MessageBox.Show(Globs.g_LocRM.GetString("str_012")/*"Password errata!"*/, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return false;
         }

         if (m_frmSettaggiVari == null)
         {
            m_frmSettaggiVari = new frmSettaggiVari();
         }
         m_frmSettaggiVari.Show();
         m_frmSettaggiVari.WindowState = FormWindowState.Normal;
         m_frmSettaggiVari.BringToFront();

         return true;
      }//SettaggiVari

      /// <summary>
      /// np is the number of records and ls the size of one record, so the index read is np*ls
      /// bytes. For example, 10 records of 64 bytes read 640 bytes. With a_ConMessaggi false,
      /// failures set no message and the list is filled without showing its window; the timer
      /// uses that mode.
      /// </summary>
      private bool VistaImpronte(bool a_ConMessaggi)
      {

         bool esito = true;
         int np;
         int ls;

         if (Globs.g_USB_Connected == false)
         {
            if (a_ConMessaggi)
            {
               lblMessaggiMain.Text = Globs.g_LocRM.GetString("str_003")/*"Durometro non connesso"*/;
            }
            return false;
         }

         // The index information is stored in Globs.g_InfoIndiceImpronte even when a later step
         // fails. The timer reads NumImpronte from it after this call returns.
         esito = CppCom.GetInfoIndiceImpronte(ref Globs.g_InfoIndiceImpronte);
         if (esito == false)
         {
            if (a_ConMessaggi)
            {
               lblMessaggiMain.Text = Globs.g_LocRM.GetString("str_015")/*"Dati indice non letti"*/;
            }
            return false;
         }

         np = Globs.g_InfoIndiceImpronte.NumImpronte;
         ls = Globs.g_InfoIndiceImpronte.LengthStrutturaImpronte;

         // A count of -1 is the device's error value for the record area, which is different from
         // 0 records.
         if (np == -1)
         {
            if (a_ConMessaggi)
            {
               lblMessaggiMain.Text = Globs.g_LocRM.GetString("str_014")/*"Errore accesso ad area impronte"*/;
            }
            return false;
         }

         if (np == 0)
         {
            if (a_ConMessaggi)
            {
               lblMessaggiMain.Text = Globs.g_LocRM.GetString("str_013")/*"Nessuna impronta memorizzata"*/;
            }
            return false;
         }

         // After the -1 and 0 checks, the else branch is reached only for other negative counts,
         // such as -2.
         if (np > 0)
         {
            //Ver. 1.20
            esito = CppCom.GetIndexImpronte(ref Globs.g_ElencoImpronte, np * ls);
            // A failed index read returns false with no message, even when a_ConMessaggi is true.
            if (esito == false)
            {
               return false;
            }
         }
         else
         {
            if (a_ConMessaggi)
            {
               lblMessaggiMain.Text = Globs.g_LocRM.GetString("str_013")/*"Nessuna impronta memorizzata"*/;
            }
            return false;
         }

         if (m_frmElencoImpronte == null)
         {
            m_frmElencoImpronte = new frmElencoImpronte();
         }
         if (a_ConMessaggi)
         {
            m_frmElencoImpronte.Show();
            m_frmElencoImpronte.WindowState = FormWindowState.Normal;
            m_frmElencoImpronte.BringToFront();
         }
         // The list is filled in both modes. In silent mode this is what gives the timer's
         // SaveToDisk current data.
         m_frmElencoImpronte.PopolaListaElencoImpronte();

         return esito;
      }//VistaImpronte

      /// <summary>
      /// Reads the index first, exactly like VistaImpronte, so a card with no records or an access
      /// error stops before the user is asked. Here the messages are always shown.
      /// </summary>
      private bool CancellaTuttaSDCard()
      {

         string l_s;
         bool esito = true;
         int np;
         int ls;

         if (Globs.g_USB_Connected == false)
         {
            lblMessaggiMain.Text = Globs.g_LocRM.GetString("str_003")/*"Durometro non connesso"*/;
            return false;
         }

         esito = CppCom.GetInfoIndiceImpronte(ref Globs.g_InfoIndiceImpronte);
         if (esito == false)
         {
            return false;
         }

         np = Globs.g_InfoIndiceImpronte.NumImpronte;
         ls = Globs.g_InfoIndiceImpronte.LengthStrutturaImpronte;

         if (np == -1)
         {
            lblMessaggiMain.Text = Globs.g_LocRM.GetString("str_014")/*"Errore accesso ad area impronte"*/;
            return false;
         }

         if (np == 0)
         {
            lblMessaggiMain.Text = Globs.g_LocRM.GetString("str_013")/*"Nessuna impronta memorizzata"*/;
            return false;
         }

         if (np > 0)
         {
            //Ver. 1.20
            esito = CppCom.GetIndexImpronte(ref Globs.g_ElencoImpronte, np * ls);
            if (esito == false)
            {
               return false;
            }
         }
         else
         {
            lblMessaggiMain.Text = Globs.g_LocRM.GetString("str_013")/*"Nessuna impronta memorizzata"*/;
            return false;
         }

         SystemSounds.Beep.Play();
         // Button2 makes No the default, so pressing Enter does not erase the card.
         if (MessageBox.Show(Globs.g_LocRM.GetString("str_016")/*"Volete veramente cancellare tutta la SDCard?"*/ + "\n\n" + Globs.g_LocRM.GetString("str_017")/*"ATTENZIONE"*/ + "\n" + Globs.g_LocRM.GetString("str_018")/*"Tutti i dati presenti saranno persi"*/, "", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != System.Windows.Forms.DialogResult.Yes)
         {
            return false;
         }

         // The status text is saved, replaced with a working message during the erase and then
         // restored.
         l_s = tssLabel.Text;

         tssLabel.Text = Globs.g_LocRM.GetString("str_019");
         this.Cursor = Cursors.WaitCursor;
         esito = CppCom.ClearRootSDCard();
         tssLabel.Text = l_s;

         if (esito == false)
         {
            this.Cursor = Cursors.Default;
            lblMessaggiMain.Text = Globs.g_LocRM.GetString("str_020")/*"Impossibile cancellare SDCard"*/;
            esito = false;
         }
         else
         {
            if (m_frmElencoImpronte != null)
            {
               // After a successful erase the list window is emptied, so it does not keep showing
               // records that were removed.
               m_frmElencoImpronte.CancellaListaElencoImpronte();
            }
            this.Cursor = Cursors.Default;
            lblMessaggiMain.Text = Globs.g_LocRM.GetString("str_021")/*"SDCard cancellata"*/;
            esito = true;
         }

         return esito;
      }//CancellaTuttaSDCard

      /// <summary>
      /// Shows the serial number and firmware version. The minor number is padded to two digits, so
      /// major 5 and minor 3 show as "5.03". A failed read is reported as unsupported firmware.
      /// </summary>
      private bool InfoFWSNumberDurometro()
      {

         string l_s;
         InfoFWSerialCB l_info;
         bool l_esito;

         if (Globs.g_USB_Connected == false)
         {
            MessageBox.Show(Globs.g_LocRM.GetString("str_003")/*"Durometro non connesso"*/);
            return false;
         }

         l_info = new InfoFWSerialCB();
         l_esito = CppCom.GetInfoFWSerialCB(ref l_info);
         if (l_esito == false)
         {
            MessageBox.Show(Globs.g_LocRM.GetString("str_022")/*"Firmware non supportato"*/, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
         }
         l_s = Globs.g_LocRM.GetString("str_028")/*"S/N Durometro"*/ + ": " + l_info.SerialNum.ToString() +
               "\n" + Globs.g_LocRM.GetString("str_029")/*"Versione Firmware"*/ + ": " + l_info.FwVerMajor.ToString() + "." + l_info.FwVerMinor.ToString("00");
         MessageBox.Show(l_s, "Falcon DRABETOR", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

         return l_esito;
      }//InfoFWSNumberDurometro

      private bool InfoVallaZo()
      {
         // Builds the about text from the running assembly's version.
         String l_s = "Falcon by DRABETOR srl\n" +
                         "Vers. " + Assembly.GetExecutingAssembly().GetName().Version +
                         "\n\n\n";

         MessageBox.Show(l_s, "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

         return true;
      }//InfoVallaZo

      /// <summary>
      /// Polled every 500 ms. While a device is attached, the first tick after a disconnect waits
      /// one second, connects and loads parameters; later ticks check the firmware major version
      /// once per connection, then save any stored records to disk. With no device, every tick
      /// clears state and toggles the status label, which makes it blink.
      /// </summary>
      private void tmrMain_Tick(object sender, System.EventArgs e)
      {

         try
         {

            // The device count is polled on every tick, and it decides between the connected
            // branch and the disconnected branch.
            if (CppCom.NumeroDevices() > 0)
            {

               // The flag is set before connecting so that the methods called below see a
               // connection. ConnessioneUSB then overwrites it with the real result.
               Globs.g_USB_Connected = true;

               if (m_sconnessione)
               {

                  // Sleep runs on the UI thread, so the window does not respond for that second.
                  System.Threading.Thread.Sleep(1000);

                  // If the connect fails, m_sconnessione stays true, and the next tick waits
                  // another second and tries again.
                  if (ConnessioneUSB(false))
                  {
                     m_sconnessione = false;
                     // The result is ignored, so the connected status appears even when the
                     // parameters did not load.
                     LeggiParametri(false);

                     tssLabel.Text = Globs.g_LocRM.GetString("str_023");
                     tssLabel.Visible = true;
                     // The buttons are disabled and the change flag cleared, because what is shown
                     // now comes from the device.
                     SettaStatoParametriSalvati();
                  }
               }
               else
               {

                  InfoFWSerialCB l_info;
                  // m_test_FW_done is set only after a successful read, so a failed read is
                  // retried on every tick. It is reset on disconnect, so a device plugged in
                  // later is checked again.
                  if (m_test_FW_done == false)
                  {
                     l_info = new InfoFWSerialCB();
                     if (CppCom.GetInfoFWSerialCB(ref l_info))
                     {
                        m_test_FW_done = true;
                        // The major version must equal c_COMPATIBLE_FW_VER_MAJOR exactly. For
                        // example, 5.12 passes, while 4.99 or 6.00 shows the error and calls
                        // Application.Exit.
                        if (l_info.FwVerMajor != c_COMPATIBLE_FW_VER_MAJOR)
                        {
                           string l_s;
                           l_s = l_info.FwVerMajor.ToString() + "." + l_info.FwVerMinor.ToString("00") +
                           ": " + Globs.g_LocRM.GetString("str_127")/*"Versione FW non compatibile con questa base software - prego aggiornare"*/;
                           MessageBox.Show(l_s, "Falcon DRABETOR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                           Application.Exit();
                        }
                     }
                  }
                  //Ogni volta controllo se ci sono nuove impratnte da salvare

                  VistaImpronte(false);
                  // While the index reports at least one record, every tick saves to disk again.
                  // For example, 3 records give the text of str_143, then 3, then the text of
                  // str_140.
                  if (Globs.g_InfoIndiceImpronte.NumImpronte > 0)
                  {

                     // The timer is stopped so that no tick starts while SaveToDisk runs. If
                     // SaveToDisk throws, the catch block restarts the timer.
                     tmrMain.Stop();
                     lblMessaggiMain.Text = "";
                     m_frmElencoImpronte.SaveToDisk();
                     lblMessaggiMain.Text = Globs.g_LocRM.GetString("str_143") + " " + Globs.g_InfoIndiceImpronte.NumImpronte.ToString() + " " + Globs.g_LocRM.GetString("str_140");
                     tmrMain.Start();
                  }
               }
            }
            else
            {

               // Resetting these flags makes the next attached device go through the full path
               // again: wait, connect, load and firmware check.
               Globs.g_USB_Connected = false;
               m_sconnessione = true;
               m_test_FW_done = false;
               tssLabel.Text = Globs.g_LocRM.GetString("str_024");
               lblMessaggiMain.Text = "";

               // Toggling visibility on each 500 ms tick makes the not-connected text blink with a
               // one-second period.
               if (tssLabel.Visible)
               {
                  tssLabel.Visible = false;
               }
               else
               {
                  tssLabel.Visible = true;
               }

               //Chiudo finestre aperte
               m_DiDataSet.Popola_DataSetVuoto();
               // Parameter edits are dropped without any prompt. The dataset is emptied and the
               // windows are hidden, and the next line clears g_Parms_changed.
               ChiudiTutteFinestre();
               SettaStatoParametriSalvati();

            }//else

         }//try
         catch (Exception)
         {

            // Any exception thrown during a tick ends up here. Restarting the timer undoes the
            // Stop made before SaveToDisk, and Start on a timer that is already running has no
            // effect.
            tssLabel.Text = Globs.g_LocRM.GetString("str_125");/*"<<<Errore USB rilevato>>>"*/
            tmrMain.Start();

         }//catch

      }//tmrMain_Tick

      private void MostraAiuto()
      {

         // The shared help window is shown and raised, then pointed at the main-menu topic.
         Globs.g_FrmHelp.Show();
         Globs.g_FrmHelp.BringToFront();
         Globs.g_FrmHelp.AggiornaHelp("Menù principale");

      }//MostraAiuto

      /// <summary>
      /// BindaDatiGriglia runs before the change flag is read, as it does in AreParametriValidi. If
      /// parameters changed, the user chooses: Yes writes and closes only if the write succeeds, No
      /// closes without writing, and Cancel or any other result keeps the window open.
      /// </summary>
      private void frmMain_Closing(object sender, CancelEventArgs e)
      {

         m_frmTabellaCalibrazione.BindaDatiGriglia();
         m_frmTabelleConversione.BindaDatiGriglia();
         string msg = "";
         DialogResult result;

         //Se il programma è stato modificato
         if (Globs.g_Parms_changed == true)
         {

            SystemSounds.Hand.Play();

            msg = Globs.g_LocRM.GetString("str_017")/*"ATTENZIONE!"*/ + "\n\n" + Globs.g_LocRM.GetString("str_025")/*"Non avete scritto i parametri in Durometro"*/ + ",\n" + Globs.g_LocRM.GetString("str_026")/*"premendo OK verranno scritti*/ + "\n\n" + Globs.g_LocRM.GetString("str_027")/*"Desiderate scrivere i parametri in Durometro?"*/;

            // Button2 makes No the default, so pressing Enter closes without writing.
            result = MessageBox.Show(msg, this.Text,
                                     MessageBoxButtons.YesNoCancel,
                                     MessageBoxIcon.Exclamation,
                                     MessageBoxDefaultButton.Button2);

            switch (result)
            {
               case DialogResult.No:
                  break;

               case DialogResult.Yes:

                  //Scrivo parametri e poi esco, se non vado a buon fine mi fermo!
                  if (ScriviParametri() == false)
                  {
                     e.Cancel = true;
                     return;
                  }

                  break;

               case DialogResult.Cancel:
                  e.Cancel = true;
                  return;

               default:
                  e.Cancel = true;
                  return;

            }
         }

         // The device handle is closed only when the close goes ahead. Every cancelling branch
         // returns before this line.
         CppCom.ChiudiHandle();

      }//frmMain_Closing
   }
}
