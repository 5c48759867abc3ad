/*
 * Checks for a hardware Smart-Key licence dongle through the native driver and reports which
 * product it licenses and how many workstations it allows. ControllaChiave fills one shared
 * SKEY_DATA buffer through the Insert and Free helpers and sends it to msclink three times in a
 * fixed order: locate the key by label, check a challenge response, then read the data area. Each
 * step depends on the label found by the first step. The labels, password and challenge strings
 * are built with Encrypt_Char and Encrypt_String.
 */
using System;
using System.Runtime.InteropServices;

using PELLATRA.SMARTKEY;

namespace PELLATRA.SMARTKEY
{
    /// <summary>
    /// Classe che contiene le funzioni per la chiamate in remoto agli smartkey l'applicazione
    /// usa solo questa ma si appoggia alle API skeydrv.dll skeylink.dll kernel32.dll per comunicare con le chiavi
    /// </summary>

    // Stuttura per l'utilizzo delle SMART-KEY
    public class SKEYDRV
    {
        /// <summary>
        /// Sequential layout with Pack = 1 places the fields back to back with no padding. The
        /// three byte arrays are marshalled inline at their SizeConst lengths of 16, 16, 64 and 352
        /// bytes, so ControllaChiave allocates each array at exactly that size before the first
        /// call.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct SKEY_DATA
        {
            public Int16 lpt;
            public SK_COMMANDS command;
            [MarshalAs(UnmanagedType.ByValArray,
                SizeConst = 16, ArraySubType = UnmanagedType.U1)]
            public Byte[] label;
            [MarshalAs(UnmanagedType.ByValArray,
                SizeConst = 16, ArraySubType = UnmanagedType.U1)]
            public Byte[] password;
            [MarshalAs(UnmanagedType.ByValArray,
                SizeConst = 64, ArraySubType = UnmanagedType.U1)]
            public Byte[] data;
            public Int16 fail_counter;
            public SK_ERRORS status;
            [MarshalAs(UnmanagedType.ByValArray,
                SizeConst = 352, ArraySubType = UnmanagedType.U1)]
            public Byte[] ext_data;
        }

        /// <summary>
        /// The struct is passed by ref, so the status, data and other fields the driver writes back
        /// are visible to the caller after the call returns.
        /// </summary>
        [DllImport("skeydrv.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void msclink(ref SKEY_DATA key);
    }

    /// <summary>
    /// Struttura per l'utilizzo delle SMART-KEY NET
    /// </summary>
    public class SKEYLINK
    {
        /// <summary>
        /// Same layout as SKEY_DATA, with a network command and a 32-bit network password placed in
        /// front and a network status type in place of SK_ERRORS.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct KEY_NET
        {
            public SK_NET_COMMANDS net_command;
            public Int32 net_password;
            public Int16 lpt;
            public SK_COMMANDS command;
            [MarshalAs(UnmanagedType.ByValArray,
                SizeConst = 16, ArraySubType = UnmanagedType.U1)]
            public Byte[] label;
            [MarshalAs(UnmanagedType.ByValArray,
                SizeConst = 16, ArraySubType = UnmanagedType.U1)]
            public Byte[] password;
            [MarshalAs(UnmanagedType.ByValArray,
                SizeConst = 64, ArraySubType = UnmanagedType.U1)]
            public Byte[] data;
            public Int16 fail_counter;
            public SK_NET_ERRORS status;
            [MarshalAs(UnmanagedType.ByValArray,
                SizeConst = 352, ArraySubType = UnmanagedType.U1)]
            public Byte[] ext_data;
        }

        /// <summary>
        /// Takes the network buffer by ref, so the driver's changes to it are visible after the
        /// call, and also returns a 16-bit value.
        /// </summary>
        [DllImport("skeylink.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern Int16 smartlink(ref KEY_NET key);
    }

    public class BrataTraCheck
    {
        /// <summary>
        /// Every Insert and Free helper writes into this one static buffer, and msclink reads and
        /// rewrites it. Helpers therefore act on whatever ControllaChiave last prepared.
        /// </summary>
        private static SKEYDRV.SKEY_DATA keyData;

        /// <summary>
        /// Returns a driver status cast to Int16 if any of the three exchanges fails, -10 for a key
        /// found under a non-product label, -11 for a wrong challenge response, and 0 on success. A
        /// data area without valid hex after the label throws instead of returning.
        /// </summary>
        public static Int32 ControllaChiave(ref System.Collections.ArrayList lettura)//Controllo la chiave bratatra, se esiste ritorna 0 e aggiunge alla lista il codice del prodotto il numero delle postazioni valide.
        {
            Int32 errore = 0;
            String report = "";
            String label = "";
            // A fresh struct and freshly allocated arrays on each call, so nothing from a previous
            // check is carried over in the buffer.
            keyData = new SKEYDRV.SKEY_DATA();
            keyData.label = new byte[16];
            keyData.password = new byte[16];
            keyData.data = new byte[64];
            keyData.ext_data = new byte[352];
            Int32 postoInt = new Int32();

            // Must equal the number of entries assigned to knownLabels below, because it sizes the
            // array and bounds the search loop.
            const Int32 LABELS_NOTE = 8;//Lunghezza dell'array known..
            Int16 i;

            /*** LABELS SUPPORTATE ***/

            // etichetta delle Smart-Key con firmware V1.00 e V1.01
            string genericLabel = "";
            genericLabel += Encrypt_Char('B');
            genericLabel += Encrypt_Char('O');
            genericLabel += Encrypt_Char('T');
            genericLabel += Encrypt_Char('T');
            genericLabel += Encrypt_Char('E');
            genericLabel += Encrypt_Char('R');
            genericLabel += Encrypt_Char('O');
            genericLabel += Encrypt_Char('_');
            genericLabel += Encrypt_Char('V');
            genericLabel += Encrypt_Char('P');
            genericLabel += Encrypt_Char('_');
            genericLabel += Encrypt_Char('S');
            genericLabel += Encrypt_Char('T');
            genericLabel += Encrypt_Char('D');
            genericLabel += Encrypt_Char('_');
            genericLabel += Encrypt_Char('0');
            // Encrypt_String applies Encrypt_Char again to characters that were already
            // transformed, and 250 - (250 - c) equals c. For example, 'B' (66) becomes 184 and
            // then 66 again, so the finished string holds the characters as listed above.
            genericLabel = Encrypt_String(genericLabel);

            // password per le Smart-Key
            string password = "";
            password += Encrypt_Char('S');
            password += Encrypt_Char('K');
            password += Encrypt_Char('_');
            password += Encrypt_Char('P');
            password += Encrypt_Char('A');
            password += Encrypt_Char('S');
            password += Encrypt_Char('S');
            password += Encrypt_Char('W');
            password += Encrypt_Char('O');
            password += Encrypt_Char('R');
            password += Encrypt_Char('D');
            password += Encrypt_Char('_');
            password += Encrypt_Char('0');
            password += Encrypt_Char('0');
            password += Encrypt_Char('0');
            password += Encrypt_Char('0');
            // Sixteen characters, so after the double transform it fills the 16-byte password
            // field exactly.
            password = Encrypt_String(password);


            // etichetta per le Smart-Key per 
            /*
             * BRATATRA0
             * */

            string brataTraLabel = "";
            brataTraLabel += Encrypt_Char('B');
            brataTraLabel += Encrypt_Char('C');
            brataTraLabel += Encrypt_Char('M');
            brataTraLabel += Encrypt_Char('S');
            brataTraLabel += Encrypt_Char('W');
            brataTraLabel += Encrypt_Char('I');
            brataTraLabel += Encrypt_Char('N');
            brataTraLabel += Encrypt_Char('0');
            // Later comparisons and Substring offsets use this string and its length. Any change
            // to its characters changes both the accepted key and how the workstation count is
            // parsed.
            brataTraLabel = Encrypt_String(brataTraLabel);

            // etichetta per le Smart-Key per 
            /*
             * VSXWIN0
             * */


            string vsxWinLabel = "";
            vsxWinLabel += Encrypt_Char('V');
            vsxWinLabel += Encrypt_Char('S');
            vsxWinLabel += Encrypt_Char('X');
            vsxWinLabel += Encrypt_Char('W');
            vsxWinLabel += Encrypt_Char('I');
            vsxWinLabel += Encrypt_Char('N');
            vsxWinLabel += Encrypt_Char('0');
            vsxWinLabel = Encrypt_String(vsxWinLabel);

            // etichetta per le Smart-Key per 
            /*
             * STSWIN0
             * */
            string stsWinLabel = "";
            stsWinLabel += Encrypt_Char('S');
            stsWinLabel += Encrypt_Char('T');
            stsWinLabel += Encrypt_Char('S');
            stsWinLabel += Encrypt_Char('W');
            stsWinLabel += Encrypt_Char('I');
            stsWinLabel += Encrypt_Char('N');
            stsWinLabel += Encrypt_Char('0');
            stsWinLabel = Encrypt_String(stsWinLabel);

            // etichetta per le Smart-Key per 
            /*
             * CARICAWIN0
             * */
            string caricaWinLabel = "";
            caricaWinLabel += Encrypt_Char('C');
            caricaWinLabel += Encrypt_Char('A');
            caricaWinLabel += Encrypt_Char('R');
            caricaWinLabel += Encrypt_Char('I');
            caricaWinLabel += Encrypt_Char('C');
            caricaWinLabel += Encrypt_Char('A');
            caricaWinLabel += Encrypt_Char('W');
            caricaWinLabel += Encrypt_Char('I');
            caricaWinLabel += Encrypt_Char('N');
            caricaWinLabel += Encrypt_Char('0');
            caricaWinLabel = Encrypt_String(caricaWinLabel);

            // etichetta per SK_PROG
            /*
             * SKPROG0
             * */
            string skProgLabel = "";
            skProgLabel += Encrypt_Char('S');
            skProgLabel += Encrypt_Char('K');
            skProgLabel += Encrypt_Char('P');
            skProgLabel += Encrypt_Char('R');
            skProgLabel += Encrypt_Char('O');
            skProgLabel += Encrypt_Char('G');
            skProgLabel += Encrypt_Char('0');
            skProgLabel = Encrypt_String(skProgLabel);

            // etichetta per le Smart-Key FX
            /*
             * 24680C
             * */

            string fxLabel = "";
            fxLabel += Encrypt_Char('2');
            fxLabel += Encrypt_Char('4');
            fxLabel += Encrypt_Char('6');
            fxLabel += Encrypt_Char('8');
            fxLabel += Encrypt_Char('0');
            fxLabel += Encrypt_Char('C');
            fxLabel = Encrypt_String(fxLabel);

            // etichetta per le Smart-Key Protec
            /*
             * SMARTKEY
             * */

            string defaultLabel = "";
            defaultLabel += Encrypt_Char('S');
            defaultLabel += Encrypt_Char('M');
            defaultLabel += Encrypt_Char('A');
            defaultLabel += Encrypt_Char('R');
            defaultLabel += Encrypt_Char('T');
            defaultLabel += Encrypt_Char('K');
            defaultLabel += Encrypt_Char('E');
            defaultLabel += Encrypt_Char('Y');
            defaultLabel = Encrypt_String(defaultLabel);

            // riempio il vettore con i possibili codici delle chiavi
            String[] knownLabels = new String[LABELS_NOTE];
            // The order is the search priority, because the loop stops at the first label the
            // driver accepts. A key that answers to one of the first four labels ends the check
            // with -10, even though it is found.
            knownLabels[0] = defaultLabel;
            knownLabels[1] = genericLabel;
            knownLabels[2] = skProgLabel;
            knownLabels[3] = fxLabel;
            knownLabels[4] = brataTraLabel;
            knownLabels[5] = vsxWinLabel;
            knownLabels[6] = stsWinLabel;
            knownLabels[7] = caricaWinLabel;

            // The eight characters the key must return in its data area after scrambling
            // testIdStr. They go through the same double transform as the labels.
            string scrData = "";
            scrData += Encrypt_Char('*');
            scrData += Encrypt_Char('²');
            scrData += Encrypt_Char('p');
            scrData += Encrypt_Char('¶');
            scrData += Encrypt_Char('\u0088');
            scrData += Encrypt_Char('Ø');
            scrData += Encrypt_Char('ä');
            scrData += Encrypt_Char('´');
            scrData = Encrypt_String(scrData);

            // The eight-character challenge written into the data area for the scrambling request.
            string testIdStr = "";
            testIdStr += Encrypt_Char('(');
            testIdStr += Encrypt_Char('2');
            testIdStr += Encrypt_Char('<');
            testIdStr += Encrypt_Char('F');
            testIdStr += Encrypt_Char('P');
            testIdStr += Encrypt_Char('Z');
            testIdStr += Encrypt_Char('d');
            testIdStr += Encrypt_Char(')');
            testIdStr = Encrypt_String(testIdStr);

            /*** FINE LABELS ***/

            /***
             * ricerca chiave
             ***/
            for (i = 0; i < LABELS_NOTE; i++)
            {
                // porto la chiave in LOCATING_MODE
                keyData.command = SK_COMMANDS.LOCATING_MODE;

                // la label da cercare
                // la inserisco in ordine via via successivo
                InsertLabelInKeyData(knownLabels[i]);

                // interrogo la chiave
                SKEYDRV.msclink(ref keyData);

                // se la chiave è stata trovata tento l'identificazione
                // se nn è stata trovata esco
                if (keyData.status == SK_ERRORS.ST_OK)
                    break;
            }

            // If no label succeeds, the loop ends with i equal to LABELS_NOTE. The last failing
            // status is then returned, so i is only used to index the array after a success.
            if (keyData.status == SK_ERRORS.ST_OK)
            {
                label = knownLabels[i];
            }
            else
                return (Int16)keyData.status;

            // Only the four product labels carry a workstation count in their data area, so any
            // other match is rejected.
            if (label != brataTraLabel && label != vsxWinLabel && label != stsWinLabel && label != caricaWinLabel)
                return -10;


            /***
             * identificazione chiave
             ***/
            keyData.command = SK_COMMANDS.SCRAMBLING_MODE;
            // The located label is set again, and the data area is replaced with the challenge.
            // The driver overwrites data with the scrambled result, which is then compared with
            // scrData.
            InsertLabelInKeyData(label);
            InsertDataInKeyData(testIdStr);
            // interrogo la chiave
            SKEYDRV.msclink(ref keyData);

            // controllo l'esito
            if (keyData.status != SK_ERRORS.ST_OK)
                return (Int16)keyData.status;

            // Each returned byte is compared with the character code at the same position in
            // scrData. A single mismatch in the first eight bytes returns -11.
            for (i = 0; i < 8; i++)
            {
                if (keyData.data[i] != scrData[i])
                    return -11;
            }


            /***
             * lettura della chiave
             ***/
            keyData.command = SK_COMMANDS.READING_MODE;
            // Reading needs the label and password. Data is zeroed so that the scrambled bytes
            // from the previous step are not sent with the read request.
            InsertLabelInKeyData(label);
            InsertPasswordInKeyData(password);
            FreeDataInKeyData();

            // interrogo la chiave
            SKEYDRV.msclink(ref keyData);

            // controllo l'esito
            if (keyData.status != SK_ERRORS.ST_OK)
                return (Int16)keyData.status;

            // recupero il contenuto
            for (i = 0; i < 64; i++)
            {
                // The contents are treated as a zero-terminated string of at most 64 bytes, and
                // each byte becomes the character with the same code.
                if (keyData.data[i] == 0) break;
                report += (char)keyData.data[i];
            }


            // in base al key code si estrae quanto contenuto nell'area dati
            // dopo l'etichetta: il numero delle postazioni in esadecimale
            String infoStr = "";
            // The data area is expected to start with the label text. Only the label's length is
            // skipped, without checking that the prefix matches. If the report is shorter than the
            // label, Substring throws ArgumentOutOfRangeException.
            if (label == brataTraLabel)
                infoStr = report.Substring(brataTraLabel.Length);
            else if (label == vsxWinLabel)
                infoStr = report.Substring(vsxWinLabel.Length);
            else if (label == stsWinLabel)
                infoStr = report.Substring(stsWinLabel.Length);
            else if (label == caricaWinLabel)
                infoStr = report.Substring(caricaWinLabel.Length);

            // The text after the label is a workstation count in hexadecimal. For example,
            // "BRATATRA0" followed by "1A" gives 26. An empty or non-hex suffix throws a
            // FormatException.
            postoInt = Int32.Parse(infoStr, System.Globalization.NumberStyles.AllowHexSpecifier);

            // Each accepted product label ends in '0', and that last character is dropped. The
            // caller receives two entries in order: the shortened label, then the parsed count.
            lettura.Add(label.Substring(0, label.Length - 1));
            lettura.Add(postoInt);

            // Nothing changes errore, so reaching this line always returns 0.
            return errore;
        }

        #region supporto
        /// <summary>
        /// Maps a character to 250 minus its code, for example 'A' (65) to 185. The mapping is its
        /// own inverse for codes up to 250. For higher codes the int result is negative and wraps
        /// when cast to char.
        /// </summary>
        private static char Encrypt_Char(char carToEncrypt)
        {
            return (char)(250 - carToEncrypt);
        }

        /// <summary>
        /// Applies Encrypt_Char to each character in turn and builds a new string of the same
        /// length. Empty input gives an empty string.
        /// </summary>
        private static string Encrypt_String(string strToEncrypt)
        {
            string EncryptedStr = "";
            for (int i = 0; i < strToEncrypt.Length; i++)
            {
                EncryptedStr += Encrypt_Char(strToEncrypt[i]);
            }
            return EncryptedStr;
        }

        /// <summary>
        /// Zeroes all four arrays of the shared buffer, using the same fixed lengths as the
        /// marshalling sizes.
        /// </summary>
        private static void FreeAllKeyData()
        {
            FreeLabelInKeyData();
            FreePasswordInKeyData();
            FreeDataInKeyData();
            FreeExtDataInKeyData();
        }

        /// <summary>
        /// Sixteen bytes, matching the label field's SizeConst. This assumes the array was
        /// allocated at that size.
        /// </summary>
        private static void FreeLabelInKeyData()
        {
            for (Int16 i = 0; i < 16; i++)
                keyData.label[i] = 0;
        }

        /// <summary>
        /// Sixteen bytes, matching the password field's SizeConst.
        /// </summary>
        private static void FreePasswordInKeyData()
        {
            for (Int16 i = 0; i < 16; i++)
                keyData.password[i] = 0;
        }

        /// <summary>
        /// 352 bytes, matching the ext_data field's SizeConst.
        /// </summary>
        private static void FreeExtDataInKeyData()
        {
            for (Int16 i = 0; i < 352; i++)
                keyData.ext_data[i] = 0;
        }

        /// <summary>
        /// 64 bytes, matching the data field's SizeConst. The read step also relies on this to send
        /// an empty data area.
        /// </summary>
        private static void FreeDataInKeyData()
        {
            for (Int16 i = 0; i < 64; i++)
                keyData.data[i] = 0;
        }

        /// <summary>
        /// Clears first so a shorter label does not leave the tail of a longer previous one. A
        /// label over 16 characters returns false and leaves the field all zeros. Each character is
        /// cast to Byte, which keeps only its low 8 bits.
        /// </summary>
        private static Boolean InsertLabelInKeyData(String label)
        {
            FreeLabelInKeyData();
            if (label.Length > 16)
                return false;
            for (Int16 i = 0; i < label.Length; i++)
                keyData.label[i] = (Byte)label[i];
            return true;
        }

        /// <summary>
        /// Same pattern as the label: clear, reject more than 16 characters, then copy each
        /// character's low byte. Shorter passwords are zero-padded by the clearing.
        /// </summary>
        private static Boolean InsertPasswordInKeyData(String password)
        {
            FreePasswordInKeyData();
            if (password.Length > 16)
                return false;
            for (Int16 i = 0; i < password.Length; i++)
                keyData.password[i] = (Byte)password[i];
            return true;
        }

        /// <summary>
        /// Clears all 64 bytes, then copies up to 64 characters as single bytes. The 8-character
        /// challenge therefore leaves the remaining 56 bytes zero.
        /// </summary>
        private static Boolean InsertDataInKeyData(String data)
        {
            FreeDataInKeyData();
            if (data.Length > 64)
                return false;
            for (Int16 i = 0; i < data.Length; i++)
                keyData.data[i] = (Byte)data[i];
            return true;
        }

        /// <summary>
        /// Copies each character's low byte into ext_data and returns false for strings longer than
        /// 352 characters.
        /// </summary>
        private static Boolean InsertExtDataInKeyData(String extData)
        {
            FreeDataInKeyData();
            if (extData.Length > 352)
                return false;
            for (Int16 i = 0; i < extData.Length; i++)
                keyData.ext_data[i] = (Byte)extData[i];
            return true;
        }

        #endregion
    }
}
