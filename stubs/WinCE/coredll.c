/*
 * Stand-in for the handheld's Windows CE system libraries (coredll.dll and cellcore.dll).
 *
 * The handheld program (WM5Pearl.exe) P/Invokes a few Windows CE entry points: the TAPI phone
 * calls in 005_WMDeviceSpecific (Device/PhoneInfo.cs, Device/DeviceIOControl.cs) and the sound
 * and tick-count calls in 019_VelreNexUtilities (AudioHelper.cs, HiResDateTime.cs). This machine
 * has no Windows CE, so this one shared library (libcoredll.so) exports exactly those entry
 * points, with the argument types the C# declarations marshal, and Mono's <dllmap> entries
 * (WMDeviceSpecific.dll.config, VelreNexUtilities.dll.config) send both "coredll" and "cellcore"
 * here.
 *
 * Behaviour:
 *   - The TAPI calls succeed. The phone's serial number is the value of the environment variable
 *     PEARL_SERIAL, or "PEARL0001" when it is unset or empty (the replacement server knows the
 *     handheld device "PEARL0001").
 *   - lineSetEquipmentState keeps the state it is given and lineGetEquipmentState reports it, so
 *     PhoneInfo.SwitchOn/SwitchOff and PhoneIsActive behave as on the handheld. The radio starts
 *     off (LINEEQUIPSTATE_MINIMUM) unless PEARL_RADIO is "on" (then LINEEQUIPSTATE_FULL). The
 *     state lives for the process, as the handheld's radio state outlives each line handle.
 *   - GetTickCount returns milliseconds since the machine started (CLOCK_MONOTONIC), wrapping at
 *     2^32 like the real one.
 *   - waveOutSetVolume and AudioUpdateFromRegistry do nothing and succeed.
 *   - KernelIoControl answers IOCTL_HAL_GET_DEVICEID with a DEVICE_ID whose platform id is the
 *     same serial (PEARL_SERIAL), and fails for any other control code.
 */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <errno.h>

#define EXPORT __attribute__((visibility("default")))

/* TAPI result codes and constants used here. */
#define TAPI_SUCCESS                    0
#define LINEERR_INCOMPATIBLEAPIVERSION  ((int32_t)0x8000000C)
#define LINEERR_INVALAPPHANDLE          ((int32_t)0x80000015)
#define LINEERR_INVALLINEHANDLE         ((int32_t)0x8000002B)
#define LINEERR_INVALPOINTER            ((int32_t)0x80000035)
#define LINEERR_BADDEVICEID             ((int32_t)0x80000002)
#define LINEERR_STRUCTURETOOSMALL       ((int32_t)0x8000004D)
#define LINEERR_INVALPARAM              ((int32_t)0x80000032)

#define LINEEQUIPSTATE_MINIMUM          1
#define LINEEQUIPSTATE_FULL             5
#define LINERADIOSUPPORT_ON             2

#define TAPI_CURRENT_VERSION            0x00020000

/* Handle values handed out: never zero, and distinct for the app and the line. */
#define APP_HANDLE  ((void *)(intptr_t)0x7A510001)
#define LINE_HANDLE ((void *)(intptr_t)0x7A520001)

/* The layout PhoneInfo.cs marshals for "ref LINEINITIALIZEEXPARAMS" (tapi.cs). */
typedef struct {
    uint32_t dwTotalSize;
    uint32_t dwNeededSize;
    uint32_t dwUsedSize;
    uint32_t dwOptions;
    void    *hEvent;
    void    *hCompletionPort;
    uint32_t dwCompletionKey;
} LINEINITIALIZEEXPARAMS;

/* "out LINEEXTENSIONID": four IntPtr fields in tapi.cs. */
typedef struct {
    intptr_t dwExtensionID0;
    intptr_t dwExtensionID1;
    intptr_t dwExtensionID2;
    intptr_t dwExtensionID3;
} LINEEXTENSIONID;

static int32_t equipment_state = 0;   /* 0 = not yet read from PEARL_RADIO */

/* ---- settings ------------------------------------------------------------------------------ */

static const char *device_serial(void)
{
    const char *serial = getenv("PEARL_SERIAL");
    return (serial != NULL && serial[0] != '\0') ? serial : "PEARL0001";
}

static int32_t initial_equipment_state(void)
{
    const char *radio = getenv("PEARL_RADIO");
    if (radio != NULL && (strcmp(radio, "on") == 0 || strcmp(radio, "ON") == 0 || strcmp(radio, "1") == 0))
        return LINEEQUIPSTATE_FULL;
    return LINEEQUIPSTATE_MINIMUM;
}

static int32_t current_equipment_state(void)
{
    int32_t state = __atomic_load_n(&equipment_state, __ATOMIC_SEQ_CST);
    if (state == 0) {
        int32_t expected = 0;
        state = initial_equipment_state();
        if (!__atomic_compare_exchange_n(&equipment_state, &expected, state, 0,
                                         __ATOMIC_SEQ_CST, __ATOMIC_SEQ_CST))
            state = expected;
    }
    return state;
}

static void put_u32(uint8_t *buf, size_t offset, uint32_t value)
{
    memcpy(buf + offset, &value, sizeof value);   /* little-endian host, as the C# reads it */
}

static uint32_t get_u32(const uint8_t *buf, size_t offset)
{
    uint32_t value;
    memcpy(&value, buf + offset, sizeof value);
    return value;
}

/*
 * UTF-8 to UTF-16LE with a terminating null. When out is not NULL it must have room for the
 * returned number of bytes. Returns the number of bytes the whole string takes (terminator
 * included), which is the TAPI "size" of the field.
 */
static uint32_t utf8_to_utf16le(const char *s, uint8_t *out)
{
    const unsigned char *p = (const unsigned char *)s;
    uint32_t n = 0;   /* bytes */
    for (;;) {
        uint32_t cp;
        if (*p == 0) { cp = 0; }
        else if (*p < 0x80) { cp = *p++; }
        else if ((*p & 0xE0) == 0xC0 && (p[1] & 0xC0) == 0x80) { cp = ((uint32_t)(p[0] & 0x1F) << 6) | (p[1] & 0x3F); p += 2; }
        else if ((*p & 0xF0) == 0xE0 && (p[1] & 0xC0) == 0x80 && (p[2] & 0xC0) == 0x80) {
            cp = ((uint32_t)(p[0] & 0x0F) << 12) | ((uint32_t)(p[1] & 0x3F) << 6) | (p[2] & 0x3F); p += 3;
        }
        else if ((*p & 0xF8) == 0xF0 && (p[1] & 0xC0) == 0x80 && (p[2] & 0xC0) == 0x80 && (p[3] & 0xC0) == 0x80) {
            cp = ((uint32_t)(p[0] & 0x07) << 18) | ((uint32_t)(p[1] & 0x3F) << 12) | ((uint32_t)(p[2] & 0x3F) << 6) | (p[3] & 0x3F); p += 4;
        }
        else { cp = 0xFFFD; p++; }

        if (cp >= 0x10000) {
            uint32_t v = cp - 0x10000;
            uint32_t hi = 0xD800 | (v >> 10), lo = 0xDC00 | (v & 0x3FF);
            if (out) { out[n] = hi & 0xFF; out[n + 1] = hi >> 8; out[n + 2] = lo & 0xFF; out[n + 3] = lo >> 8; }
            n += 4;
        } else {
            if (out) { out[n] = cp & 0xFF; out[n + 1] = (cp >> 8) & 0xFF; }
            n += 2;
        }
        if (cp == 0)
            return n;
    }
}

/* ---- coredll: TAPI line calls -------------------------------------------------------------- */

/* [DllImport("coredll")] int lineInitializeEx(out IntPtr, IntPtr, IntPtr, string, out int, ref int,
 *                                            ref LINEINITIALIZEEXPARAMS) */
EXPORT int32_t lineInitializeEx(void **lphLineApp, void *hInstance, void *lpfnCallback,
                                const char *lpszFriendlyAppName, int32_t *lpdwNumDevs,
                                int32_t *lpdwAPIVersion, LINEINITIALIZEEXPARAMS *lpParams)
{
    (void)hInstance; (void)lpfnCallback; (void)lpszFriendlyAppName;
    if (lphLineApp == NULL || lpdwNumDevs == NULL || lpdwAPIVersion == NULL)
        return LINEERR_INVALPOINTER;
    if (lpParams != NULL) {
        if (lpParams->dwTotalSize < sizeof(LINEINITIALIZEEXPARAMS))
            return LINEERR_STRUCTURETOOSMALL;
        lpParams->dwNeededSize = sizeof(LINEINITIALIZEEXPARAMS);
        lpParams->dwUsedSize = sizeof(LINEINITIALIZEEXPARAMS);
        lpParams->hEvent = NULL;   /* no TAPI events are ever raised */
    }
    *lpdwNumDevs = 1;              /* one line device: the cellular line, device 0 */
    *lpdwAPIVersion = TAPI_CURRENT_VERSION;
    *lphLineApp = APP_HANDLE;
    return TAPI_SUCCESS;
}

/* [DllImport("coredll")] int lineNegotiateAPIVersion(IntPtr, int, int, int, out int,
 *                                                   out LINEEXTENSIONID) */
EXPORT int32_t lineNegotiateAPIVersion(void *hLineApp, int32_t dwDeviceID, int32_t dwAPILowVersion,
                                       int32_t dwAPIHighVersion, int32_t *lpdwAPIVersion,
                                       LINEEXTENSIONID *lpExtensionID)
{
    if (hLineApp != APP_HANDLE)
        return LINEERR_INVALAPPHANDLE;
    if (dwDeviceID != 0)
        return LINEERR_BADDEVICEID;
    if (lpdwAPIVersion == NULL || lpExtensionID == NULL)
        return LINEERR_INVALPOINTER;
    memset(lpExtensionID, 0, sizeof *lpExtensionID);
    if (dwAPILowVersion > TAPI_CURRENT_VERSION || dwAPIHighVersion < 0x00010004)
        return LINEERR_INCOMPATIBLEAPIVERSION;
    *lpdwAPIVersion = dwAPIHighVersion < TAPI_CURRENT_VERSION ? dwAPIHighVersion : TAPI_CURRENT_VERSION;
    return TAPI_SUCCESS;
}

/* [DllImport("coredll")] int lineOpen(IntPtr, int, out IntPtr, int, int, IntPtr, int, int, IntPtr) */
EXPORT int32_t lineOpen(void *hLineApp, int32_t dwDeviceID, void **lphLine, int32_t dwAPIVersion,
                        int32_t dwExtVersion, void *dwCallbackInstance, int32_t dwPrivileges,
                        int32_t dwMediaModes, void *lpCallParams)
{
    (void)dwAPIVersion; (void)dwExtVersion; (void)dwCallbackInstance;
    (void)dwPrivileges; (void)dwMediaModes; (void)lpCallParams;
    if (hLineApp != APP_HANDLE)
        return LINEERR_INVALAPPHANDLE;
    if (dwDeviceID != 0)
        return LINEERR_BADDEVICEID;
    if (lphLine == NULL)
        return LINEERR_INVALPOINTER;
    *lphLine = LINE_HANDLE;
    return TAPI_SUCCESS;
}

/* [DllImport("coredll")] int lineClose(IntPtr) */
EXPORT int32_t lineClose(void *hLine)
{
    return hLine == LINE_HANDLE ? TAPI_SUCCESS : LINEERR_INVALLINEHANDLE;
}

/* [DllImport("coredll")] int lineShutdown(IntPtr) */
EXPORT int32_t lineShutdown(void *hLineApp)
{
    if (hLineApp != APP_HANDLE)
        return LINEERR_INVALAPPHANDLE;
    return TAPI_SUCCESS;
}

/* ---- cellcore: extended TAPI ------------------------------------------------------------- */

/*
 * [DllImport("cellcore")] int lineGetGeneralInfo(IntPtr, byte[])
 * [DllImport("cellcore")] int lineGetGeneralInfo(IntPtr, ref LINEGENERALINFO)
 *
 * Fills a TAPI LINEGENERALINFO: dwTotalSize (in, byte 0), dwNeededSize (4), dwUsedSize (8), then
 * size/offset pairs for manufacturer (12/16), model (20/24), revision (28/32), serial number
 * (36/40) and subscriber number (44/48); the UTF-16 strings follow the 52-byte header. As in
 * TAPI, a buffer smaller than dwNeededSize gets the header only (with dwNeededSize set) and the
 * call still succeeds. Nothing is written beyond dwTotalSize.
 */
#define GENERALINFO_HEADER 52u

EXPORT int32_t lineGetGeneralInfo(void *hLine, uint8_t *lpLineGeneralInfo)
{
    const char *fields[5];
    uint32_t sizes[5];
    uint32_t total, needed, used;
    int i;

    if (hLine != LINE_HANDLE)
        return LINEERR_INVALLINEHANDLE;
    if (lpLineGeneralInfo == NULL)
        return LINEERR_INVALPOINTER;

    total = get_u32(lpLineGeneralInfo, 0);
    if (total < GENERALINFO_HEADER)
        return LINEERR_STRUCTURETOOSMALL;

    fields[0] = "Merlin stand-in";          /* manufacturer */
    fields[1] = "PEARL";                    /* model */
    fields[2] = "WinCE stand-in 1.0";       /* revision */
    fields[3] = device_serial();            /* serial number */
    fields[4] = "";                         /* subscriber number */

    needed = GENERALINFO_HEADER;
    for (i = 0; i < 5; i++) {
        sizes[i] = utf8_to_utf16le(fields[i], NULL);
        needed += sizes[i];
    }

    memset(lpLineGeneralInfo + 4, 0, GENERALINFO_HEADER - 4);
    put_u32(lpLineGeneralInfo, 4, needed);

    used = GENERALINFO_HEADER;
    if (total >= needed) {
        for (i = 0; i < 5; i++) {
            utf8_to_utf16le(fields[i], lpLineGeneralInfo + used);
            put_u32(lpLineGeneralInfo, 12 + 8 * i, sizes[i]);
            put_u32(lpLineGeneralInfo, 16 + 8 * i, used);
            used += sizes[i];
        }
    }
    put_u32(lpLineGeneralInfo, 8, used);
    return TAPI_SUCCESS;
}

/* [DllImport("cellcore.dll")] int lineSetEquipmentState(IntPtr, int) */
EXPORT int32_t lineSetEquipmentState(void *hLine, int32_t dwState)
{
    if (hLine != LINE_HANDLE)
        return LINEERR_INVALLINEHANDLE;
    if (dwState < LINEEQUIPSTATE_MINIMUM || dwState > LINEEQUIPSTATE_FULL)
        return LINEERR_INVALPARAM;
    __atomic_store_n(&equipment_state, dwState, __ATOMIC_SEQ_CST);
    return TAPI_SUCCESS;
}

/* [DllImport("cellcore.dll")] int lineGetEquipmentState(IntPtr, out int, out int) */
EXPORT int32_t lineGetEquipmentState(void *hLine, int32_t *lpdwState, int32_t *lpdwRadioSupport)
{
    if (hLine != LINE_HANDLE)
        return LINEERR_INVALLINEHANDLE;
    if (lpdwState == NULL || lpdwRadioSupport == NULL)
        return LINEERR_INVALPOINTER;
    *lpdwState = current_equipment_state();
    *lpdwRadioSupport = LINERADIOSUPPORT_ON;
    return TAPI_SUCCESS;
}

/* [DllImport("cellcore.dll")] int lineRegister(IntPtr, int, string, int) */
EXPORT int32_t lineRegister(void *hLine, int32_t dwRegisterMode, const char *lpszOperator,
                            int32_t dwOperatorFormat)
{
    (void)dwRegisterMode; (void)lpszOperator; (void)dwOperatorFormat;
    return hLine == LINE_HANDLE ? TAPI_SUCCESS : LINEERR_INVALLINEHANDLE;
}

/* ---- coredll: sound and time -------------------------------------------------------------- */

/* [DllImport("coredll.dll", SetLastError = true)] int waveOutSetVolume(IntPtr, uint) */
EXPORT int32_t waveOutSetVolume(void *hwo, uint32_t dwVolume)
{
    (void)hwo; (void)dwVolume;
    errno = 0;
    return 0;   /* MMSYSERR_NOERROR */
}

/* [DllImport("coredll.dll", SetLastError = true)] int AudioUpdateFromRegistry() */
EXPORT int32_t AudioUpdateFromRegistry(void)
{
    errno = 0;
    return 0;
}

/* [DllImport("coredll.dll")] int GetTickCount() */
EXPORT int32_t GetTickCount(void)
{
    struct timespec ts;
    uint64_t ms;
    clock_gettime(CLOCK_MONOTONIC, &ts);
    ms = (uint64_t)ts.tv_sec * 1000u + (uint64_t)ts.tv_nsec / 1000000u;
    return (int32_t)(uint32_t)ms;
}

/* ---- coredll: KernelIoControl ------------------------------------------------------------- */

#define IOCTL_HAL_GET_DEVICEID 0x01010054

/*
 * [DllImport("coredll.dll")] bool KernelIoControl(int, IntPtr, int, byte[], int, ref int)
 *
 * DEVICE_ID: dwSize (0), dwPresetIDOffset (4), dwPresetIDBytes (8), dwPlatformIDOffset (12),
 * dwPlatformIDBytes (16), then the ids. The preset id is 16 zero bytes and the platform id is the
 * serial's bytes, so DeviceIOControl.SerialNumber reads "00000000-0000-0000-0000-" followed by the
 * serial in hex.
 */
EXPORT int32_t KernelIoControl(int32_t dwIoControlCode, void *lpInBuf, int32_t nInBufSize,
                               uint8_t *lpOutBuf, int32_t nOutBufSize, int32_t *lpBytesReturned)
{
    const char *serial = device_serial();
    uint32_t serial_len = (uint32_t)strlen(serial);
    uint32_t preset_offset = 20, preset_bytes = 16;
    uint32_t platform_offset = preset_offset + preset_bytes;
    uint32_t needed = platform_offset + serial_len;
    (void)lpInBuf; (void)nInBufSize;

    if ((uint32_t)dwIoControlCode != IOCTL_HAL_GET_DEVICEID)
        return 0;
    if (lpBytesReturned != NULL)
        *lpBytesReturned = (int32_t)needed;
    if (lpOutBuf == NULL || nOutBufSize < 0 || (uint32_t)nOutBufSize < needed) {
        if (lpOutBuf != NULL && nOutBufSize >= 4)
            put_u32(lpOutBuf, 0, needed);
        return 0;
    }
    memset(lpOutBuf, 0, needed);
    put_u32(lpOutBuf, 0, needed);
    put_u32(lpOutBuf, 4, preset_offset);
    put_u32(lpOutBuf, 8, preset_bytes);
    put_u32(lpOutBuf, 12, platform_offset);
    put_u32(lpOutBuf, 16, serial_len);
    memcpy(lpOutBuf + platform_offset, serial, serial_len);
    return 1;
}
