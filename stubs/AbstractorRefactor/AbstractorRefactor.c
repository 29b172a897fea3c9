/*
 * Stand-in for the native image library AbstractorRefactor.dll, which ToonFXGUI calls through
 * AbstractorInterface and which is not part of this project. It is not the real cartoon renderer:
 * it holds only the functions the program calls, and computes a plain cartoon look from the
 * loaded picture and the parameters it is given (bilateral smoothing, difference-of-Gaussians
 * edges, luminance bands). Image files are decoded by stb_image (Debian's libstb-dev).
 * Built by ToonFXGUI/ToonFXGUI.csproj into libAbstractorRefactor.so beside the program.
 */
#include <math.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <stb_image.h>

typedef void (*DisplayCallback)(unsigned int width, unsigned int height, const unsigned char *data,
                                unsigned int stride, unsigned int nChannels, void *userData);

typedef struct
{
  const char *name;
  const char *initial;
  const char *comment;
  char value[64];
} Param;

/* One entry for each name in AbstractorInterface.Parameters. */
static Param params[] = {
  {"BilatIterate", "0", "Adds one pass of edge-preserving smoothing."},
  {"BilatIterations", "0", "Number of smoothing passes applied to the picture."},
  {"BilatReset", "0", "Drops all smoothing passes."},
  {"BilatSigmaH", "3", "Spatial extent of the smoothing."},
  {"BilatSigmaH1", "3", "Spatial extent of the first smoothing pass."},
  {"BilatSigmaH2", "3", "Spatial extent of the second smoothing pass."},
  {"BilatSigmaH3", "3", "Spatial extent of the later smoothing passes."},
  {"BilatSigmaV", "4.25", "Colour difference the smoothing keeps apart."},
  {"BilatSigmaV1", "4.25", "Colour difference kept apart by the first pass."},
  {"BilatSigmaV2", "4.25", "Colour difference kept apart by the second pass."},
  {"BilatSigmaV3", "4.25", "Colour difference kept apart by the later passes."},
  {"DoGBlackValue", "0.2", "Tone of the darkest edge, from 0 (black) to 1 (white)."},
  {"DoGFixAt", "0", "Fixes the edge threshold at this value."},
  {"DoGScaleSurround", "0.995", "Weight of the wider blur; closer to 1 finds more edges."},
  {"DoGSharpness", "1", "Sharpness of the edge response."},
  {"DoGShift", "0", "Shift of the edge threshold."},
  {"DoGShow", "True", "Draws the edges over the picture."},
  {"DoGSigma", "2", "Blur radius of the edge detector; larger gives wider lines."},
  {"DoGSoftness", "1.1", "Softens the step from line to no line."},
  {"DoGZero", "0", "Level treated as no edge."},
  {"DoGUpdateInput", "False", "Feeds the edges back into the input."},
  {"DoGWhiteValue", "1", "Tone where there is no edge, from 0 (black) to 1 (white)."},
  {"OverlayLeft", "0", "Left offset of the overlay."},
  {"OverlayTop", "0", "Top offset of the overlay."},
  {"QuantActive", "True", "Flattens the luminance into bands."},
  {"QuantColorShow", "True", "Shows the colour picture under the edges."},
  {"QuantLevels", "9", "Number of luminance bands."},
  {"QuantMin", "3", "Least sharpness of the band edges."},
  {"QuantRange", "6", "Extra band edge sharpness where the picture changes fast."},
  {"QuantSobel", "False", "Uses a Sobel gradient for the band sharpness."},
  {"Reload", "0", "Reloads the input picture."},
  {"SwapRedBlue", "False", "Swaps the red and blue channels of the output."},
  {"WarpSharpBlur", "0.04", "Blur used by the warp sharpening."},
  {"WarpSharpStrength", "0.001", "Strength of the warp sharpening."},
  {"WarpSharpUseAvery", "False", "Uses the alternative warp sharpening."},
};
#define PARAM_COUNT ((int)(sizeof params / sizeof params[0]))

static DisplayCallback copyOut;
static void *copyOutUserData;
static int width, height;
static float *original; /* RGB, 0 to 1 */
static float *smoothed; /* original after `passes` smoothing passes */
static int passes;
static unsigned char *output; /* BGRA */

static Param *FindParam(const char *name)
{
  for (int i = 0; i < PARAM_COUNT; i++)
    if (strcmp(params[i].name, name) == 0)
      return &params[i];
  return NULL;
}

static void Store(Param *p, const char *value)
{
  snprintf(p->value, sizeof p->value, "%s", value);
}

static float Number(const char *name)
{
  return (float)atof(FindParam(name)->value);
}

static int Flag(const char *name)
{
  const char *v = FindParam(name)->value;
  return strcasecmp(v, "true") == 0 || atof(v) != 0;
}

static int Clamp(int v, int lo, int hi)
{
  return v < lo ? lo : (v > hi ? hi : v);
}

/* One direction of a separable bilateral filter over the RGB picture. */
static void BilateralLine(float *dst, const float *src, int dx, int dy)
{
  const int radius = 3;
  const float spatial = 2.0f, range = 0.1f;
  for (int y = 0; y < height; y++)
    for (int x = 0; x < width; x++)
    {
      const float *c = src + 3 * (y * width + x);
      float sum[3] = {0, 0, 0}, total = 0;
      for (int k = -radius; k <= radius; k++)
      {
        int nx = Clamp(x + k * dx, 0, width - 1), ny = Clamp(y + k * dy, 0, height - 1);
        const float *q = src + 3 * (ny * width + nx);
        float d2 = (q[0] - c[0]) * (q[0] - c[0]) + (q[1] - c[1]) * (q[1] - c[1]) + (q[2] - c[2]) * (q[2] - c[2]);
        float w = expf(-k * k / (2 * spatial * spatial) - d2 / (2 * range * range));
        for (int ch = 0; ch < 3; ch++)
          sum[ch] += w * q[ch];
        total += w;
      }
      for (int ch = 0; ch < 3; ch++)
        dst[3 * (y * width + x) + ch] = sum[ch] / total;
    }
}

/* Brings the kept smoothed picture to `count` passes, reusing the passes already made. */
static void SmoothTo(int count)
{
  size_t bytes = sizeof(float) * 3 * width * height;
  if (count < passes)
  {
    memcpy(smoothed, original, bytes);
    passes = 0;
  }
  float *tmp = malloc(bytes);
  for (; passes < count; passes++)
  {
    BilateralLine(tmp, smoothed, 1, 0);
    BilateralLine(smoothed, tmp, 0, 1);
  }
  free(tmp);
}

/* Separable Gaussian blur of a grey picture. */
static void Blur(float *dst, const float *src, float sigma)
{
  int n = width * height;
  if (sigma < 0.01f)
  {
    memcpy(dst, src, sizeof(float) * n);
    return;
  }
  int radius = (int)ceilf(3 * sigma);
  float *kernel = malloc(sizeof(float) * (2 * radius + 1)), *tmp = malloc(sizeof(float) * n), total = 0;
  for (int k = -radius; k <= radius; k++)
    total += kernel[k + radius] = expf(-k * k / (2 * sigma * sigma));
  for (int pass = 0; pass < 2; pass++)
  {
    const float *in = pass ? tmp : src;
    float *out = pass ? dst : tmp;
    for (int y = 0; y < height; y++)
      for (int x = 0; x < width; x++)
      {
        float sum = 0;
        for (int k = -radius; k <= radius; k++)
          sum += kernel[k + radius] * (pass ? in[Clamp(y + k, 0, height - 1) * width + x]
                                            : in[y * width + Clamp(x + k, 0, width - 1)]);
        out[y * width + x] = sum / total;
      }
  }
  free(kernel);
  free(tmp);
}

static void SendBGRA(DisplayCallback callback, void *userData, const float *rgb, int swapRedBlue)
{
  for (int i = 0; i < width * height; i++)
  {
    for (int ch = 0; ch < 3; ch++)
    {
      float v = rgb[3 * i + ch];
      output[4 * i + (swapRedBlue ? ch : 2 - ch)] = (unsigned char)Clamp((int)lrintf(v * 255), 0, 255);
    }
    output[4 * i + 3] = 255;
  }
  callback(width, height, output, width * 4, 4, userData);
}

/* Renders the smoothed picture with the current parameters and hands it to the copy-out function. */
static void Render(void)
{
  int n = width * height;
  float *grey = malloc(sizeof(float) * n), *inner = malloc(sizeof(float) * n),
        *outer = malloc(sizeof(float) * n), *rgb = malloc(sizeof(float) * 3 * n);
  for (int i = 0; i < n; i++)
    grey[i] = 0.299f * smoothed[3 * i] + 0.587f * smoothed[3 * i + 1] + 0.114f * smoothed[3 * i + 2];
  float sigma = Number("DoGSigma");
  Blur(inner, grey, sigma);
  Blur(outer, grey, sigma * 1.6f);

  float surround = Number("DoGScaleSurround"), softness = fmaxf(Number("DoGSoftness"), 0.01f);
  float black = Number("DoGBlackValue"), white = Number("DoGWhiteValue");
  float qmin = Number("QuantMin"), qrange = Number("QuantRange");
  int levels = (int)Number("QuantLevels");
  int quantActive = Flag("QuantActive") && levels > 0, colorShow = Flag("QuantColorShow"), dogShow = Flag("DoGShow");

  for (int y = 0; y < height; y++)
    for (int x = 0; x < width; x++)
    {
      int i = y * width + x;
      float *c = rgb + 3 * i;
      for (int ch = 0; ch < 3; ch++)
        c[ch] = colorShow ? smoothed[3 * i + ch] : 1.0f;
      if (colorShow && quantActive)
      {
        /* Luminance to the centre of its band, with a tanh step whose sharpness grows from
           QuantMin by QuantRange where the picture changes fast; the colour is kept. */
        float band = 1.0f / levels, lum = grey[i];
        float centre = (Clamp((int)(lum / band), 0, levels - 1) + 0.5f) * band;
        float gx = grey[y * width + Clamp(x + 1, 0, width - 1)] - grey[y * width + Clamp(x - 1, 0, width - 1)];
        float gy = grey[Clamp(y + 1, 0, height - 1) * width + x] - grey[Clamp(y - 1, 0, height - 1) * width + x];
        float phi = qmin + qrange * fminf(1.0f, 2 * sqrtf(gx * gx + gy * gy));
        float flat = phi > 1e-3f ? centre + band / 2 * tanhf(phi * (lum - centre) / band) / tanhf(phi / 2) : lum;
        for (int ch = 0; ch < 3; ch++)
          c[ch] += flat - lum;
      }
      if (dogShow)
      {
        float d = inner[i] - surround * outer[i];
        float tone = d >= 0 ? 1.0f : 1.0f + tanhf(60 * d / softness);
        for (int ch = 0; ch < 3; ch++)
          c[ch] *= black + (white - black) * tone;
      }
    }
  SendBGRA(copyOut, copyOutUserData, rgb, Flag("SwapRedBlue"));
  free(grey);
  free(inner);
  free(outer);
  free(rgb);
}

/* Applies the stored parameters to the loaded picture and hands the result on. */
static void Update(void)
{
  if (!original)
    return;
  SmoothTo((int)Number("BilatIterations"));
  if (copyOut)
    Render();
}

int aknSetCopyOutFn(DisplayCallback callback, void *userData)
{
  copyOut = callback;
  copyOutUserData = userData;
  return 0;
}

int aknResetParameters(void)
{
  for (int i = 0; i < PARAM_COUNT; i++)
    Store(&params[i], params[i].initial);
  return 0;
}

int aknLoadImage(const char *filename)
{
  int n, w, h;
  unsigned char *pixels = stbi_load(filename, &w, &h, &n, 3);
  free(original);
  free(smoothed);
  free(output);
  original = smoothed = NULL;
  output = NULL;
  width = height = passes = 0;
  if (!pixels)
    return 1;
  width = w;
  height = h;
  original = malloc(sizeof(float) * 3 * w * h);
  smoothed = malloc(sizeof(float) * 3 * w * h);
  output = malloc(4 * (size_t)w * h);
  for (int i = 0; i < 3 * w * h; i++)
    original[i] = smoothed[i] = pixels[i] / 255.0f;
  stbi_image_free(pixels);
  Store(FindParam("BilatIterations"), "0");
  return 0;
}

int aknGetImageViaCallback(const char *proc, unsigned int which, DisplayCallback callback, void *userData)
{
  (void)which;
  if (!original || strcmp(proc, "LoadProcess") != 0)
    return 1;
  SendBGRA(callback, userData, original, 0);
  return 0;
}

int aknSetParameter(const char *name, const char *value)
{
  Param *p = FindParam(name);
  if (!p)
    return 1;
  Store(p, value);
  /* The two smoothing actions change the pass count that Update brings the picture to. */
  char count[16];
  if (strcmp(name, "BilatReset") == 0)
    Store(FindParam("BilatIterations"), "0");
  else if (strcmp(name, "BilatIterate") == 0)
  {
    snprintf(count, sizeof count, "%d", (int)Number("BilatIterations") + 1);
    Store(FindParam("BilatIterations"), count);
  }
  Update();
  return 0;
}

int aknSaveParameters(const char *filename)
{
  FILE *f = fopen(filename, "w");
  if (!f)
    return 1;
  fprintf(f, "<?xml version=\"1.0\"?>\n<parameters>\n");
  for (int i = 0; i < PARAM_COUNT; i++)
    fprintf(f, "  <parameter name=\"%s\" value=\"%s\" />\n", params[i].name, params[i].value);
  fprintf(f, "</parameters>\n");
  return fclose(f) == 0 ? 0 : 1;
}

int aknLoadParameters(const char *filename)
{
  FILE *f = fopen(filename, "r");
  if (!f)
    return 1;
  char line[512], name[64], value[64];
  while (fgets(line, sizeof line, f))
  {
    const char *at = strstr(line, "name=\"");
    if (at && sscanf(at, "name=\"%63[^\"]\" value=\"%63[^\"]\"", name, value) == 2 && FindParam(name))
      Store(FindParam(name), value);
  }
  fclose(f);
  Update();
  return 0;
}

int aknGetComment(const char *name, char *comment, int len)
{
  Param *p = FindParam(name);
  if (len > 0)
    snprintf(comment, len, "%s", p ? p->comment : "");
  return p ? 0 : 1;
}
