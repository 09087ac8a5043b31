/*
 * Stand-in for a host these machines lack: Windows' HID, SetupAPI, kernel32 and user32 calls,
 * and the USB postal scale (vendor 0x04D9, product 0x8010) behind them.
 *
 * One library, laid beside GARVIREL.exe as libhid.so, libsetupapi.so, libkernel32.so and
 * libuser32.so (links to this one file, so that all four share one scale), where Mono looks for
 * hid.dll, setupapi.dll, kernel32.dll and user32.dll. It exports only what
 * HID_GARVIREL_Application declares, with the signatures it declares.
 *
 * The scale: the file named by GARVIREL_SCALE holds the gross weight in grams and, optionally
 * after it, the model that is plugged in. It is read again for every report. Variable unset or
 * file missing: no scale is attached. Power, tare, hold and unit are the scale's own state, lost when it is unplugged.
 * Plugged in (the file appears where it was missing) or switched on, the scale first shows its power-on display.
 */
#include <math.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <uchar.h>

typedef struct { uint32_t d1; uint16_t d2, d3; uint8_t d4[8]; } GUID;
typedef struct { int32_t cbSize; GUID InterfaceClassGuid; int32_t Flags; uintptr_t Reserved; } SP_DEVICE_INTERFACE_DATA;
typedef struct { int32_t Size; uint16_t VendorID, ProductID, VersionNumber; } HIDD_ATTRIBUTES;
typedef struct { uint16_t Usage, UsagePage, InputReportByteLength, OutputReportByteLength, FeatureReportByteLength, Rest[27]; } HIDP_CAPS;
typedef struct { uintptr_t Internal, InternalHigh; uint32_t Offset, OffsetHigh; intptr_t hEvent; } OVERLAPPED;
typedef struct { int32_t dbcc_size, dbcc_devicetype, dbcc_reserved; GUID dbcc_classguid; } DEV_BROADCAST_DEVICEINTERFACE;

#define INVALID_HANDLE_VALUE (-1)
#define WAIT_TIMEOUT 0x102
#define HIDP_STATUS_SUCCESS 0x00110000
#define HIDP_STATUS_INVALID_PREPARSED_DATA ((int)0xC0110001)
#define REPORT_LENGTH 9

static const GUID hid_guid = { 0x4D1E55B2, 0xF16F, 0x11CF, { 0x88, 0xCB, 0x00, 0x11, 0x11, 0x00, 0x00, 0x30 } };
static const char16_t scale_path[] = u"\\\\?\\hid#vid_04d9&pid_8010#garvirel#{4d1e55b2-f16f-11cf-88cb-001111000030}";

/* Handles are numbered from here on; events keep their state in a small ring. */
static int last_handle = 0x100;
static struct { int handle, signalled, manual_reset; } events[64];
#define EVENT(h) events[(unsigned)(h) % 64]

/* The scale's own state, set by feature reports. */
static int power_off;
static double tare;
static int holding;
static double held_net;
static int unit_bits = 3; /* bits 5..3 of the command byte: pounds:ounces with fractions */
static int was_missing; /* the file was missing when last looked for */
static int power_on_display; /* the next reading shows every segment */

/* Reads the gross weight and the model from the file; 0 when no scale is attached.
   A scale that is unplugged loses its state: plugged in again, it is on, untared and not held. */
static int scale_attached(double *gross, char *model)
{
    const char *name = getenv("GARVIREL_SCALE");
    FILE *f = name ? fopen(name, "r") : NULL;
    *gross = 0;
    model[0] = 0;
    if (!f) {
        power_off = holding = 0;
        tare = 0;
        unit_bits = 3;
        was_missing = 1;
        return 0;
    }
    if (was_missing) {
        was_missing = 0;
        power_on_display = 1;
    }
    if (fscanf(f, "%lf %31s", gross, model) < 1)
        *gross = 0;
    fclose(f);
    return 1;
}

static int issued(int handle)
{
    return handle > 0x100 && handle <= last_handle;
}

static void command(uint8_t c, double gross)
{
    if (power_off && !(c & 1))
        power_on_display = 1;
    power_off = c & 1;
    if (!(c & 2))
        tare = gross;
    if (!(c & 4)) {
        if (!holding)
            held_net = gross - tare;
        holding = 1;
    } else {
        holding = 0;
    }
    switch ((c >> 3) & 7) {
    case 7: case 6: case 5: case 3:
        unit_bits = (c >> 3) & 7;
        break;
    }
}

/* The 9-byte input report: [1] status and unit, [2] and [3] the net weight. */
static void report(uint8_t *r, double gross, const char *model)
{
    double net;
    long v, max;
    int pp330n;
    uint8_t code;

    memset(r, 0, REPORT_LENGTH);
    if (power_off)
        return;
    pp330n = strcmp(model, "PP-330N") == 0;
    if (power_on_display) {
        power_on_display = 0;
        r[1] = pp330n ? 13 : 6;
        return;
    }
    net = holding ? held_net : gross - tare;
    if (pp330n) {
        v = lround(fabs(net) / 2.8349523125); /* tenths of an ounce */
        max = 0xFFFF;
        code = unit_bits == 7 ? 8 : unit_bits == 6 ? 9 : 10;
    } else {
        int step = strcmp(model, "PS-75USB") == 0 || strcmp(model, "PP-70N") == 0 ? 10 : 1;
        v = lround(fabs(net) / step);
        max = 9999; /* four BCD digits */
        code = unit_bits == 7 ? 1 : unit_bits == 6 ? 2 : unit_bits == 5 ? 3 : 7;
    }
    if (v > max) {
        r[1] = 4;
        return;
    }
    r[1] = code | (net < 0 && v > 0 ? 128 : 0);
    if (pp330n) {
        r[2] = v & 0xFF;
        r[3] = v >> 8;
    } else {
        r[2] = (v % 10) | (v / 10 % 10) << 4;
        r[3] = (v / 100 % 10) | (v / 1000 % 10) << 4;
    }
}

/* hid.dll */

void HidD_GetHidGuid(GUID *guid)
{
    *guid = hid_guid;
}

uint8_t HidD_GetAttributes(int handle, HIDD_ATTRIBUTES *attributes)
{
    double gross;
    char model[32];
    if (!issued(handle) || !scale_attached(&gross, model))
        return 0;
    attributes->VendorID = 0x04D9;
    attributes->ProductID = 0x8010;
    attributes->VersionNumber = 0x0100;
    return 1;
}

uint8_t HidD_GetPreparsedData(int handle, HIDP_CAPS **preparsed)
{
    if (!issued(handle))
        return 0;
    *preparsed = calloc(1, sizeof(HIDP_CAPS));
    (*preparsed)->Usage = 0x01;
    (*preparsed)->UsagePage = 0xFF00;
    (*preparsed)->InputReportByteLength = REPORT_LENGTH;
    (*preparsed)->FeatureReportByteLength = REPORT_LENGTH;
    return 1;
}

uint8_t HidD_FreePreparsedData(HIDP_CAPS *preparsed)
{
    free(preparsed);
    return 1;
}

int HidP_GetCaps(HIDP_CAPS *preparsed, HIDP_CAPS *capabilities)
{
    if (!preparsed)
        return HIDP_STATUS_INVALID_PREPARSED_DATA;
    *capabilities = *preparsed;
    return HIDP_STATUS_SUCCESS;
}

uint8_t HidD_GetNumInputBuffers(int handle, int *number)
{
    if (!issued(handle))
        return 0;
    *number = 32;
    return 1;
}

uint8_t HidD_FlushQueue(int handle)
{
    return issued(handle);
}

uint8_t HidD_SetFeature(int handle, const uint8_t *buffer, int length)
{
    double gross;
    char model[32];
    if (!issued(handle) || length < 3 || !scale_attached(&gross, model))
        return 0;
    if (buffer[1] == 0xA0)
        command(buffer[2], gross);
    return 1;
}

/* setupapi.dll: a device information set is the number of devices it holds. */

int *SetupDiGetClassDevsW(const GUID *guid, const char16_t *enumerator, void *parent, int flags)
{
    double gross;
    char model[32];
    int *set = malloc(sizeof(int));
    *set = memcmp(guid, &hid_guid, sizeof(GUID)) == 0 && scale_attached(&gross, model) ? 1 : 0;
    return set;
}

int SetupDiEnumDeviceInterfaces(int *set, void *info, const GUID *guid, int index, SP_DEVICE_INTERFACE_DATA *data)
{
    if (index >= *set || data->cbSize != sizeof(SP_DEVICE_INTERFACE_DATA))
        return 0;
    data->InterfaceClassGuid = *guid;
    data->Flags = 1;
    data->Reserved = index;
    return 1;
}

int SetupDiGetDeviceInterfaceDetailW(int *set, SP_DEVICE_INTERFACE_DATA *data, int32_t *detail, int size, int *required, void *info)
{
    int needed = 4 + sizeof(scale_path);
    if (required)
        *required = needed;
    if (!detail || size < needed || detail[0] != 8)
        return 0;
    memcpy(detail + 1, scale_path, sizeof(scale_path));
    return 1;
}

int SetupDiDestroyDeviceInfoList(int *set)
{
    free(set);
    return 1;
}

/* kernel32.dll */

int CreateFileW(const char16_t *name, int access, int share, void *security, int disposition, int flags, int template_file)
{
    double gross;
    char model[32];
    if (!name || memcmp(name, scale_path, sizeof(scale_path)) != 0 || !scale_attached(&gross, model))
        return INVALID_HANDLE_VALUE;
    return ++last_handle;
}

int CreateEventW(void *security, int manual_reset, int initial_state, const char16_t *name)
{
    int handle = ++last_handle;
    EVENT(handle).handle = handle;
    EVENT(handle).signalled = initial_state;
    EVENT(handle).manual_reset = manual_reset;
    return handle;
}

int CloseHandle(int handle)
{
    if (EVENT(handle).handle == handle)
        EVENT(handle).handle = 0;
    return issued(handle);
}

/* A read completes at once: the report is in the buffer and the OVERLAPPED's event is set. */
int ReadFile(int handle, uint8_t *buffer, int length, int *read, OVERLAPPED *overlapped)
{
    double gross;
    char model[32];
    if (!issued(handle) || length < REPORT_LENGTH || !scale_attached(&gross, model))
        return 0;
    report(buffer, gross, model);
    if (read)
        *read = REPORT_LENGTH;
    if (overlapped) {
        overlapped->Internal = 0;
        overlapped->InternalHigh = REPORT_LENGTH;
        if (EVENT(overlapped->hEvent).handle == overlapped->hEvent)
            EVENT(overlapped->hEvent).signalled = 1;
    }
    return 1;
}

int WaitForSingleObject(int handle, int milliseconds)
{
    if (EVENT(handle).handle != handle || !EVENT(handle).signalled)
        return WAIT_TIMEOUT;
    if (!EVENT(handle).manual_reset)
        EVENT(handle).signalled = 0;
    return 0;
}

int CancelIo(int handle)
{
    return issued(handle);
}

/* user32.dll */

void *RegisterDeviceNotificationW(void *recipient, const DEV_BROADCAST_DEVICEINTERFACE *filter, int flags)
{
    if (!recipient || !filter || filter->dbcc_devicetype != 5)
        return NULL;
    return (void *)(intptr_t)++last_handle;
}
