/*
 * Stand-in for the scale maker's native SDK, QuanotraSDK.dll, that is, for the label scales
 * themselves. It exports only what ZallaDex calls. A scale answers only at an address of this
 * machine (127.0.0.0/8); every other address is refused. What is sent to a scale is kept under
 * the folder that the QUANOTRA_SCALES environment variable names (else "scales" in the current
 * folder), one sub-folder per scale address and one file per DataType, "type<DataType>.txt".
 * ProcType 0 sends the named file; ProcType 3 with "*" clears that DataType. Tasks run at once,
 * so WaitForTask has nothing to wait for.
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>

typedef struct {
    uint32_t ProtocolType, Addr, Port;
    uint8_t Name[16];
    uint32_t ID, Version;
    uint8_t Country, DepartmentID, KeyType;
    uint64_t PrinterDot;
    int64_t PrnStartDate;
    uint32_t LabelPage, PrinterNo;
    uint16_t PLUStorage, HotKeyCount, NutritionStorage, DiscountStorage;
    uint16_t Note1Storage, Note2Storage, Note3Storage, Note4Storage;
    uint8_t Adjunct[177];
} TASSDKDeviceInfo;

typedef void (*TASSDKOnProgressEvent)(uint32_t nErrorCode, uint32_t Index, uint32_t Total, void *lpUserData);

enum { TASK_OK = 0, TASK_REFUSED = 3, TASK_NO_FILE = 4 };

static int answers(uint32_t addr) { return (addr >> 24) == 127; }

int QuanotraSDK_Initialize(void *adjunct) { (void)adjunct; return 1; }

int QuanotraSDK_GetDevicesInfo(uint32_t Addr, uint32_t Port, uint32_t ProtocolType, TASSDKDeviceInfo *info)
{
    if (!answers(Addr)) return 0;
    memset(info, 0, sizeof *info);
    info->ProtocolType = ProtocolType;
    info->Addr = Addr;
    info->Port = Port;
    strcpy((char *)info->Name, "Scale");
    info->PLUStorage = 10000;
    info->HotKeyCount = 224;
    return 1;
}

/* The scale's folder for this address, created when missing; path gets "<root>/<a.b.c.d>". */
static void scale_folder(uint32_t addr, char *path, size_t size)
{
    const char *root = getenv("QUANOTRA_SCALES");
    if (!root || !*root) root = "scales";
    mkdir(root, 0777);
    snprintf(path, size, "%s/%u.%u.%u.%u", root, addr >> 24, (addr >> 16) & 255, (addr >> 8) & 255, addr & 255);
    mkdir(path, 0777);
}

static uint32_t run(uint32_t Addr, uint32_t ProcType, uint32_t DataType, const char *FileName)
{
    char folder[4096], target[4200], source[4096];
    if (!answers(Addr)) return TASK_REFUSED;
    scale_folder(Addr, folder, sizeof folder);
    snprintf(target, sizeof target, "%s/type%u.txt", folder, DataType);
    if (ProcType == 3 && strcmp(FileName, "*") == 0) {
        remove(target);
        return TASK_OK;
    }
    snprintf(source, sizeof source, "%s", FileName);
    for (char *p = source; *p; p++) if (*p == '\\') *p = '/';
    FILE *in = fopen(source, "rb");
    if (!in) return TASK_NO_FILE;
    FILE *out = fopen(target, "wb");
    char buf[8192];
    size_t n;
    while ((n = fread(buf, 1, sizeof buf, in)) > 0) fwrite(buf, 1, n, out);
    fclose(in);
    fclose(out);
    return TASK_OK;
}

void *QuanotraSDK_ExecTaskA(uint32_t Addr, uint32_t Port, uint32_t ProtocolType, uint32_t ProcType, uint32_t DataType,
                            const char *FileName, TASSDKOnProgressEvent OnProgress, void *lpUserData)
{
    (void)Port; (void)ProtocolType;
    uint32_t code = run(Addr, ProcType, DataType, FileName ? FileName : "");
    if (OnProgress) OnProgress(code, 1, 1, lpUserData);
    return code == TASK_OK ? malloc(1) : NULL;
}

void QuanotraSDK_WaitForTask(void *task) { free(task); }
