/* Stand-in for user32.dll: DestroyIcon, which DirPropertyForm calls on the icon from shell32.c's
 * ExtractIcon (a GDI+ image under mono): it disposes the image through libgdiplus and answers success.
 * Built as "user32.dll" (the DllImport name) next to the program. */
#include <dlfcn.h>
#include <stddef.h>

typedef int (*DisposeImage)(void *image);

int DestroyIcon(void *icon)
{
  void *gdiplus = dlopen("libgdiplus.so.0", RTLD_LAZY);
  DisposeImage dispose = gdiplus ? (DisposeImage)dlsym(gdiplus, "GdipDisposeImage") : NULL;
  if (icon == NULL || dispose == NULL)
    return 0;
  return dispose(icon) == 0;
}
