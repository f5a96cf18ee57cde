/*
 * Declares entry points into the native USBdriver.dll so managed code can call its exports as
 * static methods; the DLL loads on the first call, which throws DllNotFoundException or
 * EntryPointNotFoundException if it cannot be found.
 */
using System.Runtime.InteropServices;

namespace VallaZo
{
    class CppCom
    {
        [DllImport("USBdriver.dll")]
        public static extern int  NumeroDevices();

        /// <summary>
        /// A managed bool is marshaled by default as a 4-byte Win32 BOOL, both for this argument
        /// and for the return value.
        /// </summary>
        [DllImport("USBdriver.dll")]
        public static extern bool ConnectToDevice(bool bUseAsyncIo);

        [DllImport("USBdriver.dll")]
        public static extern bool ChiudiHandle();

        /// <summary>
        /// Passing by ref gives the native code a pointer, so it can read and fill the caller's
        /// struct in place.
        /// </summary>
        [DllImport("USBdriver.dll")]
        public static extern bool SendParms(ref Parametri aParametri);

        [DllImport("USBdriver.dll")]
        public static extern bool GetParms(ref Parametri aParametri);

        [DllImport("USBdriver.dll")]
        public static extern bool GetInfoIndiceImpronte(ref InfoIndiceImpronte aInfoIndiceImpronte);

        [DllImport("USBdriver.dll")]
        public static extern bool GetIndexImpronte(ref ElencoImpronte aElencoImpronte, int aByteDaLeggere);

        /// <summary>
        /// The caller allocates aBuffer, and [In, Out] copies its contents back after the call.
        /// </summary>
        [DllImport("USBdriver.dll")]
        public static extern bool GetImpronta(int aImpronta, [In, Out] byte[] aBuffer);

        [DllImport("USBdriver.dll")]
        public static extern bool SetOrario(int a_tm_sec, int a_tm_min, int a_tm_hour, int a_tm_mday, int a_tm_mon, int a_tm_year);

        [DllImport("USBdriver.dll")]
        public static extern bool SetSerialNumber(int a_SerialNumber);

        [DllImport("USBdriver.dll")]
        public static extern bool GetInfoFWSerialCB(ref InfoFWSerialCB aInfoFWSerialCB);

        [DllImport("USBdriver.dll")]
        public static extern bool ClearRootSDCard();

        [DllImport("USBdriver.dll")]
        public static extern bool IsConnesso();

        [DllImport("USBdriver.dll")]
        public static extern int CalcolaChecksumParms(ref Parametri aParametri);

    }
}
