/* Stand-in for shell32.dll, the Windows shell: ExtractIcon, which DirPropertyForm calls for the
 * folder picture of a folder's properties. There is no Windows shell here: it answers with a blank
 * 32x32 icon. Under mono an icon handle is a GDI+ image, so the icon is a blank ARGB bitmap made by
 * libgdiplus (the library mono's System.Drawing draws with); user32.c's DestroyIcon frees it.
 * Built as "shell32.dll" (the DllImport name) next to the program. */
#include <dlfcn.h>
#include <stddef.h>

#define PixelFormat32bppARGB 0x0026200A

typedef int (*CreateBitmap)(int width, int height, int stride, int format, void *scan0, void **bitmap);

void *ExtractIcon(void *instance, const char *file, unsigned int index)
{
  void *gdiplus = dlopen("libgdiplus.so.0", RTLD_LAZY);
  CreateBitmap create = gdiplus ? (CreateBitmap)dlsym(gdiplus, "GdipCreateBitmapFromScan0") : NULL;
  void *bitmap = NULL;
  (void)instance; (void)file; (void)index;
  if (create == NULL || create(32, 32, 0, PixelFormat32bppARGB, NULL, &bitmap) != 0)
    return NULL;
  return bitmap;
}
