using System;
using System.Text;
using System.Runtime.InteropServices;


namespace PririRa.Utils
{
    /// <summary>
    /// Provides methods for product upgrade testing.
    /// </summary>
    public class PyroSmart_MSI_Installation_Info
    {
        #region Private Constants
        /// <summary>
        /// A string mirroring the MSI product name string
        /// </summary>
        private const string _nameAndVersion = "PyroMark Q24 1.0.0";

        /// <summary>
        /// A string mirroring the MSI ProductName property used in the msi installers
        /// </summary>
        private const string _productName = "PyroMark Q24";

        /// <summary>
        /// A string mirroring the MSI ProductVersion property used in the msi installers
        /// </summary>
        private const string _version = "1.0.0";

        /// <summary>
        /// String used to identify the MSI upgrade code used in a pre-release version of the PyroMark Q24 Software
        /// </summary>
        private const string _pyroSmartUpgradeCode_PreRelease = "{3C4D0BEE-EE93-41D5-9006-8E7A1FC398D1}";

        /// <summary>
        /// String used to identify the MSI upgrade code used in the PyroMark Q24 Software
        /// </summary>
        private const string _pyroSmartUpgradeCode = "{B2B3B47B-E7C8-4759-ADF1-856B8746B2B4}";
        #endregion Private Constants

        #region Private Methods
        /// <summary>
        /// Retrieves MSI installation information to be used in upgrade testing (for which PyroMark Q24 has a single version only, anything that references a GUID of type PRODUCTSTATE_ALL will work)
        /// Note that the argument guid must include the curly brackets; the argument propertyname is a string that will work with the MSI DLL GetProductInfo method
        /// </summary>
        /// <param name="guid"></param>
        /// <param name="propertyname"></param>
        /// <returns></returns>
        [DllImport("msi", EntryPoint = "MsiGetProductInfo", CharSet = CharSet.Auto)]
        static private extern int MsiGetProductInfo(string guid, string propertyname, StringBuilder retprop, ref int szbuf);

        /// <summary>
        /// Enumerates the products installed with the given MSI upgrade code
        /// </summary>
        /// <param name="UpgradeCode"></param>
        /// <param name="dwReserved"></param>
        /// <param name="iProductIndex"></param>
        /// <param name="ProductBuffer"></param>
        /// <returns></returns>
        [DllImport("msi", EntryPoint = "MsiEnumRelatedProducts", CharSet = CharSet.Auto)]
        static private extern int MsiEnumRelatedProducts(string UpgradeCode, int dwReserved, int iProductIndex, StringBuilder ProductBuffer);

        /// <summary>
        /// Retrieves the path of an installed MSI component
        /// </summary>
        /// <param name="szProduct"></param>
        /// <param name="szComponent"></param>
        /// <param name="lpPathBuf"></param>
        /// <param name="pcchBuf"></param>
        /// <returns></returns>
        [DllImport("msi", EntryPoint = "MsiGetComponentPath", CharSet = CharSet.Auto)]
        static private extern int MsiGetComponentPath(string szProduct, string szComponent, StringBuilder lpPathBuf, ref int pcchBuf);

        /// <summary>
        /// Returns the installed path of a component of the given product. The return code of the
        /// call is ignored, so on failure the result is whatever is left in the buffer, typically
        /// an empty string.
        /// </summary>
        public static string GetComponentPath(string product, string component)
        {
            // The size is passed as a character count in and out; 1024 characters leaves room for
            // long install paths plus the terminator.
            int buffSize = 1024;
            StringBuilder szComponentPathBuffer = new StringBuilder(buffSize);
            MsiGetComponentPath(product, component, szComponentPathBuffer, ref buffSize);
            return szComponentPathBuffer.ToString();

        }

        // Get the version string.
        private static string GetSetupVersionString(string guid)
        {
            // Uses the same pattern as the other property readers: a 512-character buffer, and the
            // status code is not checked, so a missing property gives an empty or partial string
            // rather than an error.
            int buffSize = 512;
            StringBuilder szVersionBuffer = new StringBuilder(buffSize);
            MsiGetProductInfo(guid, "VersionString", szVersionBuffer, ref buffSize);
            return szVersionBuffer.ToString();
        }

        // Get the install location.
        public static string GetSetupInstallLocation(string guid)
        {
            int buffSize = 512;
            StringBuilder szVersionBuffer = new StringBuilder(buffSize);
            MsiGetProductInfo(guid, "InstallLocation", szVersionBuffer, ref buffSize);
            return szVersionBuffer.ToString();
        }

        // Get the product name.
        private static string GetSetupProductName(string guid)
        {
            int buffSize = 512;
            StringBuilder szVersionBuffer = new StringBuilder(buffSize);
            MsiGetProductInfo(guid, "ProductName", szVersionBuffer, ref buffSize);
            return szVersionBuffer.ToString();
        }

        /// <summary>
        /// Identifies the parameters of the set-up product (version string and product name)
        /// </summary>
        /// <param name="error"></param>
        /// <param name="versionString"></param>
        /// <param name="productName"></param>
        /// <returns></returns>
        private static bool GetPyroSmartInstallationInfo(out string error, out string versionString, out string productName)
        {
            error = string.Empty;
            versionString = string.Empty;
            productName = string.Empty;

            string message;
            string guid;
            // The product code is read only after uniqueness is confirmed, because the version and
            // name would be ambiguous with two related products installed.
            bool ok = ConfirmThatOnlyASinglePyroSmartVersionIsInstalled(out message, out guid);
            if (ok)
            {
                versionString = GetSetupVersionString(guid);
                productName = GetSetupProductName(guid);
                return true;
            }
            else
            {
                // On failure the version and name stay empty and only the localized reason is
                // returned.
                error = message;
            }
            return false;
        }

        /// <summary>
        /// Despite its name, this returns the version string on success, and the localized error
        /// text instead of a name when the check fails.
        /// </summary>
        private static string GetPyroSmartProductNameString()
        {
            string message;
            string guid;
            bool ok = ConfirmThatOnlyASinglePyroSmartVersionIsInstalled(out message, out guid);
            if (ok)
            {
                return GetSetupVersionString(guid);
            }
            else
            {
                return message;
            }
        }

        private static bool ConfirmThatOnlyASinglePyroSmartVersionIsInstalled(out string message, out string guid)
        {
            guid = string.Empty;
            message = string.Empty;
            // 38 characters for a braced GUID plus one for the terminator; the enumeration API
            // writes into this buffer without a size argument, so it must not be smaller.
            int size = 39; //a GUID with curly brackets plus room for the terminating character
            StringBuilder productsBuffer = new StringBuilder(size);
            // Index 0 succeeding means at least one product is registered under the upgrade code;
            // any nonzero status, including no more items, is reported as not found.
            int ret = MsiEnumRelatedProducts(_pyroSmartUpgradeCode, 0, 0, productsBuffer);
            if (ret != 0)
            {
                message = Properties.LocalizedUserMessages.CouldNotFindUpgradeCode;
                return false;
            }
            // A success at index 1 means a second related product exists, which breaks the
            // single-install rule. The buffer still holds the first product code only when this
            // call fails.
            ret = MsiEnumRelatedProducts(_pyroSmartUpgradeCode, 0, 1, productsBuffer);
            if (ret == 0)
            {
                message = Properties.LocalizedUserMessages.FoundMoreThanOneMatchToUpgradeCode;
                return false;
            }
            // Only the current upgrade code is checked; the pre-release upgrade code is never
            // enumerated here.
            guid = productsBuffer.ToString();
            return true;
        }

        /// <summary>
        /// Identifies the parameters of the set-up product (version string and product name)
        /// </summary>
        /// <param name="version"></param>
        /// <param name="productName"></param>
        private static void GetPyroSmartInstallationInfo(out string version, out string productName)
        {
            string error;
            bool ok = GetPyroSmartInstallationInfo(out error, out version, out productName);
            if (!ok)
            {
                // Callers receive the error text in both outputs, so a failed lookup cannot be
                // told apart from real values by type alone.
                version = error;
                productName = error;
            }

        }
        #endregion Private Methods

        #region Public Methods

        /// <summary>
        /// Confirms that there is in fact a single version of PyroMark Q24 on the disk
        /// </summary>
        /// <returns></returns>
        public static bool ConfirmThatOnlyASinglePyroSmartVersionIsInstalled()
        {
            string message;
            string guid;
            return ConfirmThatOnlyASinglePyroSmartVersionIsInstalled(out message, out guid);
        }

        /// <summary>
        /// Confirms that there is no more than a single version of PyroMark Q24 on the disk (either zero or 1 version installed)
        /// </summary>
        /// <returns></returns>
        public static bool ConfirmThatAtMostOnePyroSmartVersionIsInstalled()
        {
            int size = 39; //a GUID with curly brackets plus room for the terminating character
            StringBuilder productsBuffer = new StringBuilder(size);
            // Any nonzero status at index 0 is treated as zero installs, so enumeration errors
            // also count as acceptable.
            int ret = MsiEnumRelatedProducts(_pyroSmartUpgradeCode, 0, 0, productsBuffer);
            if (ret != 0)
            {
                //no installed products: still ok
                return true;
            }
            // Success at the second index proves two or more installs.
            ret = MsiEnumRelatedProducts(_pyroSmartUpgradeCode, 0, 1, productsBuffer);
            if (ret == 0)
            {
                //returning zero means there is a second installed product: that's bad
                return false;
            }
            return true;
        }

        /// <summary>
        /// Get the version string for the PyroMark Q24 setup product
        /// </summary>
        /// <returns>the version string</returns>
        public static string SetupProductVersion()
        {
            string version;
            string productName;
            GetPyroSmartInstallationInfo(out version, out productName);
            return version;

        }

        /// <summary>
        /// Get the setup product ID for the PyroMark Q24 setup product
        /// </summary>
        /// <returns>the ID</returns>
        public static string SetupProductID()
        {
            // This returns the same value as SetupProductVersion, the version string or the error
            // text, not a product code.
            string version;
            string productName;
            GetPyroSmartInstallationInfo(out version, out productName);
            return version;
        }
        #endregion Public Methods
    }
}
