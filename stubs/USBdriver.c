/*
 * Stand-in for USBdriver.dll, the native driver of the hardness tester, and for the tester
 * behind it. It is not the driver: it lets the program's code run where neither can be had.
 *
 * The tester is the folder named by the environment variable USBDRIVER_DEVICE:
 *   INFO.TXT   one line "serial fwMajor fwMinor"
 *   PARMS.BIN  the parameter block as last sent (missing: an all-zero block)
 *   CLOCK.TXT  the six numbers last received by SetOrario
 *   SD/        the SD card: INDEX.BIN (the records, 124 bytes each) and 001.BMP, 002.BMP, ...
 * Removing or renaming the folder unplugs the tester.
 *
 * Built as libUSBdriver.so beside VallaZo.exe, where Mono looks for "USBdriver.dll".
 * bool crosses as a 4-byte Win32 BOOL, hence int.
 */
#include <dirent.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <unistd.h>

#define LEN_PARMS 5664
#define LEN_CHECKSUM (LEN_PARMS - 4)
#define LEN_IMPRONTA 124
#define LEN_BMP 1049654

static int g_handle = 0;

static const char *percorso(const char *nome)
{
    static char buf[4096];
    const char *dev = getenv("USBDRIVER_DEVICE");
    snprintf(buf, sizeof buf, "%s/%s", dev ? dev : "", nome);
    return buf;
}

/* Reads at most max bytes of the tester's file nome into dest; -1 when it is missing. */
static long leggi(const char *nome, void *dest, long max)
{
    FILE *f = fopen(percorso(nome), "rb");
    long n;
    if (!f)
        return -1;
    n = (long)fread(dest, 1, (size_t)max, f);
    fclose(f);
    return n;
}

static int leggi_info(int info[3])
{
    FILE *f = fopen(percorso("INFO.TXT"), "r");
    int n;
    if (!f)
        return 0;
    n = fscanf(f, "%d %d %d", &info[0], &info[1], &info[2]);
    fclose(f);
    return n == 3;
}

int NumeroDevices(void)
{
    struct stat st;
    const char *dev = getenv("USBDRIVER_DEVICE");
    return dev && stat(dev, &st) == 0 && S_ISDIR(st.st_mode) ? 1 : 0;
}

int ConnectToDevice(int bUseAsyncIo)
{
    (void)bUseAsyncIo;
    g_handle = NumeroDevices() > 0;
    return g_handle;
}

int ChiudiHandle(void)
{
    g_handle = 0;
    return 1;
}

int CalcolaChecksumParms(const unsigned char *aParametri)
{
    unsigned int somma = 0;
    int i;
    if (!g_handle)
        return 0;
    for (i = 0; i < LEN_CHECKSUM; i++)
        somma = somma * 31 + aParametri[i];
    return (int)somma;
}

int GetParms(unsigned char *aParametri)
{
    long n;
    if (!g_handle)
        return 0;
    n = leggi("PARMS.BIN", aParametri, LEN_PARMS);
    if (n < 0) {
        memset(aParametri, 0, LEN_PARMS);
        return 1;
    }
    return n == LEN_PARMS;
}

int SendParms(const unsigned char *aParametri)
{
    int checksum;
    FILE *f;
    if (!g_handle)
        return 0;
    memcpy(&checksum, aParametri + LEN_CHECKSUM, sizeof checksum);
    if (checksum != CalcolaChecksumParms(aParametri))
        return 0;
    f = fopen(percorso("PARMS.BIN"), "wb");
    if (!f)
        return 0;
    fwrite(aParametri, 1, LEN_PARMS, f);
    return fclose(f) == 0;
}

int GetInfoIndiceImpronte(int aInfo[2])
{
    struct stat st;
    if (!g_handle)
        return 0;
    aInfo[1] = LEN_IMPRONTA;
    if (stat(percorso("SD"), &st) != 0 || !S_ISDIR(st.st_mode))
        aInfo[0] = -1;
    else if (stat(percorso("SD/INDEX.BIN"), &st) != 0)
        aInfo[0] = 0;
    else
        aInfo[0] = (int)(st.st_size / LEN_IMPRONTA);
    return 1;
}

int GetIndexImpronte(void *aElencoImpronte, int aByteDaLeggere)
{
    if (!g_handle)
        return 0;
    return leggi("SD/INDEX.BIN", aElencoImpronte, aByteDaLeggere) == aByteDaLeggere;
}

int GetImpronta(int aImpronta, unsigned char *aBuffer)
{
    char nome[32];
    if (!g_handle)
        return 0;
    snprintf(nome, sizeof nome, "SD/%03d.BMP", aImpronta);
    return leggi(nome, aBuffer, LEN_BMP) >= 0;
}

int ClearRootSDCard(void)
{
    char sd[4096];
    char file[4400];
    struct dirent *e;
    DIR *d;
    if (!g_handle)
        return 0;
    snprintf(sd, sizeof sd, "%s", percorso("SD"));
    d = opendir(sd);
    if (!d)
        return 0;
    while ((e = readdir(d)) != NULL) {
        if (e->d_name[0] == '.')
            continue;
        snprintf(file, sizeof file, "%s/%s", sd, e->d_name);
        unlink(file);
    }
    closedir(d);
    return 1;
}

int SetOrario(int sec, int min, int hour, int mday, int mon, int year)
{
    FILE *f;
    if (!g_handle)
        return 0;
    f = fopen(percorso("CLOCK.TXT"), "w");
    if (!f)
        return 0;
    fprintf(f, "%d %d %d %d %d %d\n", sec, min, hour, mday, mon, year);
    return fclose(f) == 0;
}

int GetInfoFWSerialCB(int aInfo[3])
{
    return g_handle && leggi_info(aInfo);
}

int SetSerialNumber(int aSerialNumber)
{
    int info[3];
    FILE *f;
    if (!g_handle || !leggi_info(info))
        return 0;
    f = fopen(percorso("INFO.TXT"), "w");
    if (!f)
        return 0;
    fprintf(f, "%d %d %d\n", aSerialNumber, info[1], info[2]);
    return fclose(f) == 0;
}
