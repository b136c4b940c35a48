/* Stands in for the native ValidatorLib and its validators; not the maker's library.
   Its drives hold two validators: 1001 on side A with 5 records, 1002 on side B with 3. */
#include <stdbool.h>
#include <stdint.h>
#include <stdlib.h>

typedef struct { uint32_t serial; int records; } Validator;
typedef struct { Validator validators[2], *selected; bool powered[2], found[2]; int downloaded; uint16_t progress; } CValidatorLib;

CValidatorLib* Create_CValidatorLib(void)
{
    CValidatorLib* lib = malloc(sizeof *lib);
    *lib = (CValidatorLib){ { { 1001, 5 }, { 1002, 3 } } };
    return lib;
}

int PowerDrives(CValidatorLib* lib, bool sideA, bool sideB, bool bOn)
{
    if (sideA) lib->powered[0] = bOn;
    if (sideB) lib->powered[1] = bOn;
    return 0;
}

void DestroyInstance(CValidatorLib* lib) { PowerDrives(lib, true, true, false); }
void Delete(CValidatorLib* lib) { free(lib); }

int Scan(CValidatorLib* lib, bool bPowerAll)
{
    if (bPowerAll) PowerDrives(lib, true, true, true);
    return (lib->found[0] = lib->powered[0]) + (lib->found[1] = lib->powered[1]);
}

int SelectValidator(CValidatorLib* lib, uint32_t serial)
{
    for (int side = 0; side < 2; side++)
        if (lib->found[side] && lib->validators[side].serial == serial) return lib->selected = &lib->validators[side], 0;
    return -1;
}

int32_t GetSelectedValidator(CValidatorLib* lib) { return lib->selected ? lib->selected->serial : -1; }

int EraseFlash(CValidatorLib* lib)
{
    if (!lib->selected) return -1;
    lib->selected->records = 0;
    lib->progress = 100;
    return 0;
}

int DownloadRecords(CValidatorLib* lib, bool bEraseOnComplete)
{
    if (!lib->selected) return -1;
    int count = lib->selected->records;
    lib->downloaded += count;
    lib->progress = 100;
    if (bEraseOnComplete) EraseFlash(lib);
    return count;
}

int ClearDownloadedRecords(CValidatorLib* lib) { int count = lib->downloaded; lib->downloaded = 0; return count; }
uint16_t GetFlashProgress(CValidatorLib* lib) { return lib->progress; }
void ResetFlashProgress(CValidatorLib* lib) { lib->progress = 0; }
