/*
 * Decides at startup whether the program may run by decrypting a license.dat file next to the
 * executable and looking for a qualifying installed product in the XML it holds. CheckLicenses
 * tries readDecryptAndCheck first. When that finds no qualifying entry, it falls back to a modal
 * LicenseForm. XML parse failures and other exceptions are reported in a localized message box and
 * answered with false.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Text;
using System.IO;
using System.Security.Cryptography;

namespace Sellezo.PyroSmart.Application
{
    using Gui = PririRa.Gui;

    public class LicenceCheck
    {
        public static bool CheckLicenses()
        {
            try
            {
                // True needs the file to exist, decrypt, parse and list a qualifying product; any
                // false result, including a missing file, leads to the license dialog.
                if (readDecryptAndCheck())
                {                    
                    return true;
                }
                else
                {
                    return showLicenseWindow();
                }
            }
            catch (XmlException)
            {            
                // Reached when the decrypted bytes are not well-formed XML, for example a damaged
                // license.dat.
                Gui.Utils.PyroSmartMessageBox.Show(Sellezo.PyroSmart.MainApplication.Properties.LocalizedUserMessages.NoValidLicenseInDatFile);
                return false;
            }
            catch (Exception e)
            {
                // Any other failure, such as an I/O or cryptographic error, is shown with its
                // message appended in parentheses.
                Gui.Utils.PyroSmartMessageBox.Show(Sellezo.PyroSmart.MainApplication.Properties.LocalizedUserMessages.UnableToFindValidLicense + " ("+e.Message+" )");
                return false;
            }
        }

        /// <summary>
        /// Only DialogResult.Abort counts as refusal, so every other result, including Cancel, lets
        /// the program continue.
        /// </summary>
        private static bool showLicenseWindow()
        {
            DialogResult naResult;
            LicenseForm newForm = new LicenseForm();
            naResult = newForm.ShowDialog();
            if (naResult == DialogResult.Abort)
            {
                return false;
            }
            return true;
        }
                        
        /// <summary>
        /// Returns false at once when the file is absent; otherwise it decrypts the whole file,
        /// decodes it as ASCII and scans the pyroconfig/installed-products/product nodes.
        /// </summary>
        private static bool readDecryptAndCheck()
        {
            ASCIIEncoding byteConverter = new ASCIIEncoding();
            byte[] btsResult;
            XmlNode oneProduct;
            XmlNodeList products;
            string strInstalled, strCode;
            int iCounter;
            bool blPyroSmartLicensed = false;
            byte[] btsKey = {
                0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00
            };

            byte[] btsIV = {
                0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00
            };

            string myInstalledProducts = "";

            FileStream fs;
            string sDirName = Directory.GetParent(System.Windows.Forms.Application.ExecutablePath).ToString();
            string file = "license.dat";
            // The folder comes from the running executable's path, so the license is looked for
            // beside the program, not in the current working directory.
            string sFile = sDirName + "/" + file;

            if (File.Exists(sFile))
            {
                fs = new FileStream(sFile, FileMode.Open, FileAccess.Read);

                // With PaddingMode.None, decryption keeps the ciphertext length, so a buffer of
                // the file's length can hold the whole plaintext.
                btsResult = new byte[fs.Length];

                SymmetricAlgorithm pyroSmartAlgo = SymmetricAlgorithm.Create();
                // Because no padding is expected, the file length must be a whole number of cipher
                // blocks for decryption to succeed.
                pyroSmartAlgo.Padding = PaddingMode.None;

                CryptoStream pyroSmartLicense = new CryptoStream(fs, pyroSmartAlgo.CreateDecryptor(btsKey, btsIV), CryptoStreamMode.Read);

                pyroSmartLicense.Read(btsResult, 0, btsResult.Length);
                myInstalledProducts = byteConverter.GetString(btsResult, 0, btsResult.Length);

                XmlDocument xDoc = new XmlDocument();
                // A null XmlResolver stops LoadXml from fetching external DTDs or entities.
                xDoc.XmlResolver = null;
                xDoc.LoadXml(myInstalledProducts);

                pyroSmartLicense.Close();
                fs.Close();

                products = xDoc.SelectNodes("pyroconfig/installed-products/product");
                blPyroSmartLicensed = false;
                // The flag is only ever set to true, so one qualifying product anywhere in the
                // list is enough.
                for (iCounter = 0; iCounter < products.Count; iCounter++)
                {
                    oneProduct = products.Item(iCounter);
                    // SelectSingleNode returns null for a missing attribute, so a product without
                    // installed or code throws here, and CheckLicenses reports that as a general
                    // failure.
                    strInstalled = oneProduct.SelectSingleNode("@installed").InnerText;
                    strCode = oneProduct.SelectSingleNode("@code").InnerText;
                    // The comparison is case-sensitive. For example, installed=yes with code=PS
                    // qualifies, while installed=yes with code=ALL, or installed=Yes, does not.
                    if (string.Compare(strInstalled, "yes") == 0)
                    {
                        if (string.Compare(strCode, "ALL") != 0)
                        {
                            blPyroSmartLicensed = true;
                        }
                    }

                }

                return blPyroSmartLicensed;
            }
            else
            {
                return false;
            }
        }
    }
        
}
