using System;
using System.Text;
using System.Windows.Forms;
namespace PELLATRA
{
	internal class Criptatura
	{
        [System.Runtime.InteropServices.DllImport("KERNEL32.DLL", EntryPoint = "RtlZeroMemory")]
        public static extern bool ZeroMemory(IntPtr Destination, int Length);

		internal static string GenerateKey()
		{
			System.Security.Cryptography.DESCryptoServiceProvider DESkey = (System.Security.Cryptography.DESCryptoServiceProvider)System.Security.Cryptography.DES.Create();
			return System.Text.Encoding.GetEncoding("iso-8859-1").GetString(DESkey.Key);
		}

		internal static void EncryptFile(string sInputFilename, string sOutputFilename, string sKey)
		{

			System.IO.FileStream fsInput = new System.IO.FileStream(sInputFilename, System.IO.FileMode.Open, System.IO.FileAccess.Read);
			System.IO.FileStream fsEncrypted = new System.IO.FileStream(sOutputFilename, System.IO.FileMode.Create, System.IO.FileAccess.Write);

			System.Security.Cryptography.DESCryptoServiceProvider oDES = new System.Security.Cryptography.DESCryptoServiceProvider();

			oDES.Key = System.Text.Encoding.GetEncoding("iso-8859-1").GetBytes(sKey);
			oDES.IV = System.Text.Encoding.GetEncoding("iso-8859-1").GetBytes(sKey);

			System.Security.Cryptography.ICryptoTransform desencrypt = oDES.CreateEncryptor();

			System.Security.Cryptography.CryptoStream cryptostream = new System.Security.Cryptography.CryptoStream(
				fsEncrypted,
				desencrypt,
				System.Security.Cryptography.CryptoStreamMode.Write);

			Byte[] bytearrayinput = new byte[fsInput.Length];
			fsInput.Read(bytearrayinput, 0, bytearrayinput.Length);

			cryptostream.Write(bytearrayinput, 0, bytearrayinput.Length);
			cryptostream.Close();


			fsInput.Close();
			fsEncrypted.Close();
		}


		internal static void DecryptFile(string sInputFilename, string sOutputFilename, string sKey)
		{
			System.Security.Cryptography.DESCryptoServiceProvider DES = new System.Security.Cryptography.DESCryptoServiceProvider();

			DES.Key = System.Text.Encoding.GetEncoding("iso-8859-1").GetBytes(sKey);
			DES.IV = System.Text.Encoding.GetEncoding("iso-8859-1").GetBytes(sKey);

			System.IO.FileStream fsread = new System.IO.FileStream(sInputFilename, System.IO.FileMode.Open, System.IO.FileAccess.Read);

			System.Security.Cryptography.ICryptoTransform desdecrypt = DES.CreateDecryptor();
			System.Security.Cryptography.CryptoStream cryptostreamDecr = new System.Security.Cryptography.CryptoStream(fsread, desdecrypt, System.Security.Cryptography.CryptoStreamMode.Read);


			System.IO.StreamWriter fsDecrypted = new System.IO.StreamWriter(sOutputFilename);
			Byte[] buffer = new byte[4096];
			int read;
			while ((read = cryptostreamDecr.Read(buffer, 0, buffer.Length)) > 0)
				fsDecrypted.BaseStream.Write(buffer, 0, read);
			fsDecrypted.Flush();
			fsDecrypted.Close();

		}


		internal static string TripleDESEncryptString(string sTextToEncrypt, string sKey)
		{
			System.Security.Cryptography.TripleDESCryptoServiceProvider DES = new System.Security.Cryptography.TripleDESCryptoServiceProvider();
			System.Security.Cryptography.MD5CryptoServiceProvider hashMD5 = new System.Security.Cryptography.MD5CryptoServiceProvider();

			DES.Key = hashMD5.ComputeHash(System.Text.Encoding.ASCII.GetBytes(sKey));	//Compute the hash for the key
			DES.Mode = System.Security.Cryptography.CipherMode.ECB;

			System.Security.Cryptography.ICryptoTransform desencrypt = DES.CreateEncryptor();

			try
			{
				Byte[] bytearraytext = System.Text.Encoding.ASCII.GetBytes(sTextToEncrypt);
                return Convert.ToBase64String(desencrypt.TransformFinalBlock(bytearraytext, 0, bytearraytext.Length));
			}
			catch (Exception ex)
			{
				return ex.Message;
			}
		}

		internal static string TripleDESDecryptString(string CryptedValue, string sKey)
		{
			System.Security.Cryptography.TripleDESCryptoServiceProvider DES = new System.Security.Cryptography.TripleDESCryptoServiceProvider();
			System.Security.Cryptography.MD5CryptoServiceProvider hashMD5 = new System.Security.Cryptography.MD5CryptoServiceProvider();

			DES.Key = hashMD5.ComputeHash(System.Text.Encoding.ASCII.GetBytes(sKey));		//Compute the hash for the key
			DES.Mode = System.Security.Cryptography.CipherMode.ECB;
			System.Security.Cryptography.ICryptoTransform desdecrypt = DES.CreateDecryptor();

			try
			{
                Byte[] bytearrayinput = Convert.FromBase64String(CryptedValue);
				return System.Text.Encoding.ASCII.GetString(desdecrypt.TransformFinalBlock(bytearrayinput, 0, bytearrayinput.Length));
			}
			catch (Exception ex)
			{
				return ex.Message;
			}
		}



        internal static string GeneraChiaveCrypt()
        {            
            string sKey = "";
            string SerialNumber = "";
            string MACAddr = "";
            int j = 0;
            try
            {
                System.Management.ManagementObjectSearcher searcher2 = new System.Management.ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_BaseBoard");
                foreach (System.Management.ManagementObject queryObj2 in searcher2.Get())
                {
                    if (queryObj2.GetPropertyValue("SerialNumber") != null) SerialNumber = queryObj2.GetPropertyValue("SerialNumber").ToString();
                }
                if (String.IsNullOrEmpty(SerialNumber))
                {
                    System.Management.ManagementObjectSearcher searcher1 = new System.Management.ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_NetworkAdapter");
                    foreach (System.Management.ManagementObject queryObj1 in searcher1.Get())
                    {
                        j += 1;
                        if (j == 5)
                        {
                            MACAddr = queryObj1["MACAddress"].ToString();
                            if (!String.IsNullOrEmpty(MACAddr)) sKey = MACAddr;
                            else sKey = "StazioneISSP2011";
                            break;
                        }
                    }
                }
                else sKey = SerialNumber;
            }
            catch (Exception)
            {
                sKey = "StazioneISSP2011";
            }

            return sKey;
        }


        private static string ParteFissa1 = "BrataTra Beldevan - Codice: ";
        private static string ParteFissa2 = " (Funzioni abilitate)";

        internal static string GenInfoCodif(string CodFunz)
        {
            string ret = ParteFissa1 + CodFunz + ParteFissa2;
            System.Text.Encoding enc = System.Text.Encoding.UTF8;
            byte[] vbyteString = enc.GetBytes(ret);
            int i;
            for (i = 0; i < 10; ++i)
            {
                vbyteString[i] += (byte)(i);
            }
            for (i = 10; i < 20; ++i)
            {
                vbyteString[i] += 3;
            }
            for (i = 20; i < vbyteString.Length; ++i)
            {
                vbyteString[i] += 5;
            }
            string ret2 = enc.GetString(vbyteString);
            return ret2;
        }

        internal static string GenInfoDecodif(string StringaDaDecodif)
        {
            string ret = "";
            try
            {
                System.Text.Encoding enc = System.Text.Encoding.UTF8;
                byte[] vbyteString = enc.GetBytes(StringaDaDecodif);
                int i;
                for (i = 0; i < 10; ++i)
                {
                    vbyteString[i] -= (byte)(i);
                }
                for (i = 10; i < 20; ++i)
                {
                    vbyteString[i] -= 3;
                }
                for (i = 20; i < vbyteString.Length; ++i)
                {
                    vbyteString[i] -= 5;
                }
                ret = enc.GetString(vbyteString);
            }
            catch (Exception)
            {
                ret = "xxx";
            }
            return ret;
        }

        internal static string CodFunzAbil(string p)
        {
            string ret = "";
            try
            {
                if (p.Substring(0, ParteFissa1.Length) == ParteFissa1)
                {
                    if (p.Substring(ParteFissa1.Length + 4) == ParteFissa2)
                    {
                        ret = p.Substring(ParteFissa1.Length, 4).Trim();
                        int iValue = 0;
                        if (!Int32.TryParse(ret, out iValue))
                            ret = "NON OK";
                    }
                    else ret = "NON OK";
                }
                else ret = "NON OK";
            }
            catch (Exception)
            {
                ret = "NON OK";                
            }
            return ret;
        }



    }
}
