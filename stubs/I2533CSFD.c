/*
 * Stand-in for I2533CSFD.dll, the vendor DLL of the I-2533CS-FD CAN FD gateway, which is a device
 * that can't be had here. Not the vendor's code: a plain native library built with gcc
 * (libI2533CSFD.so, found by Mono through LD_LIBRARY_PATH) that exports every function declared
 * in 001_I2533CSFDNet/src/I2533CSFD.cs and simulates two modules in memory for the life of the
 * process. Every Set stores what it is given and the matching Get returns it.
 */
#include <stdint.h>
#include <string.h>

#define PID_I2533CSFD 525
#define MODULE_COUNT 2
#define MAX_STDID 128
#define MAX_EXTID 64
#define ALIAS_LEN 20

#define OK 0
#define ERR_NO_DEVICE 0x11
#define ERR_NOT_OPEN 0x12
#define ERR_PARAM 0x13

typedef struct {
    uint32_t board_id;
    uint16_t fw_ver;
    uint8_t dip_abr, dip_dbr, dip_use_sw, dip_group, dip_init_pin;
    int scanned, open;
    uint16_t op_mode, iso_mode;
    uint32_t arb_br, data_br;
    uint16_t arb_sp, data_sp;
    uint8_t reject_rfs, reject_rfe;
    uint16_t std_count, ext_count;
    uint16_t std_start[MAX_STDID], std_end[MAX_STDID];
    uint32_t ext_start[MAX_EXTID], ext_end[MAX_EXTID];
    uint16_t app_mode, app_flags;
    uint32_t ip, gw, mask, mac_h, mac_l, remote_ip;
    uint8_t alias[ALIAS_LEN];
    uint16_t remote_port, local_port, cmd_timeout, tx_period;
    uint32_t sn;
    uint8_t led_mode, led_state;
} Module;

/* One module with firmware v2.15 and software rates, one with v1.50 and DIP switch rates. */
static Module modules[MODULE_COUNT] = {
    { .board_id = 0x101, .fw_ver = 215, .dip_use_sw = 1, .dip_group = 1 },
    { .board_id = 0x102, .fw_ver = 150, .dip_abr = 5, .dip_dbr = 6, .dip_group = 2 },
};
static int defaults_loaded = 0;

static uint32_t ip4(uint32_t a, uint32_t b, uint32_t c, uint32_t d)
{
    return (a << 24) | (b << 16) | (c << 8) | d;
}

static void set_defaults(Module *m)
{
    m->op_mode = 1;
    m->iso_mode = 0;
    m->arb_br = 500000;
    m->data_br = 2000000;
    m->arb_sp = 8750;
    m->data_sp = 7500;
    m->reject_rfs = m->reject_rfe = 0;
    m->std_count = m->ext_count = 0;
    m->app_mode = 0;
    m->app_flags = 0x01;
    m->ip = ip4(192, 168, 255, 1);
    m->gw = ip4(192, 168, 0, 254);
    m->mask = ip4(255, 255, 0, 0);
    /* Locally administered MAC 02-00-00 followed by the board ID, lowest byte first per word. */
    m->mac_h = 0x000002;
    m->mac_l = ((m->board_id >> 16) & 0xFF) | (m->board_id & 0xFF00) | ((m->board_id & 0xFF) << 16);
    memset(m->alias, 0, ALIAS_LEN);
    m->remote_ip = ip4(192, 168, 255, 100);
    m->remote_port = 10001;
    m->local_port = 10001;
    m->cmd_timeout = 180;
    m->tx_period = 10;
}

static void load_defaults(void)
{
    int i;
    if (defaults_loaded)
        return;
    for (i = 0; i < MODULE_COUNT; i++)
        set_defaults(&modules[i]);
    defaults_loaded = 1;
}

/* The device id handed out by CANFD_OpenDevice is the module's index plus one. */
static Module *open_module(uint16_t id)
{
    if (id < 1 || id > MODULE_COUNT || !modules[id - 1].open)
        return NULL;
    return &modules[id - 1];
}

#define MODULE_OR_FAIL(m, id) Module *m = open_module(id); if (!m) return ERR_NOT_OPEN
#define PORT_OR_FAIL(port) if ((port) != 1) return ERR_PARAM

uint32_t CANFD_GetDllVersion(void)
{
    return 0x0100;
}

int CANFD_ScanDevice(void)
{
    int i;
    load_defaults();
    for (i = 0; i < MODULE_COUNT; i++)
        modules[i].scanned = 1;
    return OK;
}

uint8_t CANFD_ListDevice(uint16_t *pid, uint32_t *bid)
{
    uint8_t count = 0;
    int i;
    for (i = 0; i < MODULE_COUNT; i++)
    {
        if (!modules[i].scanned)
            continue;
        pid[count] = PID_I2533CSFD;
        bid[count] = modules[i].board_id;
        count++;
    }
    return count;
}

int CANFD_OpenDevice(uint16_t *device_id, uint16_t pid, uint32_t bid)
{
    int i;
    load_defaults();
    for (i = 0; i < MODULE_COUNT; i++)
    {
        if (pid == PID_I2533CSFD && modules[i].board_id == bid)
        {
            modules[i].open = 1;
            *device_id = (uint16_t)(i + 1);
            return OK;
        }
    }
    return ERR_NO_DEVICE;
}

int CANFD_CloseDevice(uint16_t id)
{
    MODULE_OR_FAIL(m, id);
    m->open = 0;
    return OK;
}

int CANFD_GetFwVer(uint16_t id, uint16_t *fw_ver)
{
    MODULE_OR_FAIL(m, id);
    *fw_ver = m->fw_ver;
    return OK;
}

int CANFD_GetDipSwStatus(uint16_t id, uint8_t *abr, uint8_t *dbr, uint8_t *use_sw, uint8_t *group, uint8_t *init_pin)
{
    MODULE_OR_FAIL(m, id);
    *abr = m->dip_abr;
    *dbr = m->dip_dbr;
    *use_sw = m->dip_use_sw;
    *group = m->dip_group;
    *init_pin = m->dip_init_pin;
    return OK;
}

/* Switch positions packed as: bits 0-2 arbitration code, 3-5 data code, 6 use software setting,
   7 init pin, 8-15 group ID. */
int CANFD_GetDipSwValue(uint16_t id, uint16_t *value)
{
    MODULE_OR_FAIL(m, id);
    *value = (uint16_t)((m->dip_abr & 7) | ((m->dip_dbr & 7) << 3) | ((m->dip_use_sw & 1) << 6) |
                        ((m->dip_init_pin & 1) << 7) | (m->dip_group << 8));
    return OK;
}

int CANFD_GetCANOPMode(uint16_t id, uint8_t port, uint16_t *op_mode, uint16_t *iso_mode)
{
    MODULE_OR_FAIL(m, id);
    PORT_OR_FAIL(port);
    *op_mode = m->op_mode;
    *iso_mode = m->iso_mode;
    return OK;
}

/* The simulated bus is idle: no error bits, no error counts, empty buffers. */
int CANFD_GetCANStatus(uint16_t id, uint8_t port, uint32_t *status, uint32_t *err_cnt, uint32_t *buf_status)
{
    MODULE_OR_FAIL(m, id);
    PORT_OR_FAIL(port);
    (void)m;
    *status = 0;
    *err_cnt = 0;
    *buf_status = 0;
    return OK;
}

int CANFD_GetCANADBaudRate(uint16_t id, uint8_t port, uint32_t *arb_br, uint32_t *data_br, uint16_t *arb_sp, uint16_t *data_sp)
{
    MODULE_OR_FAIL(m, id);
    PORT_OR_FAIL(port);
    *arb_br = m->arb_br;
    *data_br = m->data_br;
    *arb_sp = m->arb_sp;
    *data_sp = m->data_sp;
    return OK;
}

int CANFD_GetCANGlobalFilter(uint16_t id, uint8_t port, uint8_t *rfs, uint8_t *rfe, uint16_t *std_count, uint16_t *ext_count)
{
    MODULE_OR_FAIL(m, id);
    PORT_OR_FAIL(port);
    *rfs = m->reject_rfs;
    *rfe = m->reject_rfe;
    *std_count = m->std_count;
    *ext_count = m->ext_count;
    return OK;
}

int CANFD_GetCANSTDIDFilter(uint16_t id, uint8_t port, uint16_t *start, uint16_t *end)
{
    MODULE_OR_FAIL(m, id);
    PORT_OR_FAIL(port);
    memcpy(start, m->std_start, m->std_count * sizeof(uint16_t));
    memcpy(end, m->std_end, m->std_count * sizeof(uint16_t));
    return OK;
}

int CANFD_GetCANEXTIDFilter(uint16_t id, uint8_t port, uint32_t *start, uint32_t *end)
{
    MODULE_OR_FAIL(m, id);
    PORT_OR_FAIL(port);
    memcpy(start, m->ext_start, m->ext_count * sizeof(uint32_t));
    memcpy(end, m->ext_end, m->ext_count * sizeof(uint32_t));
    return OK;
}

int CANFD_GetCANRxFramePerSec(uint16_t id, uint8_t port, uint16_t *fps)
{
    MODULE_OR_FAIL(m, id);
    PORT_OR_FAIL(port);
    (void)m;
    *fps = 0;
    return OK;
}

int CANFD_GetETHAppMode(uint16_t id, uint16_t *app_mode, uint16_t *app_flags)
{
    MODULE_OR_FAIL(m, id);
    *app_mode = m->app_mode;
    *app_flags = m->app_flags;
    return OK;
}

int CANFD_GetETHIPGWMask(uint16_t id, uint32_t *ip, uint32_t *gw, uint32_t *mask)
{
    MODULE_OR_FAIL(m, id);
    *ip = m->ip;
    *gw = m->gw;
    *mask = m->mask;
    return OK;
}

/* Fills the caller's 20-byte buffer. */
int CANFD_GetETHAliasName(uint16_t id, uint8_t *alias)
{
    MODULE_OR_FAIL(m, id);
    memcpy(alias, m->alias, ALIAS_LEN);
    return OK;
}

int CANFD_GetETHMAC(uint16_t id, uint32_t *mac_h, uint32_t *mac_l)
{
    MODULE_OR_FAIL(m, id);
    *mac_h = m->mac_h;
    *mac_l = m->mac_l;
    return OK;
}

int CANFD_GetETHRIPPort(uint16_t id, uint32_t *remote_ip, uint16_t *remote_port)
{
    MODULE_OR_FAIL(m, id);
    *remote_ip = m->remote_ip;
    *remote_port = m->remote_port;
    return OK;
}

int CANFD_GetETHLocalPort(uint16_t id, uint16_t *local_port)
{
    MODULE_OR_FAIL(m, id);
    *local_port = m->local_port;
    return OK;
}

int CANFD_GetETHCmdTimeout(uint16_t id, uint16_t *cmd_timeout)
{
    MODULE_OR_FAIL(m, id);
    *cmd_timeout = m->cmd_timeout;
    return OK;
}

int CANFD_GetETHCmdTxPeriod(uint16_t id, uint16_t *tx_period)
{
    MODULE_OR_FAIL(m, id);
    *tx_period = m->tx_period;
    return OK;
}

int CANFD_SetSN(uint16_t id, uint32_t sn)
{
    MODULE_OR_FAIL(m, id);
    m->sn = sn;
    return OK;
}

int CANFD_SetLEDMode(uint16_t id, uint8_t led_mode)
{
    MODULE_OR_FAIL(m, id);
    m->led_mode = led_mode;
    return OK;
}

int CANFD_SetLEDState(uint16_t id, uint8_t led_state)
{
    MODULE_OR_FAIL(m, id);
    m->led_state = led_state;
    return OK;
}

int CANFD_SetDefaultParameter(uint16_t id)
{
    MODULE_OR_FAIL(m, id);
    set_defaults(m);
    return OK;
}

int CANFD_SetCANReInitialize(uint16_t id, uint8_t port)
{
    MODULE_OR_FAIL(m, id);
    PORT_OR_FAIL(port);
    (void)m;
    return OK;
}

int CANFD_SetCANOPMode(uint16_t id, uint8_t port, uint16_t op_mode, uint16_t iso_mode)
{
    MODULE_OR_FAIL(m, id);
    PORT_OR_FAIL(port);
    m->op_mode = op_mode;
    m->iso_mode = iso_mode;
    return OK;
}

int CANFD_SetCANADBaudRate(uint16_t id, uint8_t port, uint32_t arb_br, uint32_t data_br, uint16_t arb_sp, uint16_t data_sp)
{
    MODULE_OR_FAIL(m, id);
    PORT_OR_FAIL(port);
    m->arb_br = arb_br;
    m->data_br = data_br;
    m->arb_sp = arb_sp;
    m->data_sp = data_sp;
    return OK;
}

int CANFD_SetCANGlobalFilter(uint16_t id, uint8_t port, uint8_t rfs, uint8_t rfe)
{
    MODULE_OR_FAIL(m, id);
    PORT_OR_FAIL(port);
    m->reject_rfs = rfs;
    m->reject_rfe = rfe;
    return OK;
}

int CANFD_SetCANSTDIDFilter(uint16_t id, uint8_t port, uint16_t count, uint16_t *start, uint16_t *end)
{
    MODULE_OR_FAIL(m, id);
    PORT_OR_FAIL(port);
    if (count > MAX_STDID)
        return ERR_PARAM;
    memcpy(m->std_start, start, count * sizeof(uint16_t));
    memcpy(m->std_end, end, count * sizeof(uint16_t));
    m->std_count = count;
    return OK;
}

int CANFD_SetCANEXTIDFilter(uint16_t id, uint8_t port, uint16_t count, uint32_t *start, uint32_t *end)
{
    MODULE_OR_FAIL(m, id);
    PORT_OR_FAIL(port);
    if (count > MAX_EXTID)
        return ERR_PARAM;
    memcpy(m->ext_start, start, count * sizeof(uint32_t));
    memcpy(m->ext_end, end, count * sizeof(uint32_t));
    m->ext_count = count;
    return OK;
}

/* A reset keeps every stored setting; the module stays open for the caller to close. */
int CANFD_ResetModule(uint16_t id)
{
    MODULE_OR_FAIL(m, id);
    (void)m;
    return OK;
}

int CANFD_ResetModuleWDT(uint16_t id)
{
    MODULE_OR_FAIL(m, id);
    (void)m;
    return OK;
}

int CANFD_SetETHAppMode(uint16_t id, uint16_t app_mode, uint16_t app_flags)
{
    MODULE_OR_FAIL(m, id);
    m->app_mode = app_mode;
    m->app_flags = app_flags;
    return OK;
}

int CANFD_SetETHIPGWMask(uint16_t id, uint32_t ip, uint32_t gw, uint32_t mask)
{
    MODULE_OR_FAIL(m, id);
    m->ip = ip;
    m->gw = gw;
    m->mask = mask;
    return OK;
}

/* The caller passes no length: bytes are taken up to the first NUL, at most 20. */
int CANFD_SetETHAliasName(uint16_t id, uint8_t *alias)
{
    int i;
    MODULE_OR_FAIL(m, id);
    memset(m->alias, 0, ALIAS_LEN);
    for (i = 0; i < ALIAS_LEN && alias[i] != 0; i++)
        m->alias[i] = alias[i];
    return OK;
}

int CANFD_SetETHMAC(uint16_t id, uint32_t mac_h, uint32_t mac_l)
{
    MODULE_OR_FAIL(m, id);
    m->mac_h = mac_h;
    m->mac_l = mac_l;
    return OK;
}

int CANFD_SetETHRIPPort(uint16_t id, uint32_t remote_ip, uint16_t remote_port)
{
    MODULE_OR_FAIL(m, id);
    m->remote_ip = remote_ip;
    m->remote_port = remote_port;
    return OK;
}

int CANFD_SetETHLocalPort(uint16_t id, uint16_t local_port)
{
    MODULE_OR_FAIL(m, id);
    m->local_port = local_port;
    return OK;
}

int CANFD_SetETHCmdTimeout(uint16_t id, uint16_t cmd_timeout)
{
    MODULE_OR_FAIL(m, id);
    m->cmd_timeout = cmd_timeout;
    return OK;
}

int CANFD_SetETHCmdTxPeriod(uint16_t id, uint16_t tx_period)
{
    MODULE_OR_FAIL(m, id);
    m->tx_period = tx_period;
    return OK;
}
