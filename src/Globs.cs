/*
 * Defines value types whose fields are laid out for native marshalling: calibration and conversion
 * tables, the parameter block, per-impression results, an impression list, index info and
 * firmware/serial info. It also defines a static Globs class that holds shared application state
 * and helpers. The ByValArray sizes tie several array fields to constants declared in Globs, so a
 * marshalled record always carries full-length arrays. ValPoints_CalibPoint and
 * ValPoints_ConvertPoint then find the used prefix by scanning for the first zero entry.
 * ResultsImpronte turns one stored result into localized display lines and a multi-line text
 * block, reading labels through the shared ResourceManager g_LocRM. Globs adds text-file helpers,
 * a duplicate-process check and a checksum comparison that delegates to CppCom.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Text;
using System.Resources;
using System.IO;

namespace VallaZo
{
    /// <summary>
    /// Calibration table: a count plus a fixed block of g_NCALIB_POINTS points. CPunto_pix and
    /// CPunto_mm format point p as text and throw if p is outside the array, or if points is null
    /// as in a default-constructed struct.
    /// </summary>
    public struct CalibTab_t
    {
        #region strutture
        public CalibTab_t(int _nElements, CalibPoint_t[] _points)
        {
            nElements = _nElements;
            points = _points;
        }
        #endregion strutture
        #region variabili
        /// <summary>
        /// The accessors below do not check p against this count, so slots past it are still
        /// readable.
        /// </summary>
        private int nElements;
        /// <summary>
        /// When marshalled, the managed array must have exactly g_NCALIB_POINTS elements, because
        /// ByValArray embeds the whole block inline.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Globs.g_NCALIB_POINTS)]
        private CalibPoint_t[] points;
        #endregion variabili
        #region metodi
        public string CPunto_pix(int p) { return points[p].pix.ToString(); }
        public string CPunto_mm(int p) { return points[p].mm.ToString(); }
        #endregion metodi
    } //  struct CalibTab_t

    /// <summary>
    /// Conversion table: a type code, fixed-width name and unit character buffers, a point count
    /// and a fixed block of g_NCONVERT_POINTS points, exposed only through string accessors.
    /// </summary>
    public struct ConvertTab_t
    {
        #region strutture
        public ConvertTab_t(int _tipo, char[] _nome, char[] _unita, int _nPunti, ConvertPoint_t[] _punti)
        {
            tipo = _tipo;
            nome = _nome;
            unita = _unita;
            nPunti = _nPunti;
            punti = _punti;
        }
        #endregion strutture
        #region variabili
        private int tipo;
        /// <summary>
        /// Inline buffer of 12 chars for the name; a managed array of another length does not match
        /// the declared layout.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        private char[] nome;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        private char[] unita;
        private int nPunti;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Globs.g_NCONVERT_POINTS)]
        private ConvertPoint_t[] punti;
        #endregion variabili
        #region metodi
        public string TipoStringa { get { return tipo.ToString(); } }
        /// <summary>
        /// new string(nome) keeps any '\0' padding, so a three-letter name in the 12-slot buffer
        /// yields a 12-char string ending in nine '\0'. ResultsImpronte trims its own name and
        /// unit, but this accessor does not.
        /// </summary>
        public string NomeStringa { get { return new string(nome); } }
        public string UnitaStringa { get { return new string(unita); } }
        /// <summary>
        /// Like CPunto_outVal, it reads slot p of the full array whether or not p is below nPunti.
        /// </summary>
        public string CPunto_mm_hb(int p) { return punti[p].mm_hb.ToString(); }
        public string CPunto_outVal(int p) { return punti[p].outVal.ToString(); }
        #endregion metodi
    }   //  struct ConvertTab_t

    /// <summary>
    /// Parameter block: a field-for-field container whose properties get and set without
    /// validation. Globs.ControlloCheckSum compares CheckSum with the value
    /// CppCom.CalcolaChecksumParms computes, so a block whose stored CheckSum differs from the
    /// computed one fails that check.
    /// </summary>
    public struct Parametri
    {
        #region strutture
        public Parametri(float _mmSfera,
                        short _kgCarico,
                        short _cmosGain8,
                        short _hpMin,
                        short _hpMax,
                        float _qualityThre,
                        CalibTab_t _tabCalib,
                        ConvertTab_t[] _tabConvert,
                        int _tabIndex,
                        short _dMin12pixUnits,
                        short _dMax12pixUnits,
                        int _dummy1, int _dummy2, int _dummy3, int _dummy4, int _checkSum)
        {
            mmSfera = _mmSfera;
            kgCarico = _kgCarico;
            cmosGain8 = _cmosGain8;
            hpMin = _hpMin;
            hpMax = _hpMax;
            qualityThre = _qualityThre;
            tabCalib = _tabCalib;
            tabConvert = _tabConvert;
            tabIndex = _tabIndex;
            dMin12pixUnits = _dMin12pixUnits;
            dMax12pixUnits = _dMax12pixUnits;
            dummy1 = _dummy1;
            dummy2 = _dummy2;
            dummy3 = _dummy3;
            dummy4 = _dummy4;
            checkSum = _checkSum;
        }
        #endregion strutture
        #region variabili
        private float mmSfera;
        private short kgCarico;
        private short cmosGain8;
        private short hpMin;
        private short hpMax;
        private float qualityThre;
        private CalibTab_t tabCalib;
        /// <summary>
        /// Ten conversion tables (g_NCONVERT_TABLES), each holding g_NCONVERT_POINTS points, are
        /// embedded inline in the marshalled block.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Globs.g_NCONVERT_TABLES)]
        private ConvertTab_t[] tabConvert;
        private int tabIndex;
        private short dMin12pixUnits;
        private short dMax12pixUnits;
        private int dummy1;
        private int dummy2;
        private int dummy3;
        private int dummy4;
        private int checkSum;
        #endregion variabili
        #region metodi
        public float MmSfera { get { return mmSfera; } set { mmSfera = value; } }
        public short KgCarico { get { return kgCarico; } set { kgCarico = value; } }
        public short CmosGain8 { get { return cmosGain8; } set { cmosGain8 = value; } }
        public short HpMin { get { return hpMin; } set { hpMin = value; } }
        public short HpMax { get { return hpMax; } set { hpMax = value; } }
        public float QualityThre { get { return qualityThre; } set { qualityThre = value; } }
        /// <summary>
        /// Because CalibTab_t is a struct, the getter returns a copy. Its points array is still the
        /// same instance, though.
        /// </summary>
        public CalibTab_t TabCalib { get { return tabCalib; } set { tabCalib = value; } }
        /// <summary>
        /// The getter hands out the stored array instance, so assigning an element through it
        /// changes the table held in this struct without going through the setter.
        /// </summary>
        public ConvertTab_t[] TabConvert { get { return tabConvert; } set { tabConvert = value; } }
        public int TabIndex { get { return tabIndex; } set { tabIndex = value; } }
        public short DMin12pixUnits { get { return dMin12pixUnits; } set { dMin12pixUnits = value; } }
        public short DMax12pixUnits { get { return dMax12pixUnits; } set { dMax12pixUnits = value; } }
        public int Dummy1 { get { return dummy1; } set { dummy1 = value; } }
        public int Dummy2 { get { return dummy2; } set { dummy2 = value; } }
        public int Dummy3 { get { return dummy3; } set { dummy3 = value; } }
        public int Dummy4 { get { return dummy4; } set { dummy4 = value; } }
        public int CheckSum { get { return checkSum; } set { checkSum = value; } }
        #endregion metodi
    } //  struct Parametri

    /// <summary>
    /// Mirrors the C runtime struct tm as nine ints in declaration order. It has no constructor or
    /// setters, so values come from marshalling or stay zero. The month is 0-based and the year
    /// counts from 1900, which the formatters below correct with +1 and +1900.
    /// </summary>
    public struct tm_t
    {
        #region variabili
        int tm_sec;     /* seconds after the minute - [0,59] */
        int tm_min;     /* minutes after the hour - [0,59] */
        int tm_hour;    /* hours since midnight - [0,23] */
        int tm_mday;    /* day of the month - [1,31] */
        int tm_mon;     /* months since January - [0,11] */
        int tm_year;    /* years since 1900 */
        int tm_wday;    /* days since Sunday - [0,6] */
        int tm_yday;    /* days since January 1 - [0,365] */
        int tm_isdst;   /* daylight savings time flag */
        #endregion variabili
        #region metodi
        public int Tm_sec { get { return this.tm_sec; } }
        public int Tm_min { get { return this.tm_min; } }
        public int Tm_hour { get { return this.tm_hour; } }
        public int Tm_mday { get { return this.tm_mday; } }
        public int Tm_mon { get { return this.tm_mon; } }
        public int Tm_year { get { return this.tm_year; } }
        public int Tm_wday { get { return this.tm_wday; } }
        public int Tm_yday { get { return this.tm_yday; } }
        public int Tm_isdst { get { return this.tm_isdst; } }
        #endregion metodi
    }; //  struct tm_t

    /// <summary>
    /// Sequential layout keeps field order equal to the native record. Reordering, adding or
    /// resizing any field shifts every later one.
    /// </summary>
    [StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
    [System.Runtime.InteropServices.ComVisible(true)]
    public struct ResultsImpronte
    {
        #region variabili

        int numeroCommessa;         // numero commessa del programmatore di Reset
        tm_t dataOra;               // data/ora 
        int serialNumber;
        short majorVer;
        short minorVer;

        // res AutoFocus
        short xc2Ok;
        /// <summary>
        /// xc2Ok and yc2Ok are shown divided by 2 with integer division, so a stored 301 prints as
        /// x=150.
        /// </summary>
        short yc2Ok;
        short d2Ok;
        /// <summary>
        /// L-RMS value
        /// </summary>
		short lRms;
        float sharp;

        float dfOkPix;
        float dfOkMM;
        float dBrinell;
        float dCustom;
        short xytMin;
        short xytMax;
        short dtMin;
        short dtMax;
        short ltMin;
        short ltMax;
        float sharptMin;
        short hpMin;
        short hpMax;
        short cmosGain8;

        /// <summary>
        /// U1 marshals each bool as one byte instead of the default four-byte Win32 BOOL. Dropping
        /// it changes the record size and the offsets of the following fields.
        /// </summary>
        [MarshalAs(UnmanagedType.U1)]
        bool grossOk;

        [MarshalAs(UnmanagedType.U1)]
        bool qualityOk;

        [MarshalAs(UnmanagedType.U1)]
        bool luminOk;

        [MarshalAs(UnmanagedType.U1)]
        bool diamOk;

        [MarshalAs(UnmanagedType.U1)]
        bool centreOk;
        [MarshalAs(UnmanagedType.U1)]
        bool allOk;

        /// <summary>
        /// Inline 13-char buffer; the formatters build a string from it and trim trailing '\0'. A
        /// null array gives an empty string through new string((char[])null).
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13)]
        char[] convTabName;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        char[] convTabUnits;

        #endregion variabili

        #region metodi

        /// <summary>
        /// Each DatiN property returns one display line of two label/value pairs, each padded to 17
        /// columns so the lines align in fixed-width text. PadRight never truncates, so a longer
        /// value pushes the next column right.
        /// </summary>
        public string Dati1
        {
            get
            {
                return Globs.g_LocRM.GetString("str_094").PadRight(17) + this.numeroCommessa.ToString().PadRight(17) + Globs.g_LocRM.GetString("str_095").PadRight(17) + this.serialNumber.ToString();
            }
        }   //  Dati1

        public string Dati2
        {
            get
            {
                // The date prints as dd/mm/yyyy, for example tm_mon 0 as "01", with 1900 added to
                // the year. The time uses "." as separator here but ":" in RigaInfoSaveToDisk.
                return Globs.g_LocRM.GetString("str_096").PadRight(17) + ("" + (this.dataOra.Tm_mday).ToString("00") + "/" + (this.dataOra.Tm_mon + 1).ToString("00") + "/" + (this.dataOra.Tm_year + 1900).ToString("0000")).PadRight(17) +
                       Globs.g_LocRM.GetString("str_097").PadRight(17) + "" + (this.dataOra.Tm_hour).ToString("00") + "." + (this.dataOra.Tm_min).ToString("00") + "." + (this.dataOra.Tm_sec).ToString("00");
            }
        }   //  Dati2

        public string Dati3
        {
            get
            {
                // EPZero blanks the mm and HB values when dfOkPix is 0, but the labels still
                // appear.
                return Globs.g_LocRM.GetString("str_098").PadRight(17) + this.EPZero(this.dfOkMM.ToString("#0.000") + "[mm]").PadRight(17) +
                       Globs.g_LocRM.GetString("str_099").PadRight(17) + this.EPZero(this.dBrinell.ToString("#0.0") + "[HB]").PadRight(17) +
                       "";
            }
        }   //  Dati3

        public string Dati4
        {
            get
            {
                // The sharpness is shown with its threshold and an ASV marker: sharp 0.412,
                // sharptMin 0.5 and qualityOk false give "0.412 (>0.500)*". Only the custom value
                // in the second pair is wrapped by EPZero.
                return Globs.g_LocRM.GetString("str_100").PadRight(17) + (this.sharp.ToString("#0.000") + " (>" + this.sharptMin.ToString("#0.000") + ")" + Globs.ASV(this.qualityOk)).PadRight(17) +
                       Globs.g_LocRM.GetString("str_101").PadRight(17) + this.EPZero(this.dCustom.ToString("#0.0") + "[" + new string(this.convTabUnits).TrimEnd('\0') + "] (" +
                       new string(this.convTabName).TrimEnd('\0') + ")").PadRight(17) +
                       "";
            }
        }   //  Dati4

        public string Dati5
        {
            get
            {
                // The pixel diameter is followed by its dtMin-dtMax range and a "*" when diamOk is
                // false. The centre shows the halved coordinates with the xytMin-xytMax range and
                // the centreOk marker.
                return Globs.g_LocRM.GetString("str_102").PadRight(17) + this.EPZero(this.dfOkPix.ToString("#0.00") + " (" + this.dtMin.ToString("#0") + "-" + this.dtMax.ToString("#0") + ")" + Globs.ASV(this.diamOk)).PadRight(17) +
                       Globs.g_LocRM.GetString("str_103").PadRight(17) + ("x=" + (this.xc2Ok / 2).ToString("#0") + " y=" + (this.yc2Ok / 2).ToString("#0") + " (" + this.xytMin.ToString("#0") + "-" + this.xytMax.ToString("#0") + ")" + Globs.ASV(this.centreOk)).PadRight(17) +
                       "";
            }
        }   //  Dati5

        public string Dati6
        {
            get
            {
                // The version prints minorVer without padding, so 1 and 5 give "1.5", whereas
                // RigaInfoSaveToDisk pads it to "1.05".
                return (Globs.g_LocRM.GetString("str_104").PadRight(17) + (this.lRms.ToString("#0") + " (" + this.ltMin.ToString("#0") + "-" + this.ltMax.ToString("#0") + ")" + Globs.ASV(this.luminOk)).PadRight(17)) +
                       (Globs.g_LocRM.GetString("str_105").PadRight(17)) + this.majorVer.ToString() + "." + this.minorVer.ToString();
            }
        }   //  Dati6

        public string Dati7
        {
            get
            {
                // Reads the same allOk flag as isValida and picks the str_106 resource when all
                // checks passed, str_107 otherwise.
                if (!this.allOk)
                    return Globs.g_LocRM.GetString("str_107") + "";
                return Globs.g_LocRM.GetString("str_106");
            }
        }   //  Dati7

        public bool isValida
        {
            get { return this.allOk; }
        }

        /// <summary>
        /// Builds a one-line summary with date, "h:" time, mm value, then Brinell, custom value and
        /// the hpMin/hpMax pair. PadRight(7) runs after EPZero, so a blanked mm value still takes
        /// seven spaces. The second EPZero wraps the whole Brinell/custom/Emic group, so a zero
        /// dfOkPix hides all of it. dCustom uses the default ToString, not a fixed format.
        /// </summary>
        public string RigaInfoCompletaFormattata
        {
            get
            {
                // pad dell'orario
                return (this.dataOra.Tm_mday).ToString("00") + "/" + (this.dataOra.Tm_mon + 1).ToString("00") + "/" + (this.dataOra.Tm_year + 1900).ToString("0000") + "  h:" +
                      (this.dataOra.Tm_hour).ToString("00") + "." + (this.dataOra.Tm_min).ToString("00") + "." + (this.dataOra.Tm_sec).ToString("00") + "  " +
                      this.EPZero("mm=" + this.dfOkMM.ToString("#0.000")).PadRight(7) + "  " +
                      this.EPZero("Brinell=" + this.dBrinell.ToString("#0.0").PadRight(5) + "  " + new string(this.convTabUnits).TrimEnd('\0') + "=" + this.dCustom.ToString().PadRight(8) + "  " + ("Emic(min/max)=" + this.hpMin.ToString() + "/" + this.hpMax.ToString()).PadRight(16) + "");
            }
        }   //  RigaInfoCompletaFormattata

        public string RigaInfoSaveToDisk
        {
            get
            {
                // Builds a multi-line block with labels padded to 20 columns and CRLF between
                // lines, ending with the verdict and no trailing newline. No EPZero is used here,
                // so a zero measurement prints as "0.000". Job number and serial are zero-padded
                // to 8 and 7 digits, so 42 becomes "00000042".
                return Globs.g_LocRM.GetString("str_094").PadRight(20, ' ') + this.numeroCommessa.ToString("00000000") + "\r\n" +
                       Globs.g_LocRM.GetString("str_095").PadRight(20, ' ') + this.serialNumber.ToString("0000000") + "\r\n" +
                       Globs.g_LocRM.GetString("str_105").PadRight(20, ' ') + this.majorVer.ToString() + "." + this.minorVer.ToString("00") + "\r\n" +
                       Globs.g_LocRM.GetString("str_096").PadRight(20, ' ') + (this.dataOra.Tm_mday).ToString("00") + "/" + (this.dataOra.Tm_mon + 1).ToString("00") + "/" + (this.dataOra.Tm_year + 1900).ToString("0000") + "\r\n" +
                       Globs.g_LocRM.GetString("str_097").PadRight(20, ' ') + (this.dataOra.Tm_hour).ToString("00") + ":" + (this.dataOra.Tm_min).ToString("00") + ":" + (this.dataOra.Tm_sec).ToString("00") + "\r\n" +
                       Globs.g_LocRM.GetString("str_098").PadRight(20, ' ') + this.dfOkMM.ToString("#0.000") + "[mm]\r\n" +
                       Globs.g_LocRM.GetString("str_099").PadRight(20, ' ') + this.dBrinell.ToString("#0.0") + "[HB]\r\n" +
                       Globs.g_LocRM.GetString("str_101").PadRight(20, ' ') + this.dCustom.ToString("#0.0") + "[" + new string(this.convTabUnits).TrimEnd('\0') + "] (" + new string(this.convTabName).TrimEnd('\0') + ")\r\n" +
                       Globs.g_LocRM.GetString("str_100").PadRight(20, ' ') + this.sharp.ToString("#0.000") + " (>" + this.sharptMin.ToString("#0.000") + ")" + Globs.ASV(this.qualityOk) + "\r\n" +
                       Globs.g_LocRM.GetString("str_102").PadRight(20, ' ') + (this.dfOkPix.ToString("#0.00") + " (" + this.dtMin.ToString("#0") + "-" + this.dtMax.ToString("#0") + ")" + Globs.ASV(this.diamOk)) + "\r\n" +
                       Globs.g_LocRM.GetString("str_103").PadRight(20, ' ') + ("x=" + (this.xc2Ok / 2).ToString("#0") + " y=" + (this.yc2Ok / 2).ToString("#0") + " (" + this.xytMin.ToString("#0") + "-" + this.xytMax.ToString("#0") + ")" + Globs.ASV(this.centreOk)) + "\r\n" +
                       Globs.g_LocRM.GetString("str_104").PadRight(20, ' ') + (this.lRms.ToString("#0") + " (" + this.ltMin.ToString("#0") + "-" + this.ltMax.ToString("#0") + ")" + Globs.ASV(this.luminOk)) + "\r\n" +
                       (this.allOk ? Globs.g_LocRM.GetString("str_106") : Globs.g_LocRM.GetString("str_107"));
            }
        }   //  RigaInfoSaveToDisk

        /// <summary>
        /// Treats dfOkPix == 0 as "no measurement" and returns an empty string. The comparison is
        /// exact, so 0.001 still shows the value.
        /// </summary>
        private string EPZero(string a_value)
        {
            if (this.dfOkPix == 0)
                return "";
            return a_value;
        }
        #endregion metodi
    }

    /// <summary>
    /// The list holds 500 results inline. The array is filled only by marshalling, so
    /// RisultatiImpronte is null on a default-constructed struct.
    /// </summary>
    public struct ElencoImpronte
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 500)]
        private ResultsImpronte[] resultsImpronte;
        public ResultsImpronte[] RisultatiImpronte { get { return this.resultsImpronte; } }
    }

    /// <summary>
    /// Read-only count of stored impressions and the byte length of one record, filled only by
    /// marshalling.
    /// </summary>
    public struct InfoIndiceImpronte
    {
        #region variabili
        private int numImpronte;
        private int lengthStrutturaImpronte;        // in pratica è un dword data type
        #endregion variabili
        #region metodi
        public int NumImpronte { get { return this.numImpronte; } }
        public int LengthStrutturaImpronte { get { return this.lengthStrutturaImpronte; } }
        #endregion metodi

    }

    /// <summary>
    /// Read-only serial number and firmware version, filled only by marshalling.
    /// </summary>
    public struct InfoFWSerialCB
    {
        #region variabili
        private int serialNum;
        private int fwVerMajor;
        private int fwVerMinor;
        public int SerialNum { get { return this.serialNum; } }
        public int FwVerMajor { get { return this.fwVerMajor; } }
        public int FwVerMinor { get { return this.fwVerMinor; } }
        #endregion variabili
    }

    /// <summary>
    /// Static holder for shared state, layout constants and helpers used across forms.
    /// </summary>
    class Globs
    {
        #region strutture

        public const string c_VALLAZO = "Falcon DRABETOR";

        /// <summary>
        /// These three sizes are the SizeConst values of the table structs above, so changing them
        /// changes the marshalled layout.
        /// </summary>
        public const int g_NCALIB_POINTS = 32;
        public const int g_NCONVERT_TABLES = 10;
        public const int g_NCONVERT_POINTS = 64;

        public enum CONVERT_TYPE
        {
            TAB_MM = 0,
            TAB_HB = 1,
            TAB_INVALID = 2
        };

        /// <summary>
        /// The shared help form; frmHelp hides on user close instead of disposing, so this one
        /// instance can be shown again.
        /// </summary>
        static public frmHelp g_FrmHelp;

        // -------------------------------------------------------------------------------
        // converte una stringa in un array di caratteri (zero terminato)
        // _alen = massima dimensione dell'array
        // -------------------------------------------------------------------------------
        static public char[] StriToc(string _stringa, int _alen)
        {
            // Throws on a null string. The string is trimmed before measuring, and the result is
            // always _alen chars long. Slots past the text stay '\0', so "  AB " with _alen 4
            // gives A, B, \0, \0. A string of _alen chars or more fills every slot and leaves no
            // terminator.
            _stringa = _stringa.Trim();
            int len = _stringa.Length;
            if (len > _alen)
            {
                len = _alen;
            }
            // stringa zero terminata
            char[] n_carri = new char[_alen];
            for (int r = 0; r < len; r++)
            {
                // Copies char r through a one-char substring; the effect is the same as
                // _stringa[r].
                n_carri[r] = Convert.ToChar(_stringa.Substring(r, 1));
            }
            return n_carri;
        }

        /// <summary>
        /// Returns "*" to flag a failed check when appended after a value; a passed check adds
        /// nothing.
        /// </summary>
        static public string ASV(bool a_valid)
        {
            if (!a_valid)
                return "*";
            return "";
        }

        static public bool IsStringaIntero(string a_Stringa)
        {
            // IsNumeric accepts forms such as currency or a trailing minus; TryParse below uses
            // the current culture, as the callers' Double.Parse does, and refuses those forms.
            if (!Microsoft.VisualBasic.Information.IsNumeric(a_Stringa))
                return false;

            Double l_conv;
            if (!Double.TryParse(a_Stringa, out l_conv))
                return false;

            // True only for whole values, so "12.0" passes and "12.5" fails.
            return (Math.Floor(l_conv) == l_conv);
        }

        /// <summary>
        /// The static initializer loads VallaZo.WinFormStrings from frmMain's assembly. GetString
        /// returns null for a missing key, and the formatters call PadRight on the result, so every
        /// key they use must exist.
        /// </summary>
        static public ResourceManager g_LocRM = new ResourceManager("VallaZo.WinFormStrings", typeof(frmMain).Assembly);

        #endregion strutture

        #region variabili
        static public bool g_Parms_loaded = false; // indica se i parametri sono stati effettivamente caricati da dispositivo   OPPURE DA FILE !!!
        static public bool g_Parms_changed = false;

        static public bool g_USB_Connected = false;

        static public byte[] g_ByteImpronta = new byte[1049654];

        /// <summary>
        /// Parametri is a struct: copying Globs.g_Parms into a local and editing the copy leaves
        /// the shared value unchanged until it is assigned back.
        /// </summary>
        static public Parametri g_Parms = new Parametri();
        static public ElencoImpronte g_ElencoImpronte = new ElencoImpronte();
        static public InfoIndiceImpronte g_InfoIndiceImpronte = new InfoIndiceImpronte();

        /// <summary>
        /// Index of the last selected impression, starting at 0.
        /// </summary>
        static public int g_Ultima_Impronta_Selezionata = 0;

        static public string g_Password = "PASSWORD_PLACEHOLDER";

        // Backup folder
        static public string g_BackupFolder = string.Empty;

        // nome file per memorizzazione che non siano i parametri macchina ma settaggi di utilità
        static public string g_OtherSettingsConfigFileName = "FalconConfig.txt";
        #endregion variabili

        #region metodi
        // ------------------------------------------
        // parte da riga 0
        // ------------------------------------------
        static public bool SecondaIstanzaProcesso(string a_NomeProcesso)
        {
            // Counts running processes whose name equals a_NomeProcesso exactly, using
            // case-sensitive string ==. It returns true only for two or more, so when passed the
            // caller's own name, the caller's process is counted as the first.
            Process[] myProcesses;

            // Returns array containing all instances
            myProcesses = Process.GetProcesses();
            int ultimo, istanze;
            // GetUpperBound(0) is Length - 1, hence the inclusive loop. An empty array gives -1
            // and no iterations.
            ultimo = myProcesses.GetUpperBound(0);

            istanze = 0;
            for (int i = 0; i <= ultimo; i++)
            {
                if (myProcesses[i].ProcessName == a_NomeProcesso)
                    istanze++;
            }
            if (istanze > 1)
                return true;

            return false;
        } // fine funzione SecondaIstanzaProcesso

        /// <summary>
        /// Appends a_TestoRiga plus a newline to the file, creating it first if absent. Every
        /// exception is caught inside, so the caller gets no signal whether the line was written.
        /// </summary>
        static public void ScriviRiga(string a_NomeFileTesto, string a_TestoRiga)
        {
            FileStream fs = null;
            StreamWriter fileStreamWriter = null;
            try
            {
                // Set up a file stream.
                if (!File.Exists(a_NomeFileTesto))
                {
                    fs = File.Create(a_NomeFileTesto);
                    fs.Close();
                }
                fs = new FileStream(a_NomeFileTesto, FileMode.Append);
                fileStreamWriter = new StreamWriter(fs);
                fileStreamWriter.WriteLine(a_TestoRiga);
            }
            catch (Exception e)
            {
                e.ToString();
            }
            finally
            {
                // Closing the writer first flushes its buffered text and also closes fs. The later
                // fs.Close on the closed stream has no further effect.
                if (null != fileStreamWriter)
                {
                    fileStreamWriter.Close();
                    fileStreamWriter = null;
                }
                if (null != fs)
                {
                    fs.Close();
                    fs = null;
                }
            }
        }

        /// <summary>
        /// Returns only the first line of the file, or null when the file is empty or that line is
        /// empty.
        /// </summary>
        static public string LeggiRiga(string a_NomeFileTesto)
        {
            string leggiriga;

            // The reader is opened outside the try, so a missing or unreadable file throws to the
            // caller instead of returning null.
            StreamReader f = new StreamReader(a_NomeFileTesto); // sul file passato come Argomento, viene creato un oggetto f di tipo Buffer (non ci serve una costante).
            try
            {
                leggiriga = f.ReadLine();   // Legge dal buffer (flusso del file di testo) e scrive in una variabile.
                if (leggiriga == null) return null;
                if (leggiriga.Length == 0) return null;
                return leggiriga;
            }
            catch (Exception e)
            {
                e.ToString();
            }
            finally
            {
                if (null != f)
                {
                    f.Close();
                    f = null;
                }
            }
            // Reached only when ReadLine threw inside the try.
            return null;
        }

        // effettua un tentativo di connessione al dispositivo
        static public bool ConnessioneUSB()
        {
            return CppCom.ConnectToDevice(true);
        }

        // controlla se i parametri passati sono corretti con il calcolo del checksum
        static public bool ControlloCheckSum(ref Parametri a_Parms)
        {
            // True only when the stored CheckSum exactly equals the value computed from the same
            // block.
            return (a_Parms.CheckSum == CppCom.CalcolaChecksumParms(ref a_Parms));
        } // fine funzione ControlloCheckSum

        /// <summary>
        /// restituisce il numero di punti validi nella tabella di calibrazione
        /// 0 = invalida
        /// </summary>
        /// <param name="a_pt"></param>
        /// <returns></returns>
        static public int ValPoints_CalibPoint(CalibPoint_t[] a_pt)
        {
            // The valid count is the index of the first point whose pix is 0: pix values 10, 20,
            // 0, ... give 2, and a zero first point gives 0, meaning invalid. Points after the
            // first zero are ignored even if nonzero. With no zero, the array needs at least
            // g_NCALIB_POINTS elements.
            for (int p = 0; p < g_NCALIB_POINTS; p++)
                if (a_pt[p].pix == 0)
                    return p;
                    
            return g_NCALIB_POINTS;
        } // fine funzione ValPoints_CalibPoint

        /// <summary>
        /// restituisce il numero di punti validi nella tabella di conversione
        /// 0 = invalida
        /// </summary>
        /// <param name="a_cp"></param>
        /// <returns></returns>
        static public int ValPoints_ConvertPoint(ConvertPoint_t[] a_cp)
        {

            // Same rule on mm_hb: the count stops at the first zero. An array shorter than
            // g_NCONVERT_POINTS with no earlier zero throws IndexOutOfRangeException.
            for (int p = 0; p < g_NCONVERT_POINTS; p++)
                if (a_cp[p].mm_hb == 0)
                    return p;

            return g_NCONVERT_POINTS;
        } // fine funzione ValPoints_ConvertPoint

        #endregion metodi
    }   //  class Globs

} //  fine Namespace VallaZo
