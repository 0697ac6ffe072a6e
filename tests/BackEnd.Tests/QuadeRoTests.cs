/*
 * Exercises the QuadeRo licensing and crypto helpers. A LicenseID parsed from a machine XML feeds
 * a LicenseFactory that writes licence XML. A second LicenseFactory reads that XML back with its
 * limits, status and dated feature bits. SymmCrypto and RC4EncryptorDecryptor are each checked by
 * encrypting a text and decrypting it back.
 */
using System;
using System.Text;
using Extreme.Framework.Security;
using QuadeRo;
using Xunit;

namespace BackEnd.Tests
{
    public class QuadeRoTests
    {
        /// <summary>
        /// A machine description with guid, servername and macaddress elements inside licenese;
        /// LicenseID reads its GUID and Servername from here.
        /// </summary>
        private const string MachineId =
            "<licenserestriction><licenese><guid>1F2E</guid><servername>SRV1</servername><macaddress>00 11 22 33 44 55</macaddress></licenese></licenserestriction>";

        [Fact]
        public void LicenceXmlCarriesTheMachineAndLimitsAndFeatureSwitches()
        {
            LicenseID id = new LicenseID(MachineId, "2.0", enLicAppType.Pro, "66 77 88 99 AA BB", "0", "0", "0");
            Assert.Equal("1F2E", id.GUID);
            Assert.Equal("SRV1", id.Servername);
            Assert.Contains("<AppType>Pro#2.0</AppType>", id.GetLicenseID);

            LicenseFactory factory = new LicenseFactory(id);
            // The expiry given here is ten days ahead, and the feature checks below are made
            // against that date.
            string xml = factory.CreateLicense(id, enLicStatus.Active, enLicType.Purchas, "Someone", 3, 2, 4, DateTime.Now.AddDays(10));
            // The string constructor parses a licence, so every value asserted below comes back
            // out of the XML and not from id.
            LicenseFactory read = new LicenseFactory(xml);
            Assert.Equal("Someone", read.Licenseto);
            Assert.Equal(3, read.Maxclient);
            Assert.Equal(2, read.Maxserver);
            Assert.Equal(enLicStatus.Active, read.Status);
            // The mask of all five feature flags, which a freshly created purchased licence
            // reports as on.
            int all = (int)(enLicFeaturs.Compare | enLicFeaturs.Version | enLicFeaturs.MigrateData | enLicFeaturs.MigrateScheme | enLicFeaturs.Report);
            Assert.Equal(all, read.GetFeatures(DateTime.Now));

            // Value 0 switches Version off while leaving the other bits, so GetFeatures returns
            // the full mask without that one bit.
            read.SetFeature(enLicFeaturs.Version, 0, DateTime.Now.AddDays(10));
            Assert.Equal(all & ~(int)enLicFeaturs.Version, read.GetFeatures(DateTime.Now));
            // On day eleven GetFeatures returns 0: past the ten-day date set at creation and in
            // SetFeature, no bit is left.
            Assert.Equal(0, read.GetFeatures(DateTime.Now.AddDays(11)));
        }

        [Fact]
        public void TemplateLicenceIsInFirstInstallStatus()
        {
            LicenseID id = new LicenseID(MachineId);
            // CreateTemplate returns licence XML, which is read back through the string
            // constructor like any other licence.
            LicenseFactory template = new LicenseFactory(LicenseFactory.CreateTemplate(id));
            Assert.Equal(enLicStatus.FirstInstall, template.Status);
            Assert.Equal("UNKNOWN", template.Licenseto);
        }

        [Fact]
        public void SymmCryptoRoundTripsWithItsOwnAndGivenKeys()
        {
            // Key and IV are fixed at construction, 24 and 8 characters long, so Encrypting and
            // Decrypting need no key arguments.
            SymmCrypto crypto = new SymmCrypto("12345678abcdefgh12345678", "abcdefgh");
            string secret = crypto.Encrypting("server=a;pwd=b");
            Assert.NotEqual("server=a;pwd=b", secret);
            Assert.Equal("server=a;pwd=b", crypto.Decrypting(secret));

            // A SymmCrypto built from the provider alone takes the 8-byte key and IV on each call
            // instead.
            SymmCrypto des = new SymmCrypto(SymmProvEnum.DES);
            string other = des.Encrypting("text", "8bytekey", "8byte-iv");
            Assert.Equal("text", des.Decrypting(other, "8bytekey", "8byte-iv"));
        }

        [Fact]
        public void Rc4IsItsOwnInverse()
        {
            byte[] key = Encoding.ASCII.GetBytes("Key");
            byte[] plain = Encoding.ASCII.GetBytes("Plaintext");
            // RC4 XORs a keystream into the data, so the same call serves to encrypt and to
            // decrypt.
            byte[] cipher = new RC4EncryptorDecryptor(key).encryptDecryptString(plain);
            // The RC4 keystream of "Key" turns "Plaintext" into BBF316E8D940AF0AD3.
            Assert.Equal("BBF316E8D940AF0AD3", BitConverter.ToString(cipher).Replace("-", ""));
            // A fresh instance is used so the keystream starts again from the key.
            Assert.Equal(plain, new RC4EncryptorDecryptor(key).encryptDecryptString(cipher));
        }
    }
}
