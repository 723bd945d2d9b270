/*
 * 替代品（stub）：Windows ole32.dll 中结构化存储的最小替代实现，只用于 Linux 下的 Mono。
 * Linux 没有 ole32，这里只实现 Solnetro.COM.Ole32 与 Solnetro.IO.CompoundFile 调用到的部分，
 * 复合文件的真实读写交给 libgsf（读：GsfInfileMSOle，写：GsfOutfileMSOle）。
 * 构建后为 libole32.so，Mono 按 DllImport("ole32.dll") 找到它；Windows 上仍使用系统的 ole32。
 * Mono 忽略 DllImport 的 PreserveSig=false：StgOpenStorage、StgCreateDocfile 直接返回接口指针（失败为 NULL）。
 */
#include <gsf/gsf-utils.h>
#include <gsf/gsf-input-stdio.h>
#include <gsf/gsf-infile-msole.h>
#include <gsf/gsf-output-stdio.h>
#include <gsf/gsf-outfile-msole.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef int32_t HRESULT;
typedef uint16_t WCHAR;
typedef struct { uint32_t d1; uint16_t d2, d3; uint8_t d4[8]; } GUID;

#define S_OK                ((HRESULT)0)
#define S_FALSE             ((HRESULT)1)
#define E_NOTIMPL           ((HRESULT)0x80004001)
#define E_NOINTERFACE       ((HRESULT)0x80004002)
#define E_FAIL              ((HRESULT)0x80004005)
#define STG_E_FILENOTFOUND  ((HRESULT)0x80030002)
#define STG_E_ACCESSDENIED  ((HRESULT)0x80030005)
#define STG_E_INVALIDFUNCTION ((HRESULT)0x80030001)
#define STG_E_WRITEFAULT    ((HRESULT)0x8003001D)

#define STGTY_STORAGE 1
#define STGTY_STREAM  2
#define STATFLAG_NONAME 1

typedef struct {
    WCHAR *pwcsName;
    uint32_t type;
    uint64_t cbSize;
    uint32_t mtime[2], ctime[2], atime[2];
    uint32_t grfMode, grfLocksSupported;
    GUID clsid;
    uint32_t grfStateBits, reserved;
} STATSTG;

/* IStorage、IStream、IEnumSTATSTG 共用的对象：第一个成员是虚表 */
typedef struct Element Element;
struct Element {
    void **vtbl;
    const GUID *iid;
    int refs;
    Element *parent;  /* 父存储，子元素释放后才释放，保证父存储最后关闭 */
    GObject *gsf;     /* 读：GsfInput / GsfInfile；写：GsfOutput / GsfOutfile */
    int writing;
    int index;        /* 枚举器的下一个位置 */
};

static const GUID IID_IUnknown     = { 0x00000000, 0, 0, { 0xC0, 0, 0, 0, 0, 0, 0, 0x46 } };
static const GUID IID_IStorage     = { 0x0000000b, 0, 0, { 0xC0, 0, 0, 0, 0, 0, 0, 0x46 } };
static const GUID IID_IStream      = { 0x0000000c, 0, 0, { 0xC0, 0, 0, 0, 0, 0, 0, 0x46 } };
static const GUID IID_IEnumSTATSTG = { 0x0000000d, 0, 0, { 0xC0, 0, 0, 0, 0, 0, 0, 0x46 } };

static void *storage_vtbl[18], *stream_vtbl[14], *enum_vtbl[7];

static HRESULT NotImpl(void)
{
    return E_NOTIMPL;
}

static uint32_t AddRef(Element *self)
{
    return __atomic_add_fetch(&self->refs, 1, __ATOMIC_SEQ_CST);
}

static uint32_t Release(Element *self)
{
    int refs = __atomic_sub_fetch(&self->refs, 1, __ATOMIC_SEQ_CST);
    if (refs > 0)
        return refs;
    if (self->writing && !gsf_output_is_closed(GSF_OUTPUT(self->gsf)))
        gsf_output_close(GSF_OUTPUT(self->gsf));
    g_object_unref(self->gsf);
    if (self->parent)
        Release(self->parent);
    free(self);
    return 0;
}

static HRESULT QueryInterface(Element *self, const GUID *iid, void **out)
{
    if (memcmp(iid, &IID_IUnknown, sizeof(GUID)) && memcmp(iid, self->iid, sizeof(GUID))) {
        *out = NULL;
        return E_NOINTERFACE;
    }
    AddRef(self);
    *out = self;
    return S_OK;
}

static Element *NewElement(void **vtbl, const GUID *iid, Element *parent, gpointer gsf, int writing)
{
    Element *e = calloc(1, sizeof(Element));
    e->vtbl = vtbl;
    e->iid = iid;
    e->refs = 1;
    e->gsf = G_OBJECT(gsf);
    e->writing = writing;
    if (parent) {
        AddRef(parent);
        e->parent = parent;
    }
    return e;
}

static char *ToUtf8(const WCHAR *name)
{
    glong n = 0;
    while (name[n])
        n++;
    return g_utf16_to_utf8(name, n, NULL, NULL, NULL);
}

static void FillStat(STATSTG *stat, const char *name, uint32_t type, gsf_off_t size)
{
    memset(stat, 0, sizeof(STATSTG));
    if (name)
        stat->pwcsName = g_utf8_to_utf16(name, -1, NULL, NULL, NULL);
    stat->type = type;
    stat->cbSize = size;
}

/* 按名称（不区分大小写，与 ole32 一致）查找子元素；isDir 指定要找存储还是流 */
static GsfInput *FindChild(Element *self, const WCHAR *wname, int isDir)
{
    GsfInfile *dir = GSF_INFILE(self->gsf);
    char *name = ToUtf8(wname);
    GsfInput *found = NULL;
    int i, n = gsf_infile_num_children(dir);
    for (i = 0; i < n && !found; i++) {
        if (g_ascii_strcasecmp(gsf_infile_name_by_index(dir, i), name) == 0) {
            found = gsf_infile_child_by_index(dir, i);
            if ((gsf_infile_num_children(GSF_INFILE(found)) >= 0) != isDir) {
                g_object_unref(found);
                found = NULL;
            }
        }
    }
    g_free(name);
    return found;
}

static HRESULT CreateChild(Element *self, const WCHAR *wname, int isDir, Element **out)
{
    char *name;
    GsfOutput *child;
    *out = NULL;
    if (!self->writing)
        return STG_E_ACCESSDENIED;
    name = ToUtf8(wname);
    child = gsf_outfile_new_child(GSF_OUTFILE(self->gsf), name, isDir);
    g_free(name);
    if (!child)
        return E_FAIL;
    *out = NewElement(isDir ? storage_vtbl : stream_vtbl, isDir ? &IID_IStorage : &IID_IStream, self, child, 1);
    return S_OK;
}

static HRESULT OpenChild(Element *self, const WCHAR *wname, int isDir, Element **out)
{
    GsfInput *child;
    *out = NULL;
    if (self->writing)
        return STG_E_ACCESSDENIED;
    child = FindChild(self, wname, isDir);
    if (!child)
        return STG_E_FILENOTFOUND;
    *out = NewElement(isDir ? storage_vtbl : stream_vtbl, isDir ? &IID_IStorage : &IID_IStream, self, child, 0);
    return S_OK;
}

/* IStorage */
static HRESULT Storage_CreateStream(Element *self, const WCHAR *name, uint32_t mode, uint32_t r1, uint32_t r2, Element **out)
{
    return CreateChild(self, name, 0, out);
}

static HRESULT Storage_OpenStream(Element *self, const WCHAR *name, void *r1, uint32_t mode, uint32_t r2, Element **out)
{
    return OpenChild(self, name, 0, out);
}

static HRESULT Storage_CreateStorage(Element *self, const WCHAR *name, uint32_t mode, uint32_t r1, uint32_t r2, Element **out)
{
    return CreateChild(self, name, 1, out);
}

static HRESULT Storage_OpenStorage(Element *self, const WCHAR *name, void *priority, uint32_t mode, void *exclude, uint32_t reserved, Element **out)
{
    return OpenChild(self, name, 1, out);
}

static HRESULT Storage_EnumElements(Element *self, uint32_t r1, void *r2, uint32_t r3, Element **out)
{
    *out = NULL;
    if (self->writing)
        return STG_E_ACCESSDENIED;
    *out = NewElement(enum_vtbl, &IID_IEnumSTATSTG, self, g_object_ref(self->gsf), 0);
    return S_OK;
}

/* IStream */
static HRESULT Stream_Read(Element *self, void *buffer, uint32_t count, uint32_t *read)
{
    GsfInput *input = GSF_INPUT(self->gsf);
    gsf_off_t remaining;
    if (self->writing)
        return STG_E_ACCESSDENIED;
    remaining = gsf_input_remaining(input);
    if (count > remaining)
        count = (uint32_t)remaining;
    if (count > 0 && !gsf_input_read(input, count, buffer))
        return E_FAIL;
    if (read)
        *read = count;
    return S_OK;
}

static HRESULT Stream_Write(Element *self, const void *buffer, uint32_t count, uint32_t *written)
{
    if (!self->writing)
        return STG_E_ACCESSDENIED;
    if (!gsf_output_write(GSF_OUTPUT(self->gsf), count, buffer))
        return STG_E_WRITEFAULT;
    if (written)
        *written = count;
    return S_OK;
}

static HRESULT Stream_Seek(Element *self, int64_t move, uint32_t origin, uint64_t *position)
{
    static const GSeekType whence[] = { G_SEEK_SET, G_SEEK_CUR, G_SEEK_END };
    if (origin > 2)
        return STG_E_INVALIDFUNCTION;
    if (self->writing) {
        if (!gsf_output_seek(GSF_OUTPUT(self->gsf), move, whence[origin]))
            return STG_E_INVALIDFUNCTION;
        if (position)
            *position = gsf_output_tell(GSF_OUTPUT(self->gsf));
    } else {
        if (gsf_input_seek(GSF_INPUT(self->gsf), move, whence[origin]))
            return STG_E_INVALIDFUNCTION;
        if (position)
            *position = gsf_input_tell(GSF_INPUT(self->gsf));
    }
    return S_OK;
}

static HRESULT Stream_Stat(Element *self, STATSTG *stat, uint32_t flag)
{
    const char *name = self->writing ? gsf_output_name(GSF_OUTPUT(self->gsf)) : gsf_input_name(GSF_INPUT(self->gsf));
    gsf_off_t size = self->writing ? gsf_output_size(GSF_OUTPUT(self->gsf)) : gsf_input_size(GSF_INPUT(self->gsf));
    FillStat(stat, (flag & STATFLAG_NONAME) ? NULL : name, STGTY_STREAM, size);
    return S_OK;
}

/* IEnumSTATSTG */
static HRESULT Enum_Next(Element *self, uint32_t count, STATSTG *stats, uint32_t *fetched)
{
    GsfInfile *dir = GSF_INFILE(self->gsf);
    uint32_t got = 0;
    while (got < count && self->index < gsf_infile_num_children(dir)) {
        GsfInput *child = gsf_infile_child_by_index(dir, self->index);
        int isDir = gsf_infile_num_children(GSF_INFILE(child)) >= 0;
        FillStat(&stats[got], gsf_infile_name_by_index(dir, self->index), isDir ? STGTY_STORAGE : STGTY_STREAM,
                 isDir ? 0 : gsf_input_size(child));
        g_object_unref(child);
        self->index++;
        got++;
    }
    if (fetched)
        *fetched = got;
    return got == count ? S_OK : S_FALSE;
}

static void Init(void)
{
    static int done = 0;
    int i;
    if (done)
        return;
    gsf_init();
    for (i = 0; i < 18; i++)
        storage_vtbl[i] = NotImpl;
    for (i = 0; i < 14; i++)
        stream_vtbl[i] = NotImpl;
    for (i = 0; i < 7; i++)
        enum_vtbl[i] = NotImpl;
    storage_vtbl[0] = stream_vtbl[0] = enum_vtbl[0] = QueryInterface;
    storage_vtbl[1] = stream_vtbl[1] = enum_vtbl[1] = AddRef;
    storage_vtbl[2] = stream_vtbl[2] = enum_vtbl[2] = Release;
    storage_vtbl[3] = Storage_CreateStream;
    storage_vtbl[4] = Storage_OpenStream;
    storage_vtbl[5] = Storage_CreateStorage;
    storage_vtbl[6] = Storage_OpenStorage;
    storage_vtbl[11] = Storage_EnumElements;
    stream_vtbl[3] = Stream_Read;
    stream_vtbl[4] = Stream_Write;
    stream_vtbl[5] = Stream_Seek;
    stream_vtbl[12] = Stream_Stat;
    enum_vtbl[3] = Enum_Next;
    done = 1;
}

/* 文件以复合文件签名 D0 CF 11 E0 A1 B1 1A E1 开头时返回 S_OK，否则返回 S_FALSE */
HRESULT StgIsStorageFile(const WCHAR *wname)
{
    static const unsigned char signature[8] = { 0xD0, 0xCF, 0x11, 0xE0, 0xA1, 0xB1, 0x1A, 0xE1 };
    unsigned char head[8];
    char *name = ToUtf8(wname);
    FILE *file = fopen(name, "rb");
    int same = file && fread(head, 1, 8, file) == 8 && memcmp(head, signature, 8) == 0;
    if (file)
        fclose(file);
    g_free(name);
    return same ? S_OK : S_FALSE;
}

Element *StgOpenStorage(const WCHAR *wname, void *priority, uint32_t mode, void *exclude, uint32_t reserved)
{
    char *name = ToUtf8(wname);
    GsfInput *source;
    GsfInfile *root = NULL;
    Init();
    source = gsf_input_stdio_new(name, NULL);
    g_free(name);
    if (source) {
        root = gsf_infile_msole_new(source, NULL);
        g_object_unref(source);
    }
    return root ? NewElement(storage_vtbl, &IID_IStorage, NULL, root, 0) : NULL;
}

Element *StgCreateDocfile(const WCHAR *wname, uint32_t mode, uint32_t reserved)
{
    char *name = ToUtf8(wname);
    GsfOutput *sink;
    GsfOutfile *root = NULL;
    Init();
    sink = gsf_output_stdio_new(name, NULL);
    g_free(name);
    if (sink) {
        root = gsf_outfile_msole_new(sink);
        g_object_unref(sink);
    }
    return root ? NewElement(storage_vtbl, &IID_IStorage, NULL, root, 1) : NULL;
}
