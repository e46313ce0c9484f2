/* Stand-in for COM activation and for the recorder's COM component, neither of which these Linux
 * machines have. Mono loads this file, built as libole32.so, as "ole32": its CoCreateInstance
 * makes plain objects for the seven classes of src/, whose vtables follow the interfaces there
 * (IUnknown, IDispatch, then the members in their declared order). Each member call adds one line
 * to a call log that the tests read through StandInLog. It records and plays no sound.
 * Build: gcc -shared -fPIC -o stubs/libole32.so stubs/recorder.c */
#include <stdarg.h>
#include <stddef.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <unistd.h>

typedef int32_t HRESULT;
typedef uint16_t *BSTR;
typedef struct { uint32_t a; uint16_t b, c; uint8_t d[8]; } GUID;
typedef struct { uint16_t vt, r1, r2, r3; union { int32_t l; double d; int16_t b; BSTR s; void ***p; } v; void *pad; } VARIANT;

#define S_OK 0
#define E_NOTIMPL ((HRESULT)0x80004001)
#define E_NOINTERFACE ((HRESULT)0x80004002)
#define E_FAIL ((HRESULT)0x80004005)
#define E_INVALIDARG ((HRESULT)0x80070057)
#define REGDB_E_CLASSNOTREG ((HRESULT)0x80040154)

enum { WAVE, FORMAT, PARAMS, APP, CONFIG, DOCUMENT, MIXER, KINDS };
static const GUID clsids[KINDS] = {
    { 0xBE6C355A, 0x54D5, 0x11D5, { 0x87, 0x45, 0x00, 0xA0, 0x24, 0x8A, 0x59, 0x55 } },
    { 0xBE6C3554, 0x54D5, 0x11D5, { 0x87, 0x45, 0x00, 0xA0, 0x24, 0x8A, 0x59, 0x55 } },
    { 0xBE6C3558, 0x54D5, 0x11D5, { 0x87, 0x45, 0x00, 0xA0, 0x24, 0x8A, 0x59, 0x55 } },
    { 0x39EE2B56, 0x3EC4, 0x11D5, { 0x87, 0x20, 0x00, 0xA0, 0x24, 0x8A, 0x59, 0x55 } },
    { 0xBE6C355C, 0x54D5, 0x11D5, { 0x87, 0x45, 0x00, 0xA0, 0x24, 0x8A, 0x59, 0x55 } },
    { 0xAD6A0F77, 0x4373, 0x11D5, { 0x87, 0x28, 0x00, 0xA0, 0x24, 0x8A, 0x59, 0x55 } },
    { 0xBE6C3556, 0x54D5, 0x11D5, { 0x87, 0x45, 0x00, 0xA0, 0x24, 0x8A, 0x59, 0x55 } } };
static const GUID iids[KINDS] = {
    { 0xBE6C3559, 0x54D5, 0x11D5, { 0x87, 0x45, 0x00, 0xA0, 0x24, 0x8A, 0x59, 0x55 } },
    { 0xBE6C3553, 0x54D5, 0x11D5, { 0x87, 0x45, 0x00, 0xA0, 0x24, 0x8A, 0x59, 0x55 } },
    { 0xBE6C3557, 0x54D5, 0x11D5, { 0x87, 0x45, 0x00, 0xA0, 0x24, 0x8A, 0x59, 0x55 } },
    { 0x39EE2B55, 0x3EC4, 0x11D5, { 0x87, 0x20, 0x00, 0xA0, 0x24, 0x8A, 0x59, 0x55 } },
    { 0xBE6C355B, 0x54D5, 0x11D5, { 0x87, 0x45, 0x00, 0xA0, 0x24, 0x8A, 0x59, 0x55 } },
    { 0xAD6A0F74, 0x4373, 0x11D5, { 0x87, 0x28, 0x00, 0xA0, 0x24, 0x8A, 0x59, 0x55 } },
    { 0xBE6C3555, 0x54D5, 0x11D5, { 0x87, 0x45, 0x00, 0xA0, 0x24, 0x8A, 0x59, 0x55 } } };
static const GUID IID_IUnknown = { 0, 0, 0, { 0xC0, 0, 0, 0, 0, 0, 0, 0x46 } };
static const GUID IID_IDispatch = { 0x00020400, 0, 0, { 0xC0, 0, 0, 0, 0, 0, 0, 0x46 } };
static const GUID IID_IConnectionPointContainer = { 0xB196B284, 0xBAB4, 0x101A, { 0xB6, 0x9C, 0x00, 0xAA, 0x00, 0x34, 0x1D, 0x07 } };
static const GUID IID_IConnectionPoint = { 0xB196B286, 0xBAB4, 0x101A, { 0xB6, 0x9C, 0x00, 0xAA, 0x00, 0x34, 0x1D, 0x07 } };
static const GUID IID_Events = { 0x39EE2B57, 0x3EC4, 0x11D5, { 0x87, 0x20, 0x00, 0xA0, 0x24, 0x8A, 0x59, 0x55 } };

typedef struct Obj {
    void **vtbl;
    void **cpc, **cp;   /* application: IConnectionPointContainer and its one connection point */
    int refs, kind;
    int preferred[2];   /* wave devices: the preferred device of each type */
    int empty;          /* sound format: cleared */
    double addonValue[3][3], addonPending[3][3];  /* application: add-on parameters */
    int ruleCount;      /* configuration: the file-name rules */
    char ruleNames[16][64], rules[16][256];
    int lineOn[2][3], lineOnPending[2][3];        /* mixer: by destination and line */
    double volume[2][3][2], volumePending[2][3][2];
    double normalization[2];                      /* document: by channel */
} Obj;

#define OBJ(p, member) ((Obj *)((char *)(p) - offsetof(Obj, member)))

/* The sinks advised on the applications' connection points. */
static struct { Obj *app; void **sink; int cookie; } sinks[64];
static int sinkCount, lastCookie;

/* ---- the call log ---- */
static char *logbuf;
static size_t loglen;

static void logcall(const char *fmt, ...) {
    char line[1024];
    va_list ap;
    va_start(ap, fmt);
    vsnprintf(line, sizeof line, fmt, ap);
    va_end(ap);
    fprintf(stderr, "%s\n", line);
    size_t n = strlen(line);
    logbuf = realloc(logbuf, loglen + n + 2);
    memcpy(logbuf + loglen, line, n);
    loglen += n;
    logbuf[loglen++] = '\n';
    logbuf[loglen] = 0;
}

/* The lines logged since the last call, malloc'd for the caller. */
char *StandInLog(void) {
    char *lines = logbuf ? logbuf : strdup("");
    logbuf = NULL;
    loglen = 0;
    return lines;
}

/* ---- strings: BSTR is UTF-16 behind a 4-byte length in bytes ---- */
static char *utf8(BSTR s) {
    static char ring[8][512];
    static int next;
    char *out = ring[next++ % 8], *o = out;
    for (; s && *s && o < out + 508; s++) {
        uint32_t c = *s;
        if (c >= 0xD800 && c < 0xDC00 && s[1] >= 0xDC00 && s[1] < 0xE000)
            c = 0x10000 + ((c - 0xD800) << 10) + (*++s - 0xDC00);
        if (c < 0x80) *o++ = c;
        else if (c < 0x800) { *o++ = 0xC0 | c >> 6; *o++ = 0x80 | (c & 63); }
        else if (c < 0x10000) { *o++ = 0xE0 | c >> 12; *o++ = 0x80 | (c >> 6 & 63); *o++ = 0x80 | (c & 63); }
        else { *o++ = 0xF0 | c >> 18; *o++ = 0x80 | (c >> 12 & 63); *o++ = 0x80 | (c >> 6 & 63); *o++ = 0x80 | (c & 63); }
    }
    *o = 0;
    return out;
}

static BSTR bstr(const char *s) {
    size_t n = 0, len = strlen(s);
    uint32_t *buf = malloc(4 + 2 * (len + 1));
    uint16_t *out = (uint16_t *)(buf + 1);
    const unsigned char *p = (const unsigned char *)s;
    while (*p) {
        uint32_t c = *p++;
        int more = c >= 0xF0 ? 3 : c >= 0xE0 ? 2 : c >= 0xC0 ? 1 : 0;
        c &= more ? 0x3F >> more : 0x7F;
        while (more-- && *p) c = c << 6 | (*p++ & 63);
        if (c >= 0x10000) { c -= 0x10000; out[n++] = 0xD800 + (c >> 10); c = 0xDC00 + (c & 0x3FF); }
        out[n++] = c;
    }
    out[n] = 0;
    *buf = n * 2;
    return out;
}

static int find(const char *const *list, int count, const char *name) {
    for (int i = 0; i < count; i++)
        if (!strcmp(list[i], name)) return i;
    return -1;
}

/* ---- IUnknown and IDispatch ---- */
static HRESULT QueryInterface(Obj *o, const GUID *iid, void **out) {
    if (!memcmp(iid, &IID_IUnknown, sizeof *iid) || !memcmp(iid, &IID_IDispatch, sizeof *iid)
            || !memcmp(iid, &iids[o->kind], sizeof *iid)) {
        *out = o;
        o->refs++;
        return S_OK;
    }
    if (o->kind == APP && !memcmp(iid, &IID_IConnectionPointContainer, sizeof *iid)) {
        *out = &o->cpc;
        o->refs++;
        return S_OK;
    }
    *out = NULL;
    return E_NOINTERFACE;
}

static int AddRef(Obj *o) { return ++o->refs; }

static void ReleaseSink(int i) {
    void **sink = sinks[i].sink;
    ((int (*)(void *))(*(void ***)sink)[2])(sink);
    sinks[i] = sinks[--sinkCount];
}

static int Release(Obj *o) {
    int refs = --o->refs;
    if (refs) return refs;
    for (int i = sinkCount - 1; i >= 0; i--)
        if (sinks[i].app == o) ReleaseSink(i);
    free(o);
    return 0;
}

static HRESULT NotImpl(void) { return E_NOTIMPL; }

#define IUNKNOWN_IDISPATCH (void *)QueryInterface, (void *)AddRef, (void *)Release, \
    (void *)NotImpl, (void *)NotImpl, (void *)NotImpl, (void *)NotImpl

/* ---- wave devices: types 0 (playback) and 1 (recording) ---- */
static const char *const devices[2][3] = { { "Speakers", "Headphones" }, { "Microphone", "Line In", "Stereo Mix" } };
static const int deviceCounts[2] = { 2, 3 };

static HRESULT DevicesCount(Obj *o, int type, int *count) {
    logcall("WaveDevices.get_DevicesCount(%d)", type);
    if (type < 0 || type > 1) return E_INVALIDARG;
    *count = deviceCounts[type];
    return S_OK;
}

static HRESULT DeviceName(Obj *o, int type, int number, BSTR *name) {
    logcall("WaveDevices.get_DeviceName(%d, %d)", type, number);
    if (type < 0 || type > 1 || number < 0 || number >= deviceCounts[type]) return E_INVALIDARG;
    *name = bstr(devices[type][number]);
    return S_OK;
}

static HRESULT GetPreferredDevice(Obj *o, int type, BSTR *name) {
    logcall("WaveDevices.get_PreferredDevice(%d)", type);
    if (type < 0 || type > 1) return E_INVALIDARG;
    *name = bstr(devices[type][o->preferred[type]]);
    return S_OK;
}

static HRESULT SetPreferredDevice(Obj *o, int type, BSTR name) {
    logcall("WaveDevices.set_PreferredDevice(%d, \"%s\")", type, utf8(name));
    int number = type < 0 || type > 1 ? -1 : find(devices[type], deviceCounts[type], utf8(name));
    if (number < 0) return E_INVALIDARG;
    o->preferred[type] = number;
    return S_OK;
}

/* ---- sound format and recording parameters ---- */
static HRESULT FormatClear(Obj *o) {
    logcall("SoundFormat.Clear()");
    o->empty = 1;
    return S_OK;
}

static HRESULT FormatValidate(Obj *o) {
    logcall("SoundFormat.Validate()");
    return o->empty ? E_FAIL : S_OK;
}

static HRESULT ParamsClear(Obj *o) {
    logcall("RecordingParameters.Clear()");
    return S_OK;
}

/* ---- the application ---- */
static const char *const addons[3] = { "Equalizer", "Noise Gate", "Compressor" };
static const char *const addonParams[3][3] = { { "Bass", "Treble" }, { "Threshold", "Attack", "Release" },
    { "Ratio", "Threshold" } };
static const int addonParamCounts[3] = { 2, 3, 2 };
#define BAD_ADDON(n) ((n) < 0 || (n) > 2)
#define BAD_PARAM(n, p) (BAD_ADDON(n) || (p) < 0 || (p) >= addonParamCounts[n])

static HRESULT Quit(Obj *o) {
    logcall("Application.Quit()");
    return S_OK;
}

static HRESULT Level(Obj *o, int channel, double *level) {
    logcall("Application.get_Level(%d)", channel);
    if (channel < 0 || channel > 1) return E_INVALIDARG;
    *level = channel ? 0.25 : 0.5;
    return S_OK;
}

static HRESULT ClearPreRecording(Obj *o) {
    logcall("Application.ClearPreRecording()");
    return S_OK;
}

static HRESULT FindNextSplitPoint(Obj *o) {
    logcall("Application.FindNextSplitPoint()");
    return S_OK;
}

static HRESULT SaveAsSplit(Obj *o) {
    logcall("Application.SaveAsSplit()");
    return S_OK;
}

static HRESULT AddonName(Obj *o, int addon, BSTR *name) {
    logcall("Application.get_AddonName(%d)", addon);
    if (BAD_ADDON(addon)) return E_INVALIDARG;
    *name = bstr(addons[addon]);
    return S_OK;
}

static HRESULT AddonNumber(Obj *o, BSTR name, int *addon) {
    logcall("Application.get_AddonNumber(\"%s\")", utf8(name));
    *addon = find(addons, 3, utf8(name));
    return *addon < 0 ? E_INVALIDARG : S_OK;
}

static HRESULT AddonParamsCount(Obj *o, int addon, int *count) {
    logcall("Application.get_AddonParamsCount(%d)", addon);
    if (BAD_ADDON(addon)) return E_INVALIDARG;
    *count = addonParamCounts[addon];
    return S_OK;
}

static HRESULT AddonParamName(Obj *o, int addon, int param, BSTR *name) {
    logcall("Application.get_AddonParamName(%d, %d)", addon, param);
    if (BAD_PARAM(addon, param)) return E_INVALIDARG;
    *name = bstr(addonParams[addon][param]);
    return S_OK;
}

static HRESULT AddonParamNumber(Obj *o, int addon, BSTR name, int *param) {
    logcall("Application.get_AddonParamNumber(%d, \"%s\")", addon, utf8(name));
    if (BAD_ADDON(addon)) return E_INVALIDARG;
    *param = find(addonParams[addon], addonParamCounts[addon], utf8(name));
    return *param < 0 ? E_INVALIDARG : S_OK;
}

static HRESULT GetAddonParamValue(Obj *o, int addon, int param, double *value) {
    logcall("Application.get_AddonParamValue(%d, %d)", addon, param);
    if (BAD_PARAM(addon, param)) return E_INVALIDARG;
    *value = o->addonValue[addon][param];
    return S_OK;
}

static HRESULT SetAddonParamValue(Obj *o, int addon, int param, double value) {
    logcall("Application.set_AddonParamValue(%d, %d, %g)", addon, param, value);
    if (BAD_PARAM(addon, param)) return E_INVALIDARG;
    o->addonPending[addon][param] = value;
    return S_OK;
}

static HRESULT AddonExecuteChanges(Obj *o, int addon) {
    logcall("Application.AddonExecuteChanges(%d)", addon);
    if (BAD_ADDON(addon)) return E_INVALIDARG;
    memcpy(o->addonValue[addon], o->addonPending[addon], sizeof o->addonValue[addon]);
    return S_OK;
}

/* The application's IConnectionPointContainer and IConnectionPoint share its reference count. */
static HRESULT ContainerQueryInterface(void *cpc, const GUID *iid, void **out) { return QueryInterface(OBJ(cpc, cpc), iid, out); }
static int ContainerAddRef(void *cpc) { return AddRef(OBJ(cpc, cpc)); }
static int ContainerRelease(void *cpc) { return Release(OBJ(cpc, cpc)); }

static HRESULT FindConnectionPoint(void *cpc, const GUID *iid, void **out) {
    Obj *o = OBJ(cpc, cpc);
    *out = NULL;
    if (memcmp(iid, &IID_Events, sizeof *iid)) return (HRESULT)0x80040200;
    *out = &o->cp;
    o->refs++;
    return S_OK;
}

static HRESULT PointQueryInterface(void *cp, const GUID *iid, void **out) {
    if (memcmp(iid, &IID_IUnknown, sizeof *iid) && memcmp(iid, &IID_IConnectionPoint, sizeof *iid)) {
        *out = NULL;
        return E_NOINTERFACE;
    }
    *out = cp;
    OBJ(cp, cp)->refs++;
    return S_OK;
}
static int PointAddRef(void *cp) { return AddRef(OBJ(cp, cp)); }
static int PointRelease(void *cp) { return Release(OBJ(cp, cp)); }

static HRESULT Advise(void *cp, void **sink, uint32_t *cookie) {
    if (sinkCount == 64) return (HRESULT)0x80040201;
    ((int (*)(void *))(*(void ***)sink)[1])(sink);
    sinks[sinkCount].app = OBJ(cp, cp);
    sinks[sinkCount].sink = sink;
    *cookie = sinks[sinkCount++].cookie = ++lastCookie;
    return S_OK;
}

static HRESULT Unadvise(void *cp, uint32_t cookie) {
    for (int i = 0; i < sinkCount; i++)
        if (sinks[i].app == OBJ(cp, cp) && sinks[i].cookie == (int)cookie) {
            ReleaseSink(i);
            return S_OK;
        }
    return (HRESULT)0x80040200;
}

/* Plays the recorder's part: calls event dispid (1 OnMajorEvent, 2 OnMinorEvent) on every advised
 * sink, through the events interface's vtable, and returns how many it called. */
int StandInRaise(int dispid) {
    int called = 0;
    for (int i = 0; i < sinkCount; i++) {
        void **sink = sinks[i].sink, **events;
        if (((HRESULT (*)(void *, const GUID *, void ***))(*(void ***)sink)[0])(sink, &IID_Events, &events)) continue;
        ((HRESULT (*)(void *))(*(void ***)events)[6 + dispid])(events);
        ((int (*)(void *))(*(void ***)events)[2])(events);
        called++;
    }
    return called;
}

/* ---- configuration: file-name rules, whose descriptions are strftime patterns ---- */
static const char *const players[3] = { "Windows Media Player", "Winamp", "VLC media player" };

static const char *RuleError(const char *description) {
    static char message[64];
    if (!*description) return "The rule is empty.";
    const char *bad = strpbrk(description, ":*?\"<>|");
    if (!bad) return NULL;
    snprintf(message, sizeof message, "A file name cannot hold '%c'.", *bad);
    return message;
}

static int FindRule(Obj *o, const char *name) {
    for (int i = 0; i < o->ruleCount; i++)
        if (!strcmp(o->ruleNames[i], name)) return i;
    return -1;
}

static HRESULT RuleName(Obj *o, int number, BSTR *name) {
    logcall("Configuration.get_FileNameRuleName(%d)", number);
    if (number < 0 || number >= o->ruleCount) return E_INVALIDARG;
    *name = bstr(o->ruleNames[number]);
    return S_OK;
}

static HRESULT RuleErrorMessage(Obj *o, BSTR description, BSTR *message) {
    logcall("Configuration.get_FileNameRuleErrorMessage(\"%s\")", utf8(description));
    const char *error = RuleError(utf8(description));
    *message = bstr(error ? error : "");
    return S_OK;
}

static HRESULT RuleDelErrorMessage(Obj *o, BSTR name, BSTR *message) {
    logcall("Configuration.get_FileNameRuleDelErrorMessage(\"%s\")", utf8(name));
    *message = bstr(FindRule(o, utf8(name)) < 0 ? "No rule has that name." : "");
    return S_OK;
}

static HRESULT GetRule(Obj *o, BSTR name, BSTR *description) {
    logcall("Configuration.get_FileNameRule(\"%s\")", utf8(name));
    int i = FindRule(o, utf8(name));
    if (i < 0) return E_INVALIDARG;
    *description = bstr(o->rules[i]);
    return S_OK;
}

static HRESULT SetRule(Obj *o, BSTR name, BSTR description) {
    logcall("Configuration.set_FileNameRule(\"%s\", \"%s\")", utf8(name), utf8(description));
    int i = FindRule(o, utf8(name));
    if (RuleError(utf8(description)) || (i < 0 && o->ruleCount == 16)) return E_INVALIDARG;
    if (i < 0) snprintf(o->ruleNames[i = o->ruleCount++], 64, "%s", utf8(name));
    snprintf(o->rules[i], 256, "%s", utf8(description));
    return S_OK;
}

static HRESULT RuleSample(Obj *o, BSTR description, BSTR *sample) {
    logcall("Configuration.get_FileNameRuleSample(\"%s\")", utf8(description));
    struct tm at = { .tm_year = 101, .tm_mon = 1, .tm_mday = 3, .tm_hour = 4, .tm_min = 5, .tm_sec = 6,
        .tm_wday = 6, .tm_yday = 33 };
    char name[300];
    size_t n = strftime(name, 295, utf8(description), &at);
    strcpy(name + n, ".wav");
    *sample = bstr(name);
    return S_OK;
}

static HRESULT KnownPlayerName(Obj *o, int number, BSTR *name) {
    logcall("Configuration.get_KnownPlayerName(%d)", number);
    if (number < 0 || number > 2) return E_INVALIDARG;
    *name = bstr(players[number]);
    return S_OK;
}

/* ---- mixer: destinations 0 (playback) and 1 (recording) ---- */
static const struct { const char *name, *shortName, *device; int type, channels; } lines[2][3] = {
    { { "Master Volume", "Master", "Speakers", 4, 2 }, { "Wave", "Wave", "Speakers", 8, 2 },
      { "CD Audio", "CD", "Speakers", 5, 2 } },
    { { "Microphone", "Mic", "Microphone", 3, 1 }, { "Line In", "Line", "Line In", 2, 2 } } };
static const int lineCounts[2] = { 3, 2 };
#define BAD_LINE(d, l) ((d) < 0 || (d) > 1 || (l) < 0 || (l) >= lineCounts[d])
#define BAD_CHANNEL(d, l, c) (BAD_LINE(d, l) || (c) < 0 || (c) >= lines[d][l].channels)

static HRESULT MultiSelect(Obj *o, int destination, int16_t *multi) {
    logcall("Mixer.get_MultiSelect(%d)", destination);
    if (destination < 0 || destination > 1) return E_INVALIDARG;
    *multi = destination ? 0 : -1;
    return S_OK;
}

/* The line's fixed facts, each wrapped (as a BSTR, or as it is) into the return value. */
#define AS_IS(x) (x)
#define LINE_FACT(member, type, field, wrap) static HRESULT member(Obj *o, int destination, int line, type *out) { \
    logcall("Mixer.get_" #member "(%d, %d)", destination, line); \
    if (BAD_LINE(destination, line)) return E_INVALIDARG; \
    *out = wrap(lines[destination][line].field); return S_OK; }

LINE_FACT(LineName, BSTR, name, bstr)
LINE_FACT(LineShortName, BSTR, shortName, bstr)
LINE_FACT(LineDeviceName, BSTR, device, bstr)
LINE_FACT(LineType, int, type, AS_IS)
LINE_FACT(LineChannels, int, channels, AS_IS)

static HRESULT GetLineOnOff(Obj *o, int destination, int line, int *on) {
    logcall("Mixer.get_LineOnOff(%d, %d)", destination, line);
    if (BAD_LINE(destination, line)) return E_INVALIDARG;
    *on = o->lineOn[destination][line];
    return S_OK;
}

static HRESULT SetLineOnOff(Obj *o, int destination, int line, int on) {
    logcall("Mixer.set_LineOnOff(%d, %d, %d)", destination, line, on);
    if (BAD_LINE(destination, line)) return E_INVALIDARG;
    o->lineOnPending[destination][line] = on;
    return S_OK;
}

static HRESULT GetLineVolume(Obj *o, int destination, int line, int channel, double *volume) {
    logcall("Mixer.get_LineVolume(%d, %d, %d)", destination, line, channel);
    if (BAD_CHANNEL(destination, line, channel)) return E_INVALIDARG;
    *volume = o->volume[destination][line][channel];
    return S_OK;
}

static HRESULT SetLineVolume(Obj *o, int destination, int line, int channel, double volume) {
    logcall("Mixer.set_LineVolume(%d, %d, %d, %g)", destination, line, channel, volume);
    if (BAD_CHANNEL(destination, line, channel)) return E_INVALIDARG;
    o->volumePending[destination][line][channel] = volume;
    return S_OK;
}

static HRESULT ExecuteChanges(Obj *o) {
    logcall("Mixer.ExecuteChanges()");
    memcpy(o->lineOn, o->lineOnPending, sizeof o->lineOn);
    memcpy(o->volume, o->volumePending, sizeof o->volume);
    return S_OK;
}

/* ---- document: every member logged with its arguments ---- */
static const char *var(VARIANT v) {
    static char ring[4][600];
    static int next;
    char *out = ring[next++ % 4];
    void *format = NULL;
    if (v.vt == 9 && v.v.p)  /* an object: a sound format, or Type.Missing */
        ((HRESULT (*)(void *, const GUID *, void **))(*v.v.p)[0])(v.v.p, &iids[FORMAT], &format);
    if (format) {
        strcpy(out, "SoundFormat");
        Release(format);
    } else if (v.vt == 8) snprintf(out, 600, "\"%s\"", utf8(v.v.s));
    else if (v.vt == 3) snprintf(out, 600, "%d", v.v.l);
    else if (v.vt == 5) snprintf(out, 600, "%g", v.v.d);
    else if (v.vt == 11) strcpy(out, v.v.b ? "true" : "false");
    else if (v.vt == 0 || v.vt == 9 || v.vt == 10) strcpy(out, "missing");
    else snprintf(out, 600, "(VARIANT type %d)", v.vt);
    return out;
}

#define B(b) ((b) ? "true" : "false")
#define LOGGED(member, params, format, ...) static HRESULT member params { \
    logcall("Document." #member "(" format ")", ##__VA_ARGS__); return S_OK; }

LOGGED(Activate, (Obj *o), "")
LOGGED(Close, (Obj *o, VARIANT save, VARIANT file), "%s, %s", var(save), var(file))
LOGGED(Save, (Obj *o), "")
LOGGED(SaveAs, (Obj *o, VARIANT file, VARIANT format), "%s, %s", var(file), var(format))

static HRESULT Open(Obj *o, BSTR file) {
    logcall("Document.Open(\"%s\")", utf8(file));
    return access(utf8(file), F_OK) ? (HRESULT)0x80070002 : S_OK;
}

LOGGED(SavePartAs, (Obj *o, BSTR file, double start, double end, VARIANT format), "\"%s\", %g, %g, %s",
    utf8(file), start, end, var(format))
LOGGED(Undo, (Obj *o), "")
LOGGED(Redo, (Obj *o), "")
LOGGED(CutSelection, (Obj *o), "")
LOGGED(CopySelection, (Obj *o), "")
LOGGED(DeleteSelection, (Obj *o), "")
LOGGED(Paste, (Obj *o), "")
LOGGED(InsertFile, (Obj *o, BSTR file), "\"%s\"", utf8(file))
LOGGED(SplitNow, (Obj *o), "")
LOGGED(FadeInOut, (Obj *o, int16_t selection, int duration, int type), "%s, %d, %d", B(selection), duration, type)
LOGGED(RemoveDcOffset, (Obj *o), "")

static HRESULT GetNormalization(Obj *o, int channel, double *value) {
    logcall("Document.get_NormalizationChannel(%d)", channel);
    if (channel < 0 || channel > 1) return E_INVALIDARG;
    *value = o->normalization[channel];
    return S_OK;
}

static HRESULT SetNormalization(Obj *o, int channel, double value) {
    logcall("Document.set_NormalizationChannel(%d, %g)", channel, value);
    if (channel < 0 || channel > 1) return E_INVALIDARG;
    o->normalization[channel] = value;
    return S_OK;
}

LOGGED(PausesReduction, (Obj *o, double level, double duration), "%g, %g", level, duration)

static HRESULT NormalizationIgnorePeaks(Obj *o, int channel, double ignored, double *value) {
    logcall("Document.get_NormalizationIgnorePeaks(%d, %g)", channel, ignored);
    if (channel < 0 || channel > 1) return E_INVALIDARG;
    *value = o->normalization[channel];
    return S_OK;
}

LOGGED(Remix, (Obj *o, double volume1, double volume2, double crossfade), "%g, %g, %g", volume1, volume2, crossfade)
LOGGED(MixingClipboard, (Obj *o, double volume1, double volume2, double crossfade, int16_t trim), "%g, %g, %g, %s",
    volume1, volume2, crossfade, B(trim))
LOGGED(MixingFile, (Obj *o, double volume1, double volume2, double crossfade, int16_t trim, BSTR file),
    "%g, %g, %g, %s, \"%s\"", volume1, volume2, crossfade, B(trim), utf8(file))
LOGGED(SaveMixedSeparatelyAs, (Obj *o, int part, BSTR file, VARIANT format), "%d, \"%s\", %s", part, utf8(file), var(format))
LOGGED(InsertSilence, (Obj *o, double duration), "%g", duration)
LOGGED(SaveAudioAs, (Obj *o, BSTR file, VARIANT format), "\"%s\", %s", utf8(file), var(format))
LOGGED(SaveVideoAs, (Obj *o, BSTR file), "\"%s\"", utf8(file))
LOGGED(SaveVideoFrameAs, (Obj *o, BSTR file), "\"%s\"", utf8(file))
LOGGED(AddAudioStream, (Obj *o, BSTR file), "\"%s\"", utf8(file))
LOGGED(SaveAsMono, (Obj *o, BSTR file, double left, double right, VARIANT format), "\"%s\", %g, %g, %s",
    utf8(file), left, right, var(format))
LOGGED(SaveAsSpeed, (Obj *o, BSTR file, double speed, int16_t tone, VARIANT format), "\"%s\", %g, %s, %s",
    utf8(file), speed, B(tone), var(format))

static void *containerVtbl[] = { ContainerQueryInterface, ContainerAddRef, ContainerRelease, NotImpl, FindConnectionPoint };
static void *pointVtbl[] = { PointQueryInterface, PointAddRef, PointRelease, NotImpl, NotImpl, Advise, Unadvise, NotImpl };

static void *waveVtbl[] = { IUNKNOWN_IDISPATCH, DevicesCount, DeviceName, GetPreferredDevice, SetPreferredDevice };
static void *formatVtbl[] = { IUNKNOWN_IDISPATCH, FormatClear, FormatValidate };
static void *paramsVtbl[] = { IUNKNOWN_IDISPATCH, ParamsClear };
static void *appVtbl[] = { IUNKNOWN_IDISPATCH, Quit, Level, ClearPreRecording, FindNextSplitPoint, SaveAsSplit,
    AddonName, AddonNumber, AddonParamsCount, AddonParamName, AddonParamNumber, GetAddonParamValue,
    SetAddonParamValue, AddonExecuteChanges };
static void *configVtbl[] = { IUNKNOWN_IDISPATCH, RuleName, RuleErrorMessage, RuleDelErrorMessage, GetRule, SetRule,
    RuleSample, KnownPlayerName };
static void *documentVtbl[] = { IUNKNOWN_IDISPATCH, Activate, Close, Save, SaveAs, Open, SavePartAs, Undo, Redo,
    CutSelection, CopySelection, DeleteSelection, Paste, InsertFile, SplitNow, FadeInOut, RemoveDcOffset,
    GetNormalization, SetNormalization, PausesReduction, NormalizationIgnorePeaks, Remix, MixingClipboard,
    MixingFile, SaveMixedSeparatelyAs, InsertSilence, SaveAudioAs, SaveVideoAs, SaveVideoFrameAs, AddAudioStream,
    SaveAsMono, SaveAsSpeed };
static void *mixerVtbl[] = { IUNKNOWN_IDISPATCH, MultiSelect, LineName, LineShortName, LineDeviceName, LineType,
    LineChannels, GetLineOnOff, SetLineOnOff, GetLineVolume, SetLineVolume, ExecuteChanges };
static void **vtbls[KINDS] = { waveVtbl, formatVtbl, paramsVtbl, appVtbl, configVtbl, documentVtbl, mixerVtbl };

/* ---- COM activation ---- */
HRESULT CoCreateInstance(const GUID *clsid, void *outer, uint32_t context, const GUID *iid, void **out) {
    for (int kind = 0; kind < KINDS; kind++) {
        if (memcmp(clsid, &clsids[kind], sizeof *clsid)) continue;
        Obj *o = calloc(1, sizeof *o);
        o->vtbl = vtbls[kind];
        o->kind = kind;
        o->cpc = containerVtbl;
        o->cp = pointVtbl;
        if (kind == CONFIG) {
            o->ruleCount = 3;
            strcpy(o->ruleNames[0], "Date and time");
            strcpy(o->rules[0], "%Y-%m-%d %H-%M-%S");
            strcpy(o->ruleNames[1], "Day");
            strcpy(o->rules[1], "%Y%m%d");
            strcpy(o->ruleNames[2], "Time of day");
            strcpy(o->rules[2], "%H.%M.%S");
        }
        HRESULT hr = QueryInterface(o, iid, out);
        if (hr) free(o);
        return hr;
    }
    *out = NULL;
    return REGDB_E_CLASSNOTREG;
}
