/* Stand-in for msi.dll, the Windows Installer API that PyroSmart_MSI_Installation_Info calls.
 * There is no installer database here: every query answers "no products" (the Windows Installer
 * codes ERROR_NO_MORE_ITEMS, ERROR_UNKNOWN_PRODUCT, INSTALLSTATE_UNKNOWN) and leaves the buffers
 * empty. Built as "msi" (the DllImport name) next to the program. */
#include <string.h>

#define ERROR_NO_MORE_ITEMS 259
#define ERROR_UNKNOWN_PRODUCT 1605
#define INSTALLSTATE_UNKNOWN (-1)

/* The buffers hold at least 39 characters: clearing 4 bytes ends them for ANSI and UTF-16 alike. */
static void empty(char *buf) { if (buf) memset(buf, 0, 4); }

int MsiEnumRelatedProducts(const char *upgradeCode, int reserved, int index, char *productBuf)
{
  (void)upgradeCode; (void)reserved; (void)index;
  empty(productBuf);
  return ERROR_NO_MORE_ITEMS;
}

int MsiGetProductInfo(const char *product, const char *property, char *valueBuf, int *size)
{
  (void)product; (void)property;
  empty(valueBuf);
  if (size) *size = 0;
  return ERROR_UNKNOWN_PRODUCT;
}

int MsiGetComponentPath(const char *product, const char *component, char *pathBuf, int *size)
{
  (void)product; (void)component;
  empty(pathBuf);
  if (size) *size = 0;
  return INSTALLSTATE_UNKNOWN;
}
