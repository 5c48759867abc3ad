/* Stand-in for skeydrv.dll, the SmartKey USB dongle driver that 022 PELLATRA's BrataTraCheck calls
 * (msclink). Built by gcc from PELLATRA/PELLATRA.csproj as libskeydrv.so. No dongle is
 * plugged in here: every command answers ST_NONE_KEY and leaves the key data untouched. */
#include <stdint.h>

#pragma pack(push, 1)
typedef struct
{
    int16_t lpt;
    int16_t command;
    uint8_t label[16];
    uint8_t password[16];
    uint8_t data[64];
    int16_t fail_counter;
    int16_t status;
    uint8_t ext_data[352];
} SKEY_DATA;
#pragma pack(pop)

#define ST_NONE_KEY (-1)

void msclink(SKEY_DATA *key)
{
    key->status = ST_NONE_KEY;
}
