using System;
using System.Security.Cryptography;
using System.IO;

using System.Text;
using System.Management;

namespace Beldevan.Criptatura
{
    public class Crypt
    {
        /// <summary>
        /// These markers are written around the payload and searched for on decoding. Changing any
        /// value makes strings produced earlier undecodable.
        /// </summary>
        static string _fixedStartString = "Beldevan ";
        static string _fixedMiddleString = " Cuneo ";
        static string _fixedEndString = " FlatGlass";

        /// <summary>
        /// Returns the first non-null SerialNumber found on the baseboard, then the disk drives,
        /// then the physical memory, in that order. Reordering the queries changes the result on
        /// machines that report several serials. A serial that is present but empty or blank is
        /// returned as it is.
        /// </summary>
        public static string GetSecretKey()
        {
            string serial_number = "";
            ManagementObjectSearcher searcher = null;

            try
            {
                // Prima cerco il serialnumber della mother board
                searcher = new ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_BaseBoard");
                foreach (ManagementObject share in searcher.Get())
                {
                    if (share.GetPropertyValue("SerialNumber") != null)
                    {
                        serial_number = share.GetPropertyValue("SerialNumber").ToString();
                        return serial_number;
                    }
                }
                // se non trovato cerco il numero di serie del primo hard disk
                searcher = new ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_DiskDrive");
                foreach (ManagementObject share in searcher.Get())
                {
                    if (share.GetPropertyValue("SerialNumber") != null)
                    {
                        serial_number = share.GetPropertyValue("SerialNumber").ToString();
                        return serial_number;
                    }
                }
                // se non trovato cerco il numero di serie relativo alla prima banca di memoria RAM
                searcher = new ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_PhysicalMemory");
                foreach (ManagementObject share in searcher.Get())
                {
                    if (share.GetPropertyValue("SerialNumber") != null)
                    {
                        serial_number = share.GetPropertyValue("SerialNumber").ToString();
                        return serial_number;
                    }
                }
            }
            catch (Exception)
            {
                serial_number = "StazioneISSP2011";
            }
            // This is reached with an empty string when no WMI object has a non-null SerialNumber,
            // and with the literal from the catch block only when a query throws.
            return serial_number;
        }

        // al chiamante si restituisce la stringa criptata
        // secretKey non più utilizzato in questa versione
        private static string SimpleEncrypt(string str)
        {
            // The payload must not contain the end marker, because decoding stops at its first
            // occurrence.
            string strout = _fixedStartString + str + _fixedEndString;
            return MixEncrypt(strout);
        }

        /// <summary>
        /// Shifts the UTF-8 bytes, not the characters: bytes 0-9 by their own index, bytes 10-19 by
        /// 3, and the rest by 5, wrapping modulo 256. For example, the 'e' (0x65) at index 1 of the
        /// start marker becomes 0x66 'f', and index 0 is left unchanged.
        /// </summary>
        private static string MixEncrypt(string str)
        {
            // faccio due encript "a mano" per mieschairle un po meglio
            Encoding enc = Encoding.UTF8;
            Byte[] btyes = enc.GetBytes(str);
            // Math.Min keeps strings shorter than 10 or 20 bytes within bounds; for them the later
            // loops do not run.
            for (int I = 0; I < Math.Min(10, btyes.Length); ++I)
                btyes[I] += (byte)(I);
            for (int I = 10; I < Math.Min(20, btyes.Length); ++I)
                btyes[I] += 3;
            for (int I = 20; I < btyes.Length; ++I)
                btyes[I] += 5;
            return enc.GetString(btyes);
        }

        // restituisce la stringa decriptata
        // secretKey non più utilizzato in questa versione
        private static string SimpleDecrypt(string str)
        {
            string outStr = "";
            try
            {
                outStr = MixDecrypt(str);
                // ora eliminao start e end dane decpript
                outStr = outStr.Substring(outStr.IndexOf(_fixedStartString) + _fixedStartString.Length);
                // If the end marker is missing, Substring(0, -1) throws and the method returns
                // "xxx".
                outStr = outStr.Substring(0, outStr.IndexOf(_fixedEndString));
            }
            catch (Exception ex)
            {
                string strex = ex.Message;
                outStr = "xxx";
            }
            return outStr;
        }

        /// <summary>
        /// This must mirror MixEncrypt exactly, with the same three ranges and amounts. Byte
        /// arithmetic wraps, so each subtraction undoes the matching addition.
        /// </summary>
        private static string MixDecrypt(string str)
        {
            Encoding enc = Encoding.UTF8;
            Byte[] btyes = enc.GetBytes(str);
            for (int I = 0; I < Math.Min(10, btyes.Length); ++I)
                btyes[I] -= (byte)(I);
            for (int I = 10; I < Math.Min(20, btyes.Length); ++I)
                btyes[I] -= 3;
            for (int I = 20; I < btyes.Length; ++I)
                btyes[I] -= 5;
            return enc.GetString(btyes);
        }

        /// <summary>
        /// encript a strig
        /// </summary>
        /// <param name="str">string to encript</param>
        /// <param name="secretKey">key for encript</param>
        /// <returns>encripted string</returns>
        public static string EncryptString(string str, string secretKey)
        {
            TripleDESCryptoServiceProvider des = new TripleDESCryptoServiceProvider();
            MD5CryptoServiceProvider hashMD5 = new MD5CryptoServiceProvider();
            // The key is the MD5 of the UTF-16LE bytes of secretKey, giving 16 bytes (two-key
            // TripleDES). DecryptString and the file methods derive it the same way, so all of
            // them must change together.
            des.Key = hashMD5.ComputeHash(Encoding.Unicode.GetBytes(secretKey));
            // set the secret key for the tripleDES algorithm
            // mode of operation. there are other 4 modes. 
            // We choose ECB(Electronic code Book)
            des.Mode = CipherMode.ECB;
            ICryptoTransform desEncrypt = des.CreateEncryptor();
            try
            {
                // The text is encrypted as UTF-16LE and returned as Base64. On any exception the
                // exception message is returned in place of ciphertext.
                byte[] buffer = Encoding.Unicode.GetBytes(str);
                return Convert.ToBase64String(
                  desEncrypt.TransformFinalBlock(buffer, 0, buffer.Length));
            }
            catch (Exception ex)
            {
                return ex.Message;
            }

        }


        /// <summary>
        /// decrypt a string
        /// </summary>
        /// <param name="str">strin to decript</param>
        /// <param name="secretKey">key for decript</param>
        /// <returns>decripted string</returns>
        public static string DecryptString(string str, string secretKey)
        {
            TripleDESCryptoServiceProvider des = new TripleDESCryptoServiceProvider();
            MD5CryptoServiceProvider hashMD5 = new MD5CryptoServiceProvider();
            des.Key = hashMD5.ComputeHash(Encoding.Unicode.GetBytes(secretKey));
            // set the secret key for the tripleDES algorithm
            // set the mode for the algorithm
            des.Mode = CipherMode.ECB;
            ICryptoTransform desDecrypt = des.CreateDecryptor();
            try
            {
                // str must be Base64 of a whole number of 8-byte blocks made with the same key;
                // otherwise the exception message is returned as the result.
                byte[] buffer = Convert.FromBase64String(str);
                return Encoding.Unicode.GetString(desDecrypt.TransformFinalBlock(buffer, 0, buffer.Length));
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// encript a file
        /// </summary>
        /// <param name="sInputFilename">input filename</param>
        /// <param name="sOutputFilename">output filename</param>
        /// <param name="secretKey">key for encript</param>
        /// <returns>true if done</returns>
        public static bool EncryptFile(string sInputFilename,
          string sOutputFilename,
           String secretKey)
        {
            try
            {
                FileStream fsInput = new FileStream(sInputFilename,
                   FileMode.Open,
                   FileAccess.Read);

                // FileMode.Create truncates an existing output file as soon as it is opened,
                // before any encryption happens.
                FileStream fsEncrypted = new FileStream(sOutputFilename,
                   FileMode.Create,
                   FileAccess.Write);
                TripleDESCryptoServiceProvider DES = new
                   TripleDESCryptoServiceProvider();
                // Set secret key For DES algorithm.
                // hash dell'stringa secretKey
                MD5CryptoServiceProvider hashMD5 = new MD5CryptoServiceProvider();
                DES.Key = hashMD5.ComputeHash(Encoding.Unicode.GetBytes(secretKey));
                // set the mode for the algorithm
                DES.Mode = CipherMode.ECB;
                // Create a DES encryptor from this instance.
                ICryptoTransform desencrypt = DES.CreateEncryptor();
                // Create Crypto Stream that transforms a file stream using DES encryption.
                CryptoStream cryptostream = new
                   CryptoStream(fsEncrypted,
                      desencrypt,
                      CryptoStreamMode.Write);

                Byte[] bytearrayinput = new Byte[fsInput.Length];
                // The whole input file is read into memory in a single Read call.
                fsInput.Read(bytearrayinput, 0, bytearrayinput.Length);
                cryptostream.Write(bytearrayinput, 0, bytearrayinput.Length);
                // Closing the CryptoStream writes the final padded block and closes fsEncrypted as
                // well.
                cryptostream.Close();
                fsInput.Close();
                fsEncrypted.Close();
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// decript a file
        /// </summary>
        /// <param name="sInputFilename">input file name</param>
        /// <param name="sOutputFilename">output file name</param>
        /// <param name="secretKey">the key to decript</param>
        /// <returns>true if done</returns>
        public static bool DecryptFile(string sInputFilename,
           string sOutputFilename,
           string secretKey)
        {
            try
            {
                TripleDESCryptoServiceProvider DES = new
                   TripleDESCryptoServiceProvider();
                //Set secret key For DES algorithm.
                // hash dell'stringa secretKey
                MD5CryptoServiceProvider hashMD5 = new MD5CryptoServiceProvider();
                DES.Key = hashMD5.ComputeHash(Encoding.Unicode.GetBytes(secretKey));
                // set the mode for the algorithm
                DES.Mode = CipherMode.ECB;
                //Create a file stream to read the encryped file back.
                FileStream fsread = new
                   FileStream(sInputFilename,
                      FileMode.Open,
                      FileAccess.Read);
                //Create a DES decryptor from the DES instance.
                ICryptoTransform desdecrypt = DES.CreateDecryptor();
                //Create crypto stream set to read and do a
                //DES decryption transform on incoming bytes.
                CryptoStream cryptostreamDecr = new CryptoStream(fsread,
                   desdecrypt,
                   CryptoStreamMode.Read);
                //Write the contents of the decrypted file.
                StreamWriter fsDecrypted = new StreamWriter(sOutputFilename,
                   false,
                    Encoding.Default);
                // The plaintext is decoded and re-encoded with Encoding.Default, so the output is
                // the text as seen through that code page.
                fsDecrypted.Write(new StreamReader(cryptostreamDecr,
                   Encoding.Default).ReadToEnd());

                fsDecrypted.Flush();
                fsDecrypted.Close();
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        // ########################################################################################
        // come le due encript precedenti ma con delle stringhe "a mano"
        // ########################################################################################
        public static string CompleteEncryptString(string str, string secretKey)
        {
            string str1 = SimpleEncrypt(str);
            return EncryptString(str1, secretKey);
        }

        public static string CompleteDecryptString(string str, string secretKey)
        {
            // If DecryptString fails, its message lacks the markers, so SimpleDecrypt normally
            // turns it into "xxx".
            string str1 = DecryptString(str, secretKey);
            // bisogna eliminare le stringhe
            return SimpleDecrypt(str1);
        }
        public static string CompleteEncriptDoubleString(string str1, string str2, string secretKey)
        {
            // str1 must not contain the middle marker and str2 must not contain the end marker,
            // because decoding splits at the first occurrence of each.
            string str = _fixedStartString + str1 + _fixedMiddleString + str2 + _fixedEndString;
            str = MixEncrypt(str);
            return EncryptString(str, secretKey);
        }
        public static bool CompleteDecriptDoubleString(string strIn, out string str1, out string str2, string secretKey)
        {
            str1 = "";
            str2 = "";
            try
            {
                // When false is returned, str1 may already hold its value while str2 is still
                // empty.
                string str = DecryptString(strIn, secretKey);
                // bisogna eliminare le stringhe
                str = MixDecrypt(str);
                str = str.Substring(str.IndexOf(_fixedStartString) + _fixedStartString.Length);
                str1 = str.Substring(0, str.IndexOf(_fixedMiddleString));
                str = str.Substring(str.IndexOf(_fixedMiddleString) + _fixedMiddleString.Length);
                str2 = str.Substring(0, str.IndexOf(_fixedEndString));
            }
            catch (Exception ex)
            {
                string strex = ex.Message;
                return false;
            }
            return true;
        }
    }
}
