/*
 * Stand-in for CmOCRSDK_IRISAPI.dll, the maker's OCR engine that SyteVia P/Invokes through
 * OCRSDK_WIN32.cs. An OCR engine is not rebuilt here: this plain stand-in lets the program run.
 * It has a short language list, calls the progress callback once a page, honours cancel, and
 * ConvertToFile writes a file of the type its extension names (.txt, .rtf, .xlsx, .pdf) that lists
 * the pages it was given. DetectOrientation finds no rotation and copies the page unchanged.
 * Return values: 0 for success, 1 for failure, 2 when cancelled.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#ifdef _WIN32
#define EXPORT __declspec(dllexport)
#define CALLBACK_CONV __stdcall
#else
#define EXPORT __attribute__((visibility("default")))
#define CALLBACK_CONV
#endif

typedef int(CALLBACK_CONV *ProgressCallBack)(int pos);

static const char *languages[] = { "English", "German", "French", "Dutch", "Polish", "Japanese", "ChineseSimplified" };
#define LANGUAGE_COUNT ((int)(sizeof(languages) / sizeof(languages[0])))

static int initialized;
static volatile int cancelled;
static ProgressCallBack progress;
static char **files;
static int fileCount;

static void clear_files(void)
{
    int i;
    for (i = 0; i < fileCount; i++) free(files[i]);
    free(files);
    files = NULL;
    fileCount = 0;
}

EXPORT int CmOCRSDK_Init(void) { initialized = 1; cancelled = 0; return 0; }
EXPORT int CmOCRSDK_UnInit(void) { clear_files(); initialized = 0; progress = NULL; return 0; }

EXPORT int CmOCRSDK_GetLanguageCount(int *count) { *count = LANGUAGE_COUNT; return 0; }

EXPORT int CmOCRSDK_GetLanguageName(int index, char *language)
{
    if (index < 0 || index >= LANGUAGE_COUNT) return 1;
    strcpy(language, languages[index]);
    return 0;
}

EXPORT int CmOCRSDK_AddFileToRecognizeList(const char *path)
{
    FILE *f;
    if (!initialized || !(f = fopen(path, "rb"))) return 1;
    fclose(f);
    files = (char **)realloc(files, sizeof(char *) * (fileCount + 1));
    files[fileCount] = (char *)malloc(strlen(path) + 1);
    strcpy(files[fileCount++], path);
    return 0;
}

EXPORT int CmOCRSDK_IsProgressBarAvailabel(int *available) { *available = 1; return 0; }
EXPORT int CmOCRSDK_RegProgressBarCallBack(ProgressCallBack callback) { progress = callback; return 0; }
EXPORT int CmOCRSDK_CancelProcess(void) { cancelled = 1; return 0; }

static const char *extension(const char *path)
{
    const char *dot = strrchr(path, '.');
    return dot ? dot + 1 : "";
}

static int same(const char *a, const char *b)
{
    for (; *a && *b; a++, b++)
        if ((*a | 0x20) != (*b | 0x20)) return 0;
    return *a == *b;
}

/* Escapes what the format would read as markup. */
static void put_text(FILE *f, const char *s, const char *format)
{
    for (; *s; s++) {
        if (same(format, "rtf") && (*s == '\\' || *s == '{' || *s == '}')) fputc('\\', f);
        if (same(format, "pdf") && (*s == '\\' || *s == '(' || *s == ')')) fputc('\\', f);
        if (same(format, "xml") && *s == '&') { fputs("&amp;", f); continue; }
        if (same(format, "xml") && *s == '<') { fputs("&lt;", f); continue; }
        fputc(*s, f);
    }
}

/* --- xlsx: a zip archive of stored entries --- */
static unsigned crc32_of(const unsigned char *d, size_t n)
{
    unsigned c = 0xFFFFFFFFu;
    size_t i;
    int k;
    for (i = 0; i < n; i++) {
        c ^= d[i];
        for (k = 0; k < 8; k++) c = (c >> 1) ^ (0xEDB88320u & (0u - (c & 1)));
    }
    return ~c;
}

static void le(FILE *f, unsigned v, int bytes) { while (bytes--) { fputc(v & 0xFF, f); v >>= 8; } }

typedef struct { const char *name; char *data; size_t size; unsigned crc; long offset; } ZipEntry;

static void zip_write(FILE *f, ZipEntry *e, int n)
{
    int i;
    long dir;
    for (i = 0; i < n; i++) {
        e[i].crc = crc32_of((unsigned char *)e[i].data, e[i].size);
        e[i].offset = ftell(f);
        le(f, 0x04034b50, 4); le(f, 20, 2); le(f, 0, 2); le(f, 0, 2); le(f, 0, 4);
        le(f, e[i].crc, 4); le(f, (unsigned)e[i].size, 4); le(f, (unsigned)e[i].size, 4);
        le(f, (unsigned)strlen(e[i].name), 2); le(f, 0, 2);
        fputs(e[i].name, f);
        fwrite(e[i].data, 1, e[i].size, f);
    }
    dir = ftell(f);
    for (i = 0; i < n; i++) {
        le(f, 0x02014b50, 4); le(f, 20, 2); le(f, 20, 2); le(f, 0, 2); le(f, 0, 2); le(f, 0, 4);
        le(f, e[i].crc, 4); le(f, (unsigned)e[i].size, 4); le(f, (unsigned)e[i].size, 4);
        le(f, (unsigned)strlen(e[i].name), 2); le(f, 0, 2); le(f, 0, 2); le(f, 0, 2); le(f, 0, 2); le(f, 0, 4);
        le(f, (unsigned)e[i].offset, 4);
        fputs(e[i].name, f);
    }
    le(f, 0x06054b50, 4); le(f, 0, 2); le(f, 0, 2); le(f, n, 2); le(f, n, 2);
    le(f, (unsigned)(ftell(f) - dir - 12), 4); le(f, (unsigned)dir, 4); le(f, 0, 2);
}

static char *read_all(FILE *f, size_t *size)
{
    char *buf;
    *size = (size_t)ftell(f);
    buf = (char *)malloc(*size + 1);
    rewind(f);
    *size = fread(buf, 1, *size, f);
    return buf;
}

static int write_xlsx(FILE *out, const char *language)
{
    static const char *types = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\"><Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/><Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/><Override PartName=\"/xl/worksheets/sheet1.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/></Types>";
    static const char *rels = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>";
    static const char *workbook = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><workbook xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\"><sheets><sheet name=\"OCR\" sheetId=\"1\" r:id=\"rId1\"/></sheets></workbook>";
    static const char *workbookRels = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/worksheet\" Target=\"worksheets/sheet1.xml\"/></Relationships>";
    ZipEntry e[5];
    FILE *sheet = tmpfile();
    int i;
    if (!sheet) return 1;
    fputs("<?xml version=\"1.0\" encoding=\"UTF-8\"?><worksheet xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\"><sheetData>", sheet);
    fputs("<row r=\"1\"><c r=\"A1\" t=\"inlineStr\"><is><t>Language: ", sheet);
    put_text(sheet, language, "xml");
    fputs("</t></is></c></row>", sheet);
    for (i = 0; i < fileCount; i++) {
        fprintf(sheet, "<row r=\"%d\"><c r=\"A%d\" t=\"inlineStr\"><is><t>Page %d: ", i + 2, i + 2, i + 1);
        put_text(sheet, files[i], "xml");
        fputs("</t></is></c></row>", sheet);
    }
    fputs("</sheetData></worksheet>", sheet);
    e[0].name = "[Content_Types].xml"; e[0].data = (char *)types; e[0].size = strlen(types);
    e[1].name = "_rels/.rels"; e[1].data = (char *)rels; e[1].size = strlen(rels);
    e[2].name = "xl/workbook.xml"; e[2].data = (char *)workbook; e[2].size = strlen(workbook);
    e[3].name = "xl/_rels/workbook.xml.rels"; e[3].data = (char *)workbookRels; e[3].size = strlen(workbookRels);
    e[4].name = "xl/worksheets/sheet1.xml"; e[4].data = read_all(sheet, &e[4].size);
    fclose(sheet);
    zip_write(out, e, 5);
    free(e[4].data);
    return 0;
}

static void write_pdf(FILE *f, const char *language)
{
    int pages = fileCount < 1 ? 1 : fileCount, i, objects = 4 + 2 * pages;
    long *offsets = (long *)malloc(sizeof(long) * objects);
    fputs("%PDF-1.4\n", f);
    offsets[1] = ftell(f); fputs("1 0 obj << /Type /Catalog /Pages 2 0 R >> endobj\n", f);
    offsets[2] = ftell(f); fputs("2 0 obj << /Type /Pages /Kids [", f);
    for (i = 0; i < pages; i++) fprintf(f, " %d 0 R", 4 + 2 * i);
    fprintf(f, " ] /Count %d >> endobj\n", pages);
    offsets[3] = ftell(f); fputs("3 0 obj << /Type /Font /Subtype /Type1 /BaseFont /Helvetica >> endobj\n", f);
    for (i = 0; i < pages; i++) {
        FILE *content = tmpfile();
        char *text;
        size_t size;
        fputs("BT /F1 12 Tf 72 760 Td (Language: ", content);
        put_text(content, language, "pdf");
        fprintf(content, ") Tj 0 -20 Td (Page %d: ", i + 1);
        put_text(content, fileCount ? files[i] : "", "pdf");
        fputs(") Tj ET", content);
        text = read_all(content, &size);
        fclose(content);
        offsets[4 + 2 * i] = ftell(f);
        fprintf(f, "%d 0 obj << /Type /Page /Parent 2 0 R /MediaBox [0 0 612 792] /Resources << /Font << /F1 3 0 R >> >> /Contents %d 0 R >> endobj\n", 4 + 2 * i, 5 + 2 * i);
        offsets[5 + 2 * i] = ftell(f);
        fprintf(f, "%d 0 obj << /Length %u >> stream\n", 5 + 2 * i, (unsigned)size);
        fwrite(text, 1, size, f);
        fputs("\nendstream endobj\n", f);
        free(text);
    }
    offsets[0] = ftell(f);
    fprintf(f, "xref\n0 %d\n0000000000 65535 f \n", objects);
    for (i = 1; i < objects; i++) fprintf(f, "%010ld 00000 n \n", offsets[i]);
    fprintf(f, "trailer << /Size %d /Root 1 0 R >>\nstartxref\n%ld\n%%%%EOF\n", objects, offsets[0]);
    free(offsets);
}

EXPORT int CmOCRSDK_ConvertToFile(const char *filePath, const char *language)
{
    const char *ext = extension(filePath);
    FILE *f;
    int i, result = 0;
    if (!initialized || fileCount == 0) { clear_files(); return 1; }
    cancelled = 0;
    for (i = 0; i < fileCount; i++) {
        if (cancelled) { clear_files(); return 2; }
        if (progress) progress((i + 1) * 100 / fileCount);
    }
    if (cancelled) { clear_files(); return 2; }
    if (!(f = fopen(filePath, "wb"))) { clear_files(); return 1; }
    if (same(ext, "xlsx")) result = write_xlsx(f, language);
    else if (same(ext, "pdf")) write_pdf(f, language);
    else if (same(ext, "rtf")) {
        fputs("{\\rtf1\\ansi\\deff0{\\fonttbl{\\f0 Arial;}}\\f0\\fs22 Language: ", f);
        put_text(f, language, "rtf");
        for (i = 0; i < fileCount; i++) { fprintf(f, "\\par Page %d: ", i + 1); put_text(f, files[i], "rtf"); }
        fputs("\\par}\n", f);
    } else {
        fprintf(f, "Language: %s\n", language);
        for (i = 0; i < fileCount; i++) fprintf(f, "Page %d: %s\n", i + 1, files[i]);
    }
    if (fclose(f) != 0) result = 1;
    clear_files();
    return result;
}

EXPORT int CmOCRSDK_DetectOrientation(const char *srcfilePath, const char *desfilePath, const char *language)
{
    FILE *in, *out;
    char buf[65536];
    size_t n;
    (void)language;
    if (!initialized || !(in = fopen(srcfilePath, "rb"))) return 1;
    if (strcmp(srcfilePath, desfilePath) == 0) { fclose(in); return 0; }
    if (!(out = fopen(desfilePath, "wb"))) { fclose(in); return 1; }
    while ((n = fread(buf, 1, sizeof(buf), in)) > 0) fwrite(buf, 1, n, out);
    fclose(in);
    return fclose(out) == 0 ? 0 : 1;
}
