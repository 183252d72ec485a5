/*
 * Stand-in for CmImage.dll, the maker's image library that SyteVia P/Invokes through
 * CmImageHelper.cs. Written from its callers (ImageProcessHelper.cs): the 20 functions it calls,
 * working on the MImage layout of datastruc.cs (Width, Height, Channel 3 = BGR or 1 = grey,
 * WidthStep, Data with rows packed at Width * Channel bytes). Files are read and written as BMP.
 */
#include <math.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#ifdef _WIN32
#define EXPORT __declspec(dllexport)
#else
#define EXPORT __attribute__((visibility("default")))
#endif

typedef struct { int Width, Height, Channel, WidthStep; unsigned char *Data; } MImage;
typedef struct { int Left, Top, Right, Bottom; } MRect;
typedef struct { int X, Y; } MPoint;
typedef struct { MPoint Points[4]; } MRectR;
typedef struct { MRectR m_rectR[100]; int m_nCount; } MRectRArray;

static unsigned char clamp255(double v) { return v < 0 ? 0 : v > 255 ? 255 : (unsigned char)(v + 0.5); }

static MImage *create(int w, int h, int c)
{
    MImage *img;
    if (w <= 0 || h <= 0) return NULL;
    img = (MImage *)malloc(sizeof(MImage));
    img->Width = w; img->Height = h; img->Channel = c;
    img->WidthStep = (w * c + 3) & ~3;
    img->Data = (unsigned char *)calloc((size_t)w * h * c, 1);
    return img;
}

static unsigned char *px(MImage *img, int x, int y) { return img->Data + ((size_t)y * img->Width + x) * img->Channel; }

static unsigned char gray_at(MImage *img, int x, int y)
{
    unsigned char *p = px(img, x, y);
    return img->Channel == 1 ? p[0] : (unsigned char)((p[0] * 29 + p[1] * 150 + p[2] * 77) >> 8);
}

EXPORT void mcvReleaseImage1(MImage *img)
{
    if (img) { free(img->Data); free(img); }
}

EXPORT unsigned char *mcvGetImageData(MImage *img) { return img ? img->Data : NULL; }

EXPORT MImage *mcvClone(MImage *src)
{
    MImage *dst;
    if (!src) return NULL;
    dst = create(src->Width, src->Height, src->Channel);
    memcpy(dst->Data, src->Data, (size_t)src->Width * src->Height * src->Channel);
    return dst;
}

static unsigned rd32(const unsigned char *b) { return b[0] | b[1] << 8 | b[2] << 16 | (unsigned)b[3] << 24; }
static void wr32(unsigned char *b, unsigned v) { b[0] = v; b[1] = v >> 8; b[2] = v >> 16; b[3] = v >> 24; }

EXPORT MImage *mcvLoadImage(const char *path)
{
    unsigned char head[54], pal[1024];
    FILE *f = fopen(path, "rb");
    MImage *img = NULL;
    int w, h, bits, c, stride, y, x, flip;
    unsigned char *row;
    if (!f) return NULL;
    if (fread(head, 1, 54, f) != 54 || head[0] != 'B' || head[1] != 'M') { fclose(f); return NULL; }
    w = (int)rd32(head + 18); h = (int)rd32(head + 22); bits = head[28] | head[29] << 8;
    flip = h > 0; if (h < 0) h = -h;
    if ((bits != 24 && bits != 8 && bits != 32) || rd32(head + 30) != 0) { fclose(f); return NULL; }
    if (bits == 8) {
        unsigned n = rd32(head + 46); if (n == 0 || n > 256) n = 256;
        fseek(f, 14 + (long)rd32(head + 14), SEEK_SET);
        if (fread(pal, 4, n, f) != n) { fclose(f); return NULL; }
    }
    c = bits == 8 ? 1 : 3;
    img = create(w, h, c);
    if (!img) { fclose(f); return NULL; }
    stride = (w * bits / 8 + 3) & ~3;
    row = (unsigned char *)malloc(stride);
    fseek(f, (long)rd32(head + 10), SEEK_SET);
    for (y = 0; y < h; y++) {
        unsigned char *d = px(img, 0, flip ? h - 1 - y : y);
        if (fread(row, 1, stride, f) != (size_t)stride) break;
        for (x = 0; x < w; x++) {
            if (bits == 8) d[x] = pal[row[x] * 4];  /* grey palettes: blue equals the grey level */
            else memcpy(d + x * 3, row + x * bits / 8, 3);
        }
    }
    free(row);
    fclose(f);
    return img;
}

EXPORT int mcvSaveImage(const char *path, MImage *img, int dpiX, int dpiY)
{
    unsigned char head[54] = { 'B', 'M' }, pal[1024], *row;
    int stride, palSize, y, i;
    FILE *f;
    if (!img || !(f = fopen(path, "wb"))) return 0;
    stride = (img->Width * img->Channel + 3) & ~3;
    palSize = img->Channel == 1 ? 1024 : 0;
    wr32(head + 2, 54 + palSize + stride * img->Height);
    wr32(head + 10, 54 + palSize);
    wr32(head + 14, 40);
    wr32(head + 18, img->Width);
    wr32(head + 22, img->Height);
    head[26] = 1; head[28] = (unsigned char)(img->Channel * 8);
    wr32(head + 34, stride * img->Height);
    wr32(head + 38, (unsigned)(dpiX / 0.0254 + 0.5));
    wr32(head + 42, (unsigned)(dpiY / 0.0254 + 0.5));
    if (palSize) wr32(head + 46, 256);
    fwrite(head, 1, 54, f);
    for (i = 0; i < 256 && palSize; i++) { pal[i * 4] = pal[i * 4 + 1] = pal[i * 4 + 2] = (unsigned char)i; pal[i * 4 + 3] = 0; }
    if (palSize) fwrite(pal, 1, 1024, f);
    row = (unsigned char *)calloc(stride, 1);
    for (y = img->Height - 1; y >= 0; y--) {
        memcpy(row, px(img, 0, y), (size_t)img->Width * img->Channel);
        fwrite(row, 1, stride, f);
    }
    free(row);
    return fclose(f) == 0;
}

static void sample(MImage *src, double fx, double fy, unsigned char *out)
{
    int x0, y0, x1, y1, k;
    double ax, ay;
    if (fx < 0) fx = 0; if (fy < 0) fy = 0;
    if (fx > src->Width - 1) fx = src->Width - 1; if (fy > src->Height - 1) fy = src->Height - 1;
    x0 = (int)fx; y0 = (int)fy; x1 = x0 + 1 < src->Width ? x0 + 1 : x0; y1 = y0 + 1 < src->Height ? y0 + 1 : y0;
    ax = fx - x0; ay = fy - y0;
    for (k = 0; k < src->Channel; k++) {
        double top = px(src, x0, y0)[k] * (1 - ax) + px(src, x1, y0)[k] * ax;
        double bottom = px(src, x0, y1)[k] * (1 - ax) + px(src, x1, y1)[k] * ax;
        out[k] = clamp255(top * (1 - ay) + bottom * ay);
    }
}

EXPORT MImage *mcvResize(MImage *src, int width, int height, float radio, int type)
{
    MImage *dst;
    int x, y;
    (void)type;
    if (!src) return NULL;
    if (radio > 0) { width = (int)(src->Width * radio + 0.5); height = (int)(src->Height * radio + 0.5); }
    if (width < 1) width = 1; if (height < 1) height = 1;
    dst = create(width, height, src->Channel);
    for (y = 0; y < height; y++)
        for (x = 0; x < width; x++)
            sample(src, (x + 0.5) * src->Width / width - 0.5, (y + 0.5) * src->Height / height - 0.5, px(dst, x, y));
    return dst;
}

EXPORT MImage *mcvGrayStyle(MImage *src)
{
    MImage *dst;
    int x, y;
    if (!src) return NULL;
    dst = create(src->Width, src->Height, 1);
    for (y = 0; y < src->Height; y++)
        for (x = 0; x < src->Width; x++) *px(dst, x, y) = gray_at(src, x, y);
    return dst;
}

EXPORT MImage *mcvThreshold(MImage *src, int threshold)
{
    MImage *dst;
    int x, y;
    if (!src) return NULL;
    dst = create(src->Width, src->Height, 1);
    for (y = 0; y < src->Height; y++)
        for (x = 0; x < src->Width; x++) *px(dst, x, y) = gray_at(src, x, y) >= threshold ? 255 : 0;
    return dst;
}

/* Mean of a block around each pixel, through an integral image; a pixel darker than its block by more than 10 is black. */
EXPORT MImage *mcvAdaptiveThreshold(MImage *src)
{
    int w, h, r, x, y;
    double *sum;
    MImage *dst;
    if (!src) return NULL;
    w = src->Width; h = src->Height;
    r = (w < h ? w : h) / 80; if (r < 7) r = 7;
    sum = (double *)calloc((size_t)(w + 1) * (h + 1), sizeof(double));
    for (y = 0; y < h; y++)
        for (x = 0; x < w; x++)
            sum[(size_t)(y + 1) * (w + 1) + x + 1] = gray_at(src, x, y) + sum[(size_t)y * (w + 1) + x + 1] + sum[(size_t)(y + 1) * (w + 1) + x] - sum[(size_t)y * (w + 1) + x];
    dst = create(w, h, 1);
    for (y = 0; y < h; y++)
        for (x = 0; x < w; x++) {
            int x0 = x - r < 0 ? 0 : x - r, y0 = y - r < 0 ? 0 : y - r;
            int x1 = x + r + 1 > w ? w : x + r + 1, y1 = y + r + 1 > h ? h : y + r + 1;
            double mean = (sum[(size_t)y1 * (w + 1) + x1] - sum[(size_t)y0 * (w + 1) + x1] - sum[(size_t)y1 * (w + 1) + x0] + sum[(size_t)y0 * (w + 1) + x0]) / ((x1 - x0) * (y1 - y0));
            *px(dst, x, y) = gray_at(src, x, y) < mean - 10 ? 0 : 255;
        }
    free(sum);
    return dst;
}

/* Pattern 0: 4x4 ordered dither, 1: 8x8 ordered dither, 2: error diffusion. Where the local contrast is
 * above nEdgeThreshold the pixel is thresholded plainly, which keeps text edges clean. */
EXPORT MImage *mcvHalftone(MImage *src, int nColorChannel, int nFilterMatrix, int nEdgeThreshold, int nFilterThreshold)
{
    static const int bayer4[16] = { 0, 8, 2, 10, 12, 4, 14, 6, 3, 11, 1, 9, 15, 7, 13, 5 };
    MImage *gray, *dst;
    int w, h, x, y;
    double *err = NULL;
    (void)nColorChannel; (void)nFilterThreshold;
    if (!src) return NULL;
    gray = mcvGrayStyle(src);
    w = gray->Width; h = gray->Height;
    dst = create(w, h, 1);
    if (nFilterMatrix >= 2) err = (double *)calloc((size_t)w * h, sizeof(double));
    for (y = 0; y < h; y++)
        for (x = 0; x < w; x++) {
            int v = *px(gray, x, y), out;
            int gx = abs(*px(gray, x + 1 < w ? x + 1 : x, y) - *px(gray, x > 0 ? x - 1 : x, y));
            int gy = abs(*px(gray, x, y + 1 < h ? y + 1 : y) - *px(gray, x, y > 0 ? y - 1 : y));
            if (gx + gy > nEdgeThreshold) out = v >= 128 ? 255 : 0;
            else if (nFilterMatrix == 0) out = v * 17 / 256 > bayer4[(y & 3) * 4 + (x & 3)] ? 255 : 0;
            else if (nFilterMatrix == 1) {
                static const int bayer2[4] = { 0, 2, 3, 1 };
                int t = 4 * bayer4[(y & 3) * 4 + (x & 3)] + bayer2[((y >> 2) & 1) * 2 + ((x >> 2) & 1)];
                out = v * 65 / 256 > t ? 255 : 0;
            } else {
                double e, val = v + err[(size_t)y * w + x];
                out = val >= 128 ? 255 : 0;
                e = val - out;
                if (x + 1 < w) err[(size_t)y * w + x + 1] += e * 7 / 16;
                if (y + 1 < h) {
                    if (x > 0) err[(size_t)(y + 1) * w + x - 1] += e * 3 / 16;
                    err[(size_t)(y + 1) * w + x] += e * 5 / 16;
                    if (x + 1 < w) err[(size_t)(y + 1) * w + x + 1] += e * 1 / 16;
                }
            }
            *px(dst, x, y) = (unsigned char)out;
        }
    free(err);
    mcvReleaseImage1(gray);
    return dst;
}

EXPORT MImage *mcvCut(MImage *src, MRect rect)
{
    MImage *dst;
    int y;
    if (!src) return NULL;
    if (rect.Left < 0) rect.Left = 0; if (rect.Top < 0) rect.Top = 0;
    if (rect.Right > src->Width) rect.Right = src->Width; if (rect.Bottom > src->Height) rect.Bottom = src->Height;
    dst = create(rect.Right - rect.Left, rect.Bottom - rect.Top, src->Channel);
    if (!dst) return NULL;
    for (y = 0; y < dst->Height; y++)
        memcpy(px(dst, 0, y), px(src, rect.Left, rect.Top + y), (size_t)dst->Width * src->Channel);
    return dst;
}

static double dist(MPoint a, MPoint b) { return sqrt((double)(a.X - b.X) * (a.X - b.X) + (double)(a.Y - b.Y) * (a.Y - b.Y)); }

/* Corners in the order left-top, right-top, right-bottom, left-bottom; the quadrilateral is straightened. */
EXPORT MImage *mcvCutR2(MImage *src, MRectR *rect)
{
    MPoint *p;
    int w, h, x, y;
    MImage *dst;
    if (!src || !rect) return NULL;
    p = rect->Points;
    w = (int)(fmax(dist(p[0], p[1]), dist(p[3], p[2])) + 1.5);
    h = (int)(fmax(dist(p[0], p[3]), dist(p[1], p[2])) + 1.5);
    dst = create(w, h, src->Channel);
    if (!dst) return NULL;
    for (y = 0; y < h; y++)
        for (x = 0; x < w; x++) {
            double u = w > 1 ? (double)x / (w - 1) : 0, v = h > 1 ? (double)y / (h - 1) : 0;
            double fx = (1 - v) * ((1 - u) * p[0].X + u * p[1].X) + v * ((1 - u) * p[3].X + u * p[2].X);
            double fy = (1 - v) * ((1 - u) * p[0].Y + u * p[1].Y) + v * ((1 - u) * p[3].Y + u * p[2].Y);
            sample(src, fx, fy, px(dst, x, y));
        }
    return dst;
}

static void rgb2hsv(unsigned char *p, double *hh, double *s, double *v)
{
    double b = p[0], g = p[1], r = p[2];
    double mx = fmax(r, fmax(g, b)), mn = fmin(r, fmin(g, b)), d = mx - mn;
    *v = mx; *s = mx > 0 ? d / mx : 0;
    if (d == 0) *hh = 0;
    else if (mx == r) *hh = fmod(60 * (g - b) / d + 360, 360);
    else if (mx == g) *hh = 60 * (b - r) / d + 120;
    else *hh = 60 * (r - g) / d + 240;
}

static void hsv2rgb(double hh, double s, double v, unsigned char *p)
{
    double c = v * s, x = c * (1 - fabs(fmod(hh / 60, 2) - 1)), m = v - c, r = 0, g = 0, b = 0;
    int i = (int)(hh / 60) % 6;
    switch (i) {
    case 0: r = c; g = x; break;
    case 1: r = x; g = c; break;
    case 2: g = c; b = x; break;
    case 3: g = x; b = c; break;
    case 4: r = x; b = c; break;
    default: r = c; b = x; break;
    }
    p[0] = clamp255(b + m); p[1] = clamp255(g + m); p[2] = clamp255(r + m);
}

/* hue 0-360 (180: unchanged), saturation and brightness in percent (100: unchanged). */
EXPORT MImage *mcvImgAdjust(MImage *src, int color, int hue, int saturation, int brightness)
{
    MImage *dst = mcvClone(src);
    size_t i, n;
    (void)color;
    if (!dst || dst->Channel != 3) return dst;
    n = (size_t)dst->Width * dst->Height;
    for (i = 0; i < n; i++) {
        double hh, s, v;
        unsigned char *p = dst->Data + i * 3;
        rgb2hsv(p, &hh, &s, &v);
        hh = fmod(hh + hue - 180 + 720, 360);
        s = fmin(1, s * saturation / 100.0);
        v = fmin(255, v * brightness / 100.0);
        hsv2rgb(hh, s, v, p);
    }
    return dst;
}

/* KR, KG, KB 0-200 (100: unchanged): cyan-red, magenta-green, yellow-blue. */
EXPORT MImage *mcvColorBlance(MImage *src, int KR, int KG, int KB)
{
    MImage *dst = mcvClone(src);
    size_t i, n;
    if (!dst || dst->Channel != 3) return dst;
    n = (size_t)dst->Width * dst->Height;
    for (i = 0; i < n; i++) {
        unsigned char *p = dst->Data + i * 3;
        p[0] = clamp255(p[0] + (KB - 100) * 1.275);
        p[1] = clamp255(p[1] + (KG - 100) * 1.275);
        p[2] = clamp255(p[2] + (KR - 100) * 1.275);
    }
    return dst;
}

static void apply_lut(MImage *img, const unsigned char *lut, int channel)
{
    size_t i, n = (size_t)img->Width * img->Height;
    int k;
    for (i = 0; i < n; i++)
        for (k = 0; k < img->Channel; k++)
            if (channel < 0 || img->Channel == 1 || k == channel) img->Data[i * img->Channel + k] = lut[img->Data[i * img->Channel + k]];
}

/* dContrast and nLuminance in percent (100: unchanged), in place. */
EXPORT int mcvLuminanceContrast(MImage *img, double dContrast, int nLuminance)
{
    unsigned char lut[256];
    int v;
    if (!img) return 0;
    for (v = 0; v < 256; v++) lut[v] = clamp255((v - 127.5) * dContrast / 100 + 127.5 + (nLuminance - 100) * 1.275);
    apply_lut(img, lut, -1);
    return 1;
}

/* amount lifts the shadows, saturation (the highlight setting) lowers the highlights; -100 to 100. */
EXPORT MImage *mcvShadowHighlight(MImage *src, int amount, int saturation)
{
    unsigned char lut[256];
    int v;
    MImage *dst = mcvClone(src);
    if (!dst) return NULL;
    for (v = 0; v < 256; v++) {
        double dark = (1 - v / 255.0) * (1 - v / 255.0), light = (v / 255.0) * (v / 255.0);
        lut[v] = clamp255(v + amount / 100.0 * dark * 128 - saturation / 100.0 * light * 128);
    }
    apply_lut(dst, lut, -1);
    return dst;
}

/* Colours within scopeRadius degrees of the hue indexOfHue (0 red, 120 green, 240 blue) become white, in place. */
EXPORT void mcvColorDropout(MImage *img, int indexOfHue, int scopeRadius)
{
    size_t i, n;
    if (!img || img->Channel != 3) return;
    n = (size_t)img->Width * img->Height;
    for (i = 0; i < n; i++) {
        double hh, s, v, d;
        unsigned char *p = img->Data + i * 3;
        rgb2hsv(p, &hh, &s, &v);
        d = fabs(hh - indexOfHue);
        if (d > 180) d = 360 - d;
        if (s > 0.15 && v > 40 && d <= scopeRadius) p[0] = p[1] = p[2] = 255;
    }
}

/* nColorType 0: all channels, 1 red, 2 green, 3 blue; in place. */
EXPORT void mcvCurvesAdjustment(MImage *img, int *lookupTableArray, int nColorType)
{
    unsigned char lut[256];
    int v;
    if (!img || !lookupTableArray) return;
    for (v = 0; v < 256; v++) lut[v] = clamp255(lookupTableArray[v]);
    apply_lut(img, lut, nColorType == 0 ? -1 : 3 - nColorType);
}

/* Each channel stretched from its 0.5% and 99.5% levels to minValue-maxValue. */
EXPORT MImage *mcvAdjustLevelAutoUnis(MImage *src, int maxValue, int minValue, float fGmax, float fGmin)
{
    MImage *dst = mcvClone(src);
    size_t i, n;
    int k;
    (void)fGmax; (void)fGmin;
    if (!dst) return NULL;
    n = (size_t)dst->Width * dst->Height;
    for (k = 0; k < dst->Channel; k++) {
        size_t hist[256] = { 0 }, acc = 0;
        int lo = 0, hi = 255, v;
        unsigned char lut[256];
        for (i = 0; i < n; i++) hist[dst->Data[i * dst->Channel + k]]++;
        for (v = 0; v < 256; v++) { acc += hist[v]; if (acc <= n / 200) lo = v; }
        for (acc = 0, v = 255; v >= 0; v--) { acc += hist[v]; if (acc <= n / 200) hi = v; }
        if (hi <= lo) continue;
        for (v = 0; v < 256; v++) lut[v] = clamp255(minValue + (double)(v - lo) * (maxValue - minValue) / (hi - lo));
        for (i = 0; i < n; i++) dst->Data[i * dst->Channel + k] = lut[dst->Data[i * dst->Channel + k]];
    }
    return dst;
}

/* Documents on the scanner glass: pixels that differ from the background (the median of the border)
 * are grouped into connected regions on a reduced grid; each large enough region gives its corners. */
EXPORT int mcvDetectRectMultiForScannerBeta2(MImage *img, MRectRArray *result)
{
    int step, gw, gh, x, y, i, hist[256] = { 0 }, count = 0, bg = 255, acc = 0;
    unsigned char *mask;
    int *stack;
    if (!img || !result) return 0;
    result->m_nCount = 0;
    step = (img->Width > img->Height ? img->Width : img->Height) / 400; if (step < 1) step = 1;
    gw = img->Width / step; gh = img->Height / step;
    if (gw < 3 || gh < 3) return 0;
    for (x = 0; x < gw; x++) { hist[gray_at(img, x * step, 0)]++; hist[gray_at(img, x * step, (gh - 1) * step)]++; count += 2; }
    for (y = 0; y < gh; y++) { hist[gray_at(img, 0, y * step)]++; hist[gray_at(img, (gw - 1) * step, y * step)]++; count += 2; }
    for (i = 0; i < 256; i++) { acc += hist[i]; if (acc * 2 >= count) { bg = i; break; } }
    mask = (unsigned char *)calloc((size_t)gw * gh, 1);
    for (y = 0; y < gh; y++)
        for (x = 0; x < gw; x++) {
            unsigned char *p = px(img, x * step, y * step);
            int diff = abs(gray_at(img, x * step, y * step) - bg);
            if (img->Channel == 3) { int s = abs(p[0] - p[1]) + abs(p[1] - p[2]); if (s > diff) diff = s; }
            mask[(size_t)y * gw + x] = diff > 30;
        }
    stack = (int *)malloc(sizeof(int) * (size_t)gw * gh);
    for (i = 0; i < gw * gh && result->m_nCount < 100; i++) {
        int top = 0, minX, minY, maxX, maxY, area = 0;
        if (mask[i] != 1) continue;
        minX = maxX = i % gw; minY = maxY = i / gw;
        mask[i] = 2; stack[top++] = i;
        while (top > 0) {
            int c = stack[--top], cx = c % gw, cy = c / gw, dx, dy;
            area++;
            if (cx < minX) minX = cx; if (cx > maxX) maxX = cx; if (cy < minY) minY = cy; if (cy > maxY) maxY = cy;
            for (dy = -2; dy <= 2; dy++)
                for (dx = -2; dx <= 2; dx++) {
                    int nx = cx + dx, ny = cy + dy;
                    if (nx >= 0 && ny >= 0 && nx < gw && ny < gh && mask[(size_t)ny * gw + nx] == 1) { mask[(size_t)ny * gw + nx] = 2; stack[top++] = ny * gw + nx; }
                }
        }
        if (area >= 64 && maxX - minX >= 8 && maxY - minY >= 8) {
            MPoint *p = result->m_rectR[result->m_nCount++].Points;
            p[0].X = minX * step; p[0].Y = minY * step;
            p[1].X = (maxX + 1) * step - 1; p[1].Y = minY * step;
            p[2].X = (maxX + 1) * step - 1; p[2].Y = (maxY + 1) * step - 1;
            p[3].X = minX * step; p[3].Y = (maxY + 1) * step - 1;
        }
    }
    free(stack);
    free(mask);
    return result->m_nCount > 0;
}
