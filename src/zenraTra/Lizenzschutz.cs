/*
 * Runs a license check before the host application continues, at one of two levels. The first
 * level is a per-machine control file under the common application-data folder, which marks a
 * completed first start. The second is an encrypted license file beside the executable, which is
 * decrypted with a password and compared with machine-specific registration texts. Kontrollablauf
 * is the entry point: with Lizenz_Abfrage set it hands over to Lizenzdateikontrolle, otherwise it
 * checks or creates the control file, and when a check fails it opens nested modal dialogs for
 * language, agreement, password or registration in a fixed order, each centered on the owner form.
 * The outer methods and the dialogs share state through static fields: Language selects the row of
 * every text table, Errors counts swallowed exceptions, and the two registration texts feed the
 * registration dialog.
 */
#pragma warning disable 1591
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Security.Cryptography;

namespace zenraTra
{
    /// <summary>
    /// Instances hold only the owner form; everything else lives in static fields, so several
    /// instances share Language, Errors and the registration texts, and the most recent call
    /// decides what the dialogs show.
    /// </summary>
    [CLSCompliant(true)]
    public class LIZENZSCHUTZ
    {
        /// <summary>
        /// Owner for every dialog; each dialog's OnLoad reads Owner.Location and Owner.Size to
        /// center itself, so this form must not be null when a dialog opens.
        /// </summary>
        private readonly Form Aufrufer;

        /// <summary>
        /// One-based language number: 1 German, 2 English, 3 Spanish, 4 Portuguese, 5 Italian, 6
        /// French, as set by the culture checks and by SPRACHE_DIALOG.OnClosed. Every dialog
        /// indexes its text table with Language - 1, so only 1 to 6 give valid rows.
        /// </summary>
        private static int Language;
        /// <summary>
        /// Running count of exceptions swallowed by the catch blocks of this class and of the
        /// dialogs' paint handlers. It is static and the shown code only increments it, so the
        /// value added to catch_Ausnahmen is the total since the type was first used, not only this
        /// call's share.
        /// </summary>
        private static int Errors;
        /// <summary>
        /// Name of the encrypted license file; Kontrollablauf resolves it against
        /// Application.StartupPath, so the file is looked for next to the executable.
        /// </summary>
        private const String Lizenzdateiname = "almezo_Lizenzdatei.bin";
        /// <summary>
        /// Registration text for all users of the machine, built by Lizenzdateikontrolle from the
        /// common application-data path. REGISTRIERUNGS_DIALOG displays it, and a decrypted license
        /// must equal it or Registrierungstext2 to pass.
        /// </summary>
        private static String Registrierungstext;
        /// <summary>
        /// Per-user counterpart of Registrierungstext, built from the local user application-data
        /// path, so a license made from it only verifies in that user's profile.
        /// </summary>
        private static String Registrierungstext2;

        /// <summary>
        /// Only stores the owner; no file is touched and no dialog is shown until Kontrollablauf
        /// runs.
        /// </summary>
        public LIZENZSCHUTZ(Form ownerForm)
        {
            Aufrufer = ownerForm;
        }

        /// <summary>
        /// Returns 0 when the check passes, 1 when the password is rejected or the license does not
        /// verify, 2 when the agreement is refused, 3 when a dialog throws and 4 when the control
        /// file cannot be written. Kontrolle_Ok comes back 0 on failure, 1 when an existing control
        /// file or license matched, 2 after a completed first start. User_Language and
        /// catch_Ausnahmen are written back only by the Lizenz_Abfrage branch and by a completed
        /// first start; the control-file match and every failure return leave them as they were.
        /// </summary>
        public Int32 Kontrollablauf(String[] Passwort, Boolean Lizenz_Abfrage, ref Int32 Kontrolle_Ok, ref Int32 User_Language, ref Int32 catch_Ausnahmen)
        {

            // Full path of the license file; only the Lizenz_Abfrage branch uses it.
            String Dateiname = Path.Combine(Application.StartupPath, Lizenzdateiname);
            // Seeds the shared language with the caller's value. When the delegated check succeeds
            // without a dialog this same value is handed back, while every path that opens dialogs
            // first replaces it with the detected input language.
            Language = User_Language;
            // Starts from "not verified", so every return other than the explicit success paths
            // reports 0.
            Kontrolle_Ok = 0;

            // In this branch only the encrypted license file counts; the control file is neither
            // read nor written.
            if (Lizenz_Abfrage)
            {                   // nur einmalige Abfrage
                // Passwort[0] is read outside any try block, so a null or empty array throws
                // straight to the caller; only this first password is used, as key material for
                // the decryption.
                int status = Lizenzdateikontrolle(Dateiname, Passwort[0], ref Kontrolle_Ok);

                User_Language = Language;
                catch_Ausnahmen = catch_Ausnahmen + Errors;

                // The status from Lizenzdateikontrolle passes through unchanged, so here it is 0,
                // 1, 2 or 3.
                return status;
            }

            #region Kontrolldatei öffnen

            // The control file sits in the shared application-data folder, so one completed first
            // start covers every user of the machine; the file's own path is also part of the
            // content it must hold.
            String kontrolldateiname = Application.CommonAppDataPath + @"\Kontrolldatei.bin";
            // DirectoryInfo is used on a file path; CreationTime works for files too, and for a
            // path that does not exist yet it returns a placeholder time instead of throwing, so
            // this line runs before the file exists.
            DirectoryInfo info = new DirectoryInfo(kontrolldateiname);
            // Expected content: the file's own path, its creation time formatted by ToString() in
            // the current culture, and a trailing "!". A file recreated at another moment carries
            // a different creation time and stops matching, and a change of the culture's date and
            // time format changes the text as well.
            String kontr_zeichenfolge = kontrolldateiname + info.CreationTime.ToString() + "!";

            FileStream fs;
            BinaryReader binReader = null;
            BinaryWriter binWriter = null;

            #region Kontrolldatei existiert -> geschützte Anwendung mit vorhandener Lizenzdatei wird 2. oder n-mal gestartet
            // The outer try only absorbs the failure to open the file, which is the normal case on
            // a first start; control then falls through to the first-start dialogs.
            try
            {
                fs = new FileStream(kontrolldateiname, FileMode.Open, FileAccess.Read);

                try
                {
                    binReader = new BinaryReader(fs);

                    // ReadString reads the length-prefixed string that BinaryWriter.Write(string)
                    // stored at the end of the first start. A mismatch closes the file and falls
                    // through to the first-start sequence, which rewrites it.
                    if (binReader.ReadString().Equals(kontr_zeichenfolge))
                    {
                        // 1 marks a repeat start; 0 is returned at once, with no dialog and
                        // without writing back the language or the error count.
                        Kontrolle_Ok = 1;

                        return 0;
                    }
                }
                catch
                {
                    // An empty or truncated control file makes ReadString throw; the error is
                    // counted and the first-start sequence runs as if there were no file.
                    ++Errors;
                }
                finally  // beends sowohl normal als auch bei catch
                {  
                    // Closing the reader also closes fs; the null check covers a failure inside
                    // the BinaryReader constructor, where binReader keeps its initial null.
                    if (binReader != null)
                        binReader.Close();
                }
            }
            catch
            {
            }

            #endregion  //  Kontrolldatei existiert -> geschützte Anwendung mit vorhandener Lizenzdatei wird 2. oder n-mal gestartet

            #region Kontrolldatei existiert nicht -> geschützte Anwendung wird erstmalig gestartet

            #region Sprach-ID

            // The first guess comes from the input language (the culture of the active keyboard
            // layout), not from the UI culture. Only the first three characters of its English
            // name are compared, ignoring case: "German (Switzerland)" gives "Ger" and language 1,
            // "Portuguese (Brazil)" gives "Por" and language 4, while "Greek" gives "Gre", matches
            // none of the six and falls back to 2.
            String accultureName = Application.CurrentInputLanguage.Culture.EnglishName;

            if (String.Compare(accultureName, 0, "German", 0, 3, true) == 0)
                Language = 1;
            else if (String.Compare( accultureName, 0, "English", 0, 3, true) == 0 )
                Language = 2;
            else if (String.Compare(accultureName, 0, "Spanish", 0, 3, true) == 0)
                Language = 3;
            else if (String.Compare(accultureName, 0, "Portug", 0, 3, true) == 0)
                Language = 4;
            else if (String.Compare(accultureName, 0, "Italian", 0, 3, true) == 0)
                Language = 5;
            else if (String.Compare(accultureName, 0, "French", 0, 3, true) == 0)
                Language = 6;
            else
                Language = 2;
            #endregion

            #region Programmsprache wählen

            try
            {
                // The dialog's result is not checked: SPRACHE_DIALOG reports the choice only by
                // writing Language in its OnClosed, and the following dialogs read it from there.
                // Owner has to be set before ShowDialog because OnLoad centers on it.
                SPRACHE_DIALOG sdlg = new SPRACHE_DIALOG { Owner = Aufrufer };
                // ShowDialog blocks until the user closes the language dialog, so the agreement
                // dialog below already sees the chosen language.
                sdlg.ShowDialog();
                sdlg.Dispose();
            }
            catch
            {
                ++Errors;
                // Any exception from creating or showing this dialog ends the sequence with status
                // 3, with Kontrolle_Ok still 0 and no control file written.
                return 3;
            }
            #endregion

            #region EULA (EndUserLicenceAgreement)

            try
            {
                // Appears in the language just chosen, because LIZENZ_DIALOG.OnLoad reads
                // Language.
                LIZENZ_DIALOG ldlg = new LIZENZ_DIALOG();
                ldlg.Owner = Aufrufer; 
                ldlg.ShowDialog();

                // Only the accept button yields OK. The refuse button, which is also the Enter
                // default of that dialog, yields Cancel and ends the sequence with status 2.
                if (ldlg.DialogResult != DialogResult.OK)         // verweigert
                {
                    ldlg.Dispose();
                    // The form is disposed before returning, so the refusal path releases it too.
                    return 2;
                }
                ldlg.Dispose();
            }
            catch
            {
                ++Errors;
                return 3;
            }
            #endregion

            #region Passwortkontrolle

            try
            {
                // Start and end 1 make the dialog compare the typed text against Passwort[0] only.
                PASSWORT_DIALOG passwortDialog = new PASSWORT_DIALOG(Passwort, 1, 1);
                passwortDialog.Owner = Aufrufer;
                passwortDialog.ShowDialog();

                // The dialog sets its result in its own OnClosed after comparing the entry;
                // reading the property after ShowDialog picks up that value.
                if (passwortDialog.DialogResult != DialogResult.OK)   // Password nicht akzeptiert
                {
                    passwortDialog.Dispose();
                    // With a wrong password no control file is written, so the next start runs the
                    // whole sequence again, including language and agreement.
                    return 1;
                }
                passwortDialog.Dispose();
            }
            catch
            {
                ++Errors;
                return 3;
            }

            #endregion

            #region Kontrolldatei für mehrfachen Anwendungsstart erzeugen

            try 
            { 
                // FileMode.Create truncates an existing file (the mismatch case above) or makes a
                // new one, so afterwards the file holds only the new string.
                fs = new FileStream(kontrolldateiname, FileMode.Create, FileAccess.Write);
                try
                {
                    binWriter = new BinaryWriter(fs);
                    
                    // A fresh DirectoryInfo is needed because the earlier instance cached its
                    // attributes when CreationTime was first read, before this file was created.
                    // Reusing it would store the placeholder or the old time, and the next start
                    // would not match.
                    info = new DirectoryInfo(kontrolldateiname);
                    kontr_zeichenfolge = kontrolldateiname + info.CreationTime.ToString() + "!";

                    // Written in the same length-prefixed format that ReadString expects on the
                    // next start; the creation time read just now becomes the stamp that later
                    // starts compare against.
                    binWriter.Write(kontr_zeichenfolge);
                }
                catch
                {
                    ++Errors;
                    // The finally block below still closes the writer before this status leaves
                    // the method.
                    return 4;
                }
                finally  // beends sowohl normal als auch bei catch
                {  
                    if (binWriter != null)
                        binWriter.Close();
                }
            }
            catch
            {
                // Reached when the file cannot be opened for writing; as with a write failure the
                // status is 4, even though all dialogs were passed.
                ++Errors;
                return 4;
            }
            #endregion

            // 2 tells the caller this was the completing first start, as opposed to 1 for a repeat
            // start found through the control file.
            Kontrolle_Ok = 2;

            // Hands back the language picked in SPRACHE_DIALOG.
            User_Language = Language;
            catch_Ausnahmen = catch_Ausnahmen + Errors;

            // 0 together with Kontrolle_Ok 2 is the only successful result of a first start.
            return 0;

            #endregion

            #endregion
        }

        /// <summary>
        /// Returns 0 with Kontrolle_Ok 1 when the license file decrypts, with Passwort, to one of
        /// the two registration texts. Otherwise it shows the language, agreement and registration
        /// dialogs and returns 1, or 2 on refusal, or 3 when a dialog throws. Finishing the
        /// registration dialog still yields 1, because in this run the license has not verified.
        /// </summary>
        public Int32 Lizenzdateikontrolle(String FileName, String Passwort, ref Int32 Kontrolle_Ok)
        {
            // Both texts are rebuilt on every call and left in the static fields so that
            // REGISTRIERUNGS_DIALOG can display them. Each holds the product name, the version and
            // a folder path separated by single spaces, plus a trailing space; the folder's
            // creation time and "!" are appended next.
            Registrierungstext = Application.ProductName + " " + Application.ProductVersion + " " + Application.CommonAppDataPath + " ";
            Registrierungstext2 = Application.ProductName + " " + Application.ProductVersion + " " + Application.LocalUserAppDataPath + " ";
            // Preset to "not verified"; only the successful comparison below changes it.
            Kontrolle_Ok = 0;

            try
            {
                try
                {
                    // The folder's creation time, written as the integer Windows file time in UTC
                    // (a count of 100-nanosecond intervals), ties the text to this installation's
                    // folder. If reading it fails, the text keeps only name, version and path,
                    // without the trailing "!", and is still shown and compared in that form.
                    DirectoryInfo info = new DirectoryInfo(Application.CommonAppDataPath);
                    Registrierungstext = Registrierungstext + info.CreationTime.ToFileTimeUtc().ToString() + "!";
                }
                catch
                {
                    ++Errors;
                }
                try
                {
                    // Same for the local user folder, which differs from one user profile to the
                    // next.
                    DirectoryInfo info = new DirectoryInfo(Application.LocalUserAppDataPath);
                    Registrierungstext2 = Registrierungstext2 + info.CreationTime.ToFileTimeUtc().ToString() + "!";
                }
                catch
                {
                    ++Errors;
                }

                // Every decryption failure, including a missing license file, comes back as the
                // fixed fallback word instead of an exception.
                String Aktivierungsschluessel = Dekrypt_Aktivierungsschluessel(Passwort, FileName);

                // Ordinal string equality. The fallback word contains no space while both
                // registration texts do, so a failed decryption cannot match.
                if (Aktivierungsschluessel.Equals(Registrierungstext) || Aktivierungsschluessel.Equals(Registrierungstext2))    //  Aktivierung OK
                {
                    Kontrolle_Ok = 1;
                    // Success ends here without any dialog; the language keeps the value the
                    // caller passed in.
                    return 0;
                }
            }
            catch
            {
                // Reached only if something outside the two inner try blocks throws; the error is
                // counted and the dialogs follow.
                ++Errors;
            }

            #region Sprach-ID

            // Same three-letter input-language detection as in Kontrollablauf; the caller's
            // language is discarded from here on.
            String accultureName = Application.CurrentInputLanguage.Culture.EnglishName;

            if (String.Compare(accultureName, 0, "German", 0, 3, true) == 0)
                Language = 1;
            else if (String.Compare(accultureName, 0, "English", 0, 3, true) == 0)
                Language = 2;
            else if (String.Compare(accultureName, 0, "Spanish", 0, 3, true) == 0)
                Language = 3;
            else if (String.Compare(accultureName, 0, "Portug", 0, 3, true) == 0)
                Language = 4;
            else if (String.Compare(accultureName, 0, "Italian", 0, 3, true) == 0)
                Language = 5;
            else if (String.Compare(accultureName, 0, "French", 0, 3, true) == 0)
                Language = 6;
            else
                Language = 2;
            #endregion

            #region Programmsprache wählen

            try
            {
                SPRACHE_DIALOG sdlg = new SPRACHE_DIALOG { Owner = Aufrufer };
                sdlg.ShowDialog();
                sdlg.Dispose();
            }
            catch
            {
                ++Errors;
                return 3;
            }
            #endregion

            #region EULA

            try
            {
                LIZENZ_DIALOG ldlg = new LIZENZ_DIALOG();
                ldlg.Owner = Aufrufer;
                ldlg.ShowDialog();

                if (ldlg.DialogResult != DialogResult.OK)         // verweigert
                {
                    ldlg.Dispose();
                    // Refusing the agreement ends with 2 before the registration texts are shown.
                    return 2;
                }
                ldlg.Dispose();
            }
            catch
            {
                ++Errors;
                return 3;
            }
            #endregion

            #region Registrierung

            try
            {
                // Shows the two registration texts so the user can copy one. OK and any other
                // result both end in status 1 below.
                REGISTRIERUNGS_DIALOG rdlg = new REGISTRIERUNGS_DIALOG();
                rdlg.Owner = Aufrufer;
                if (rdlg.ShowDialog() != DialogResult.OK)
                {
                    rdlg.Dispose();
                    return 1;
                }
                rdlg.Dispose();
            }
            catch
            {
                ++Errors;
                return 3;
            }
            #endregion

            return 1;
        }

        /// <summary>
        /// Reads the license file as 16 bytes of key material, then the IV, then ciphertext, and
        /// decrypts the rest into one length-prefixed string. Any exception ends in the fixed
        /// fallback word, for example a missing file, an empty password, or a wrong key whose
        /// output fails the padding check.
        /// </summary>
        private String Dekrypt_Aktivierungsschluessel(String Passwort, String Dateiname)
        {

            #region Text ueber Dekrypt erstellen

            try
            {
                // Rijndael.Create() uses a 128-bit block with CBC mode and PKCS7 padding by
                // default, so IV.Length is 16 and the header takes 32 bytes in all.
                Rijndael rijndael = Rijndael.Create();
                // FileMode.Open without an access argument opens for reading and writing, so a
                // license file that cannot be opened for writing also ends in the fallback.
                FileStream fs = new FileStream(Dateiname, FileMode.Open);

                byte[] keyString = new byte[16];
                byte[] key = new byte[16];
                byte[] IV = new byte[rijndael.IV.Length];

                // A file shorter than 32 bytes leaves trailing zeros in these buffers and no
                // ciphertext after them, which ends in the fallback.
                fs.Read(keyString, 0, keyString.Length);
                fs.Read(IV, 0, IV.Length);

                // key and keyString are now the same array, so the loop below edits the bytes read
                // from the file in place; positions beyond the password's length keep the file's
                // bytes.
                key = keyString;

                Int32 k = 0;
                // As a do-while loop it writes position 0 before any check, so an empty password
                // throws IndexOutOfRangeException and yields the fallback. At most 16 characters
                // are used; any further characters are ignored.
                do
                {
                    // Convert.ToByte(char) throws for characters above 255, which also ends in the
                    // fallback.
                    key[k] = Convert.ToByte(Passwort[k]);
                    // The sum is cut to one byte: 'A' (65) gives 179, 'z' (122) gives 236, and a
                    // character of value 200 gives 314 - 256 = 58.
                    key[k] = (Byte)(key[k] + 114);
                    k++;
                } while (k < 16 && k < Passwort.Length);

                // A 16-byte key selects 128-bit Rijndael; the IV comes straight from the file
                // header.
                rijndael.Key = key;
                rijndael.IV = IV;

                MemoryStream memStream = new MemoryStream(); // zum Entschluesseln

                // The CryptoStream reads fs from its current position, just after the 32 header
                // bytes, so the ciphertext starts at offset 32.
                CryptoStream cs = new CryptoStream(fs, rijndael.CreateDecryptor(), CryptoStreamMode.Read); // Entschluesselung

                Int32 count = 0;
                Byte[] decryptBytes = new Byte[256];

                // Copies the plaintext in chunks of up to 256 bytes until Read returns 0; padding
                // is checked and removed with the last block.
                do
                {
                    count = cs.Read(decryptBytes, 0, 256);
                    memStream.Write(decryptBytes, 0, count);
                } while (count > 0);

                // The plaintext is expected to start with BinaryWriter's 7-bit-encoded length
                // prefix followed by UTF-8 bytes; ReadString takes exactly one such string and
                // ignores any bytes after it.
                BinaryReader bwrt = new BinaryReader(new MemoryStream(memStream.ToArray()));

                String Text = bwrt.ReadString();

                // Closing the CryptoStream also closes the file stream beneath it.
                cs.Close();
                memStream.Close();
                bwrt.Close();

                return Text;
            }
            catch
            {
                // One fixed word for every failure; Lizenzdateikontrolle depends on it not being
                // equal to a registration text.
                return "Fehler";
            }
            #endregion
        }
        #region Klasse SPRACHE_DIALOG
        /// <summary>
        /// Modal language picker: shows six radio buttons labelled in the current Language,
        /// preselects that language, and on close writes the checked choice back into the shared
        /// Language field. OK is its only button and also its Enter default.
        /// </summary>
        [CLSCompliant(true)]
        protected class SPRACHE_DIALOG : Form
        {
            private Button OK;
            private GroupBox Bedienersprache_groupBox;
            private RadioButton RB_BDS_Deutsch;
            private RadioButton RB_BDS_English;
            private RadioButton RB_BDS_Spanish;
            private RadioButton RB_BDS_Italian;
            private RadioButton RB_BDS_Portuguese;
            private RadioButton RB_BDS_French;

            /// <summary>
            /// Rows are languages (Language - 1); columns are 0 window title, 1 group caption, 2 to
            /// 7 the six language names in the order German, English, Spanish, Portuguese, Italian,
            /// French.
            /// </summary>
            readonly String[,] Sprache_Texte = new String[6, 8];

            /// <summary>
            /// Fills all 48 texts; the German captions set in InitializeComponent are replaced from
            /// this table in OnLoad.
            /// </summary>
            public SPRACHE_DIALOG()
            {

                #region String Ressourcen

                // Row 0 serves Language 1; rows 1 to 5 repeat the same eight columns for Language
                // 2 to 6.
                Sprache_Texte[0, 0] = "Sprachauswahl";
                Sprache_Texte[0, 1] = "Programmsprache";
                Sprache_Texte[0, 2] = "&Deutsch";
                Sprache_Texte[0, 3] = "&Englisch";
                Sprache_Texte[0, 4] = "&Spanisch";
                Sprache_Texte[0, 5] = "&Portugiesisch";
                Sprache_Texte[0, 6] = "&Italienisch";
                Sprache_Texte[0, 7] = "&Französisch";

                Sprache_Texte[1, 0] = "Language-selection";
                Sprache_Texte[1, 1] = "Program-language";
                Sprache_Texte[1, 2] = "&German";
                Sprache_Texte[1, 3] = "&English";
                Sprache_Texte[1, 4] = "&Spanish";
                Sprache_Texte[1, 5] = "&Portuguese";
                Sprache_Texte[1, 6] = "&Italian";
                Sprache_Texte[1, 7] = "&French";

                Sprache_Texte[2, 0] = "El idioma-selección";
                Sprache_Texte[2, 1] = "Programa-idioma";
                Sprache_Texte[2, 2] = "&Alemán";
                Sprache_Texte[2, 3] = "&Inglés";
                Sprache_Texte[2, 4] = "&Español";
                Sprache_Texte[2, 5] = "&Portugués";
                Sprache_Texte[2, 6] = "&Italiano";
                Sprache_Texte[2, 7] = "&Francés";

                Sprache_Texte[3, 0] = "Idioma-seleção";
                Sprache_Texte[3, 1] = "Programa-idioma";
                Sprache_Texte[3, 2] = "&Alemão";
                Sprache_Texte[3, 3] = "&Inglês";
                Sprache_Texte[3, 4] = "&Espanhol";
                Sprache_Texte[3, 5] = "&Português";
                Sprache_Texte[3, 6] = "&Italiano";
                Sprache_Texte[3, 7] = "&Francês";

                Sprache_Texte[4, 0] = "Lingua-selezione";
                Sprache_Texte[4, 1] = "Programma-lingua";
                Sprache_Texte[4, 2] = "&Tedesco";
                Sprache_Texte[4, 3] = "&Inglese";
                Sprache_Texte[4, 4] = "&Spagnolo";
                Sprache_Texte[4, 5] = "&Portoghese";
                Sprache_Texte[4, 6] = "&Italiano";
                Sprache_Texte[4, 7] = "&Francese";

                Sprache_Texte[5, 0] = "La langue sélection";
                Sprache_Texte[5, 1] = "Programme langue";
                Sprache_Texte[5, 2] = "&Allemand";
                Sprache_Texte[5, 3] = "&Anglais";
                Sprache_Texte[5, 4] = "&Espagnol";
                Sprache_Texte[5, 5] = "&Portugais";
                Sprache_Texte[5, 6] = "&Italien";
                Sprache_Texte[5, 7] = "&Français";
                #endregion

                InitializeComponent();
            }

            /// <summary>
            /// All six radio buttons sit in one group box, so checking one clears the others. OK
            /// carries DialogResult.OK, so clicking it closes the modal dialog; with ControlBox off
            /// the title bar has no close box.
            /// </summary>
            private void InitializeComponent()
            {
                OK = new Button();
                Bedienersprache_groupBox = new GroupBox();
                RB_BDS_Deutsch = new RadioButton();
                RB_BDS_English = new RadioButton();
                RB_BDS_Spanish = new RadioButton();
                RB_BDS_Italian = new RadioButton();
                RB_BDS_Portuguese = new RadioButton();
                RB_BDS_French = new RadioButton();
                Bedienersprache_groupBox.SuspendLayout();
                SuspendLayout();
                // 
                // OK
                // 
                OK.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
                OK.DialogResult = DialogResult.OK;
                OK.FlatStyle = FlatStyle.System;
                OK.Location = new Point(85, 117);
                OK.Name = "OK";
                OK.TabIndex = 20;
                OK.Text = "OK";
                // 
                // Bedienersprache_groupBox
                // 
                Bedienersprache_groupBox.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
                Bedienersprache_groupBox.Controls.AddRange(new Control[] {
            RB_BDS_Deutsch,
            RB_BDS_English,
            RB_BDS_Spanish,
            RB_BDS_Italian,
            RB_BDS_Portuguese,
            RB_BDS_French});
                Bedienersprache_groupBox.Location = new Point(8, 8);
                Bedienersprache_groupBox.Name = "Bedienersprache_groupBox";
                Bedienersprache_groupBox.Size = new Size(230, 96);
                Bedienersprache_groupBox.TabIndex = 15;
                Bedienersprache_groupBox.TabStop = false;
                Bedienersprache_groupBox.Text = "Bedienersprache";
                // 
                // RB_BDS_Deutsch
                // 
                RB_BDS_Deutsch.Location = new Point(16, 16);
                RB_BDS_Deutsch.Name = "RB_BDS_Deutsch";
                RB_BDS_Deutsch.Size = new Size(88, 24);
                RB_BDS_Deutsch.TabIndex = 1;
                RB_BDS_Deutsch.TabStop = true;
                RB_BDS_Deutsch.Tag = "";
                RB_BDS_Deutsch.Text = "Deutsch";
                // 
                // RB_BDS_English
                // 
                RB_BDS_English.Location = new Point(112, 16);
                RB_BDS_English.Name = "RB_BDS_English";
                RB_BDS_English.Size = new Size(88, 24);
                RB_BDS_English.TabIndex = 2;
                RB_BDS_English.Text = "Englisch";
                // 
                // RB_BDS_Spanish
                // 
                RB_BDS_Spanish.Location = new Point(16, 40);
                RB_BDS_Spanish.Name = "RB_BDS_Spanish";
                RB_BDS_Spanish.Size = new Size(96, 24);
                RB_BDS_Spanish.TabIndex = 3;
                RB_BDS_Spanish.Text = "Spanisch";
                // 
                // RB_BDS_Portuguese
                // 
                RB_BDS_Portuguese.Location = new Point(112, 40);
                RB_BDS_Portuguese.Name = "RB_BDS_Portuguese";
                RB_BDS_Portuguese.Size = new Size(110, 24);
                RB_BDS_Portuguese.TabIndex = 4;
                RB_BDS_Portuguese.Text = "Portugies.";
                // 
                // RB_BDS_Italian
                // 
                RB_BDS_Italian.Location = new Point(16, 64);
                RB_BDS_Italian.Name = "RB_BDS_Italian";
                RB_BDS_Italian.Size = new Size(88, 24);
                RB_BDS_Italian.TabIndex = 5;
                RB_BDS_Italian.Text = "Italienisch";
                // 
                // RB_BDS_French
                // 
                RB_BDS_French.Location = new Point(112, 64);
                RB_BDS_French.Name = "RB_BDS_French";
                RB_BDS_French.Size = new Size(110, 24);
                RB_BDS_French.TabIndex = 6;
                RB_BDS_French.Text = "Französisch";
                // 
                // SPRACHE_DIALOG
                // 
                AcceptButton = OK;
                AutoScaleBaseSize = new Size(5, 13);
                ClientSize = new Size(246, 152);
                Controls.AddRange(new Control[] {
            OK,
            Bedienersprache_groupBox});
                FormBorderStyle = FormBorderStyle.FixedDialog;
                ControlBox = false;
                ShowInTaskbar = false;
                Name = "SPRACHE_DIALOG";
                StartPosition = FormStartPosition.CenterParent;
                Text = "Sprachauswahl";
                Bedienersprache_groupBox.ResumeLayout(false);
                ResumeLayout(false);
            }


            /// <summary>
            /// Centers on the owner by hand. Example: an owner at (100, 50) with size 800 by 600
            /// and a dialog of 252 by 180 gives X = 100 + 400 - 126 = 374 and Y = 50 + 300 - 90 =
            /// 260.
            /// </summary>
            protected override void OnLoad(EventArgs e)
            {
                // Language must be 1 to 6 here; the culture checks in both outer methods only
                // produce values in that range.
                int i = Language - 1;

                StartPosition = FormStartPosition.Manual;
                Location = new Point(Owner.Location.X + Owner.Size.Width / 2 - Size.Width / 2,
                                     Owner.Location.Y + Owner.Size.Height / 2 - Size.Height / 2);

                // Every language name is shown in the current language, so the list can be read
                // before switching.
                Text = Sprache_Texte[i, 0];
                Bedienersprache_groupBox.Text = Sprache_Texte[i, 1];
                RB_BDS_Deutsch.Text = Sprache_Texte[i, 2];
                RB_BDS_English.Text = Sprache_Texte[i, 3];
                RB_BDS_Spanish.Text = Sprache_Texte[i, 4];
                RB_BDS_Portuguese.Text = Sprache_Texte[i, 5];
                RB_BDS_Italian.Text = Sprache_Texte[i, 6];
                RB_BDS_French.Text = Sprache_Texte[i, 7];

                // Preselects the current language, so the dialog opens with exactly one checked
                // button and OnClosed has a choice to read.
                switch (Language)
                {
                    case 1:
                        RB_BDS_Deutsch.Checked = true;
                        break;
                    case 2:
                        RB_BDS_English.Checked = true;
                        break;
                    case 3:
                        RB_BDS_Spanish.Checked = true;
                        break;
                    case 4:
                        RB_BDS_Portuguese.Checked = true;
                        break;
                    case 5:
                        RB_BDS_Italian.Checked = true;
                        break;
                    case 6:
                        RB_BDS_French.Checked = true;
                        break;
                    default: break;
                }
            }
            /// <summary>
            /// Runs however the dialog closes, so the checked choice takes effect even without a
            /// click on OK; if no button is checked, Language keeps its value.
            /// </summary>
            protected override void OnClosed(EventArgs e)
            {
                if (RB_BDS_Deutsch.Checked)
                    Language = 1;
                else if (RB_BDS_English.Checked)
                    Language = 2;
                else if (RB_BDS_Spanish.Checked)
                    Language = 3;
                else if (RB_BDS_Portuguese.Checked)
                    Language = 4;
                else if (RB_BDS_Italian.Checked)
                    Language = 5;
                else if (RB_BDS_French.Checked)
                    Language = 6;
            }
        }
        #endregion
        #region Klasse LIZENZ_DIALOG
        /// <summary>
        /// Modal agreement dialog: a scrollable panel draws the agreement text of the current
        /// Language above an accept button (OK) and a refuse button (Cancel); the caller treats
        /// anything other than OK as refusal.
        /// </summary>
        [CLSCompliant(true)]
        protected class LIZENZ_DIALOG : Form
        {
            private Button OK;
            private Button Abbrechen;
            private Panel LizenzPanel;

            /// <summary>
            /// Rows are languages; columns are 0 title, 1 accept caption, 2 refuse caption and 4
            /// the agreement body that PanelOnPaint draws.
            /// </summary>
            readonly String[,] Lizenz_Texte = new String[6, 5];

            public LIZENZ_DIALOG()
            {

                // Row 0 serves Language 1; rows 1 to 5 hold the same columns for Language 2 to 6.
                Lizenz_Texte[0, 0] = "Lizenzvertrag";
                Lizenz_Texte[0, 1] = "Ich stimme zu !";
                Lizenz_Texte[0, 2] = "Ich lehne ab !";
                Lizenz_Texte[0, 3] = "";
                Lizenz_Texte[0, 4] = "Endbenutzer-Lizenzvertrag („EULA“) für Software von almezo"
                    + " !\n\nBei diesem Text handelt es sich um eine rechtsverbindliche Vereinbarung"
                    + " zwischen Ihnen und almezo, Dipl.-Ing. R. Pelvalor (kurz almezo), die dieses"
                    + " Programm (Software) entwickelt hat.\n\nLizenzgenehmigung: almezo genehmigt"
                    + " Ihnen eine einfache Lizenz für die Nutzung der Software. Weitere Rechte an der"
                    + " Software erlangen Sie nicht. almezo ist Inhaber aller weiteren Rechte an dieser"
                    + " Software."
                    + "\n\nSie haben das Recht eine Kopie der Software auf einem Einzelrechner zu benutzen;"
                    + " sollten Sie eine Mehrbenutzerlizenz erworben haben, darf die Software auf einem Netzwerk"
                    + " oder mehreren Einzelrechnern installiert werden, wenn Sie sicherstellen, dass die"
                    + " Gesamtzahl der Rechner, auf denen die Software gleichzeitig ablaufen kann, die Anzahl"
                    + " an erworbenen Lizenzen nicht übersteigt."
                    + "\n\nWenn Sie keine Mehrbenutzerlizenz erworben haben, gibt Ihnen diese Lizenz nicht das"
                    + " Recht, die Software auf einen Netzwerkserver oder ein ähnliches Gerät, das Zugriff durch"
                    + " mehrere Rechner ermöglicht, zu installieren oder sie hierauf zu verwenden."
                    + "\n\nKopien: Sie dürfen eine Kopie der Software zu Zwecken der Datensicherung anfertigen. Die"
                    + " Anfertigung weiterer Kopien auf Datenträgern jeder Art ist unzulässig."
                    + "\n\nEinschränkungen: Die Software ist gemäß den gesetzlichen Bestimmungen der Europäischen Union"
                    + " und der Bundesrepublik Deutschland sowie internationaler Abkommen und Verträge geschützt."
                    + "\n\nSie sind nicht berechtigt, die Software an Dritte auszuleihen, zu vermieten oder eine"
                    + " Unterlizenz einzuräumen. Des weiteren dürfen Sie Ihre Lizenzrechte nicht auf Dauer an"
                    + " Dritte übertragen. Sie sind des weiteren nicht berechtigt, die Software zurück zu"
                    + " übersetzen, zu bearbeiten oder sonst zu modifizieren."
                    + "\n\nEine Benutzung oder Vervielfältigung der Software, die gegen die Bestimmungen dieses"
                    + " Vertrages verstößt, stellt eine Verletzung der Urheberrechte und sonstigen Schutzrechte"
                    + " von almezo dar."
                    + "\n\nHaftungseinschränkung: almezo übernimmt keine Haftung für Sach- oder Personenschaden jeder Art,"
                    + " der im Zusammenhang mit der Benutzung der Software entstehen kann."
                    + "\n\nAusland: Die Software darf weltweit verwendet werden."
                    + "\n\nGesamte Vereinbarung: Diese Vereinbarung enthält alle Bestimmungen, die für die Parteien bezüglich"
                    + " der Software verbindlich sind."
                    + "\n\nAllgemeine Bestimmungen: Dieser Vertrag unterliegt den gesetzlichen Bestimmungen der Bundesrepublik"
                    + " Deutschland und wird gemäß dieser Bestimmungen ausgelegt. Änderungen oder Ergänzungen bedürfen zu Ihrer"
                    + " Rechtswirksamkeit eines von Ihnen und von almezo unterzeichneten schriftlichen Dokuments."
                    + " Für alle Streitigkeiten zwischen den Parteien sind ausschließlich die deutschen Gerichte zuständig."
                    + "\n\nSollten eine oder mehrere Bestimmungen dieses Vertrages unwirksam sein oder werden, bleibt die"
                    + " Wirksamkeit des übrigen Vertrages hiervon unberührt."
                    + "\n\nBitte beachten Sie die Datei almezo_EULA.pdf zur Einsichtnahme des Vertragstextes in weiteren Sprachen."
                    + " Bei fehlender Übereinstimmung oder Mehrdeutigkeit innerhalb der Übersetzungen hat der deutsche Vertragstext"
                    + " Rechtsgültigkeit."
                    + "\n\n05.06.2009, almezo, Dipl.-Ing. R. Pelvalor"
                    ;

                Lizenz_Texte[1, 0] = "License-contract";
                Lizenz_Texte[1, 1] = "I agree !";
                Lizenz_Texte[1, 2] = "I refuse !";
                Lizenz_Texte[1, 3] = "";
                Lizenz_Texte[1, 4] = "End-User License Agreement (“EULA”) for Software by almezo !"
                    + "\n\nThis text is a right-binding agreement between you and almezo,"
                    + " Dipl.-Ing. R. Pelvalor (shortly almezo), who has developed this program"
                    + " (software).\n\nLicense-authorization: almezo approves you a simple license"
                    + " for the utilization of the software. Further rights at the software don't attain"
                    + " you. almezo is possessor of all further rights at this software."
                    + "\n\nYou have the right to use a copy of the software on a stand-alone computer;"
                    + " should you have acquired a multiuser-license, the software can be installed on a"
                    + " network or several stand-alone computers if you guarantee that the total number of"
                    + " the computers, on which the software can run out simultaneously, doesn't exceed the"
                    + " number at acquired licenses."
                    + "\n\nIf you have acquired no multiuser-license, this license doesn't give you the right,"
                    + " to install the software on a network-server or a similar appliance, that enables access"
                    + " through several computers or to use it hereupon."
                    + "\n\nCopies: You can prepare a copy of the software to purposes of the data-protection."
                    + " The preparation of further copies on data carriers of each type is inadmissible."
                    + "\n\nRestrictions: The software is protected in accordance with the lawful regulations of the"
                    + " European union and the Federal Republic of Germany as well as international agreements"
                    + " and contracts."
                    + "\n\nYou are not justifiable to lend the software at third to rent or to arrange a sublicense."
                    + " You cannot transfer your license-right the further at third permanently. You are entitled not"
                    + " the further, to translate the software back, to process or to modify otherwise."
                    + "\n\nA use or duplication of the software, that contravenes against the regulations of this contract,"
                    + " represents an injury of the copyrights and other protection-rights of almezo."
                    + "\n\nLiability-restriction: almezo adopts no liability for fact- or person-damage of each type, that can occur in"
                    + " the context with the use of the software."
                    + "\n\nForeign countries: The software can be used world-wide."
                    + "\n\nEntire agreement: This agreement contains all regulations, that are binding for the parties respecting the software."
                    + "\n\nGeneral regulations: This contract is subject to the lawful regulations of the Federal Republic"
                    + " of Germany and is laid out in accordance with these regulations. Alterations or supplements need to your legal-effectiveness a"
                    + " from you and from almezo of signed written document. For all disputes between the parties is responsible excluding the German courts."
                    + "\n\nShould be ineffective one or several regulations of this contract or should become the effectiveness of the remaining contract remains untouched from this."
                    + "\n\nPlease heed the file almezo_EULA.pdf to the inspection of the contract-text in further languages. With lacking"
                    + " agreement or ambiguity within the translations, the German contract-text has validity.\n\n05.06.2009, almezo,"
                    + " Dipl.-Ing. R. Pelvalor";

                Lizenz_Texte[2, 0] = "Licencia-contrato";
                Lizenz_Texte[2, 1] = "¡ Yo acepto !";
                Lizenz_Texte[2, 2] = "¡ Yo discrepo !";
                Lizenz_Texte[2, 3] = "";
                Lizenz_Texte[2, 4] = "El Acuerdo de Licencia de extremo-usuario (“EULA”) para el Software por la almezo !"
                    + "\n\nEste texto es un acuerdo derecho-obligatorio entre usted y almezo,"
                    + " Dipl.-Ing. R. Pelvalor (brevemente la almezo), quién ha desarrollado este programa"
                    + " (el software).\n\nLa licencia-autorización: la almezo lo aprueba una licencia simple"
                    + " para la utilización del software. Los derechos extensos al software no lo logran."
                    + " La almezo está poseedora de todos los derechos extensos en este software."
                    + "\n\nUsted tiene el derecho para usar una copia del software en una computadora autosuficiente;"
                    + " deba usted ha adquirido un multiusuario-licencia, el software puede instalarse en una red o"
                    + " varias computadoras autosuficientes si usted la garantía que el número total de las computadoras"
                    + " en que el software puede correr simultáneamente fuera, no exceda el número a las licencias adquiridas."
                    + "\n\nSi usted no ha adquirido ningún multiusuario-licencia, esta licencia no le da el derecho,"
                    + " instalar el software en un red-servidor o un aparato similar que habilitan el acceso a través"
                    + " de varias computadoras o usarlo a esto."
                    + "\n\nLas copias: Usted puede preparar una copia del software a los propósitos de la datos-protección."
                    + " La preparación de copias extensas en los portadores de los datos de cada tipo es inadmisible."
                    + "\n\nLas restricciones: El software es protegido de acuerdo con las regulaciones legales de la unión"
                    + " europea y la República Federal de Alemania así como los acuerdos internacionales y contratos."
                    + "\n\nUsted no es justificable prestar el software al tercio alquilar o colocar una sublicencia."
                    + " Usted no puede transferir su licencia-derecho el extenso al tercio permanentemente. Usted no se"
                    + " titula el extenso, traducir el software atrás, procesar o modificar por otra parte."
                    + "\n\nUn uso o duplicación del software que contradice contra las regulaciones de este contrato"
                    + " representan una lesión de los derechos de propiedad literaria y otros protección-derechos de almezo."
                    + "\n\nLa obligación-restricción: la almezo no adopta la obligación por el hecho- o persona-daño"
                    + " de cada tipo que puede ocurrir en el contexto con el uso del software."
                    + "\n\nLos países extranjeros: El software puede usarse a nivel mundial."
                    + "\n\nEl acuerdo entero: Este acuerdo contiene todas las regulaciones que están ligando para las fiestas"
                    + " que respetan el software."
                    + "\n\nLas regulaciones generales: Este contrato está sujeto a las regulaciones legales de la República"
                    + " Federal de Alemania y se pone de acuerdo con estas regulaciones. Alteraciones o necesidad de los suplementos"
                    + " a su legal-efectividad un de usted y de la almezo de documento escrito firmado. Para todas las disputas"
                    + " entre las fiestas es el excluyendo responsable las cortes alemanas."
                    + "\n\nDeba ser ineficaz o varias regulaciones de este contrato o deba vólverse, la efectividad del contrato restante"
                    + " permanece intacta de esto."
                    + "\n\nPor favor considere el archivo almezo_EULA.pdf a la inspección del contrato-texto en los idiomas extensos."
                    + " Con acuerdo carente o ambigüedad dentro de las traducciones, el contrato-texto alemán tiene la validez."
                    + "\n\n05.06.2009, almezo, Dipl.-Ing. R. Pelvalor";

                Lizenz_Texte[3, 0] = "Licença-contrato";
                Lizenz_Texte[3, 1] = "Eu aceito !";
                Lizenz_Texte[3, 2] = "Eu discordo !";
                Lizenz_Texte[3, 3] = "";
                Lizenz_Texte[3, 4] = "Acordo de Licença de fim-usuário (“EULA”) para Software através de almezo !"
                    + "\n\nEste texto é um acordo direito-que liga entre você e almezo, Dipl.-Ing. R. Pelvalor"
                    + " (brevemente almezo), que desenvolveu este programa (software).\n\nLicença-autorização:"
                    + " almezo o aprova uma licença simples para a utilização do software. Propriedades adicionais"
                    + " ao software não o atingem. almezo é a possuidora de todos os direitos adicionais a este software."
                    + "\n\nVocê tem o direito para usar uma cópia do software em um computador estar de pé-só; deva você"
                    + " adquiriu uma multiuser-licença, o software pode ser instalado em uma rede ou vários computadores"
                    + " estar de pé-sós se você garantia que o número total dos computadores nos quais o software pode"
                    + " correr simultaneamente fora, não exceda o número a licenças adquiridas."
                    + "\n\nSe você não adquiriu nenhuma multiuser-licença, esta licença não lhe dá o direito,"
                    + " instalar o software em um rede-servidor ou uma aplicação semelhante que habilitam acesso"
                    + " por vários computadores ou usar isto depois disto."
                    + "\n\nCópias: Você pode preparar uma cópia do software a propósitos da dados-proteção. A preparação"
                    + " de cópias adicionais em portadores de dados de cada tipo é inadmissível."
                    + "\n\nRestrições: O software é protegido conforme os regulamentos legais da união européia e a República"
                    + " Federal de Alemanha como também acordos internacionais e contratos."
                    + "\n\nVocê não é justificável para emprestar o software a terço alugar ou organizar um sublicense. Você"
                    + " não pode transferir seu licença-direito o adicional a terço permanentemente. Você não é intitulado"
                    + " o adicional, traduzir o software atrás, processar ou modificar caso contrário."
                    + "\n\nUm uso ou duplicação do software que infringe contra os regulamentos deste contrato representam"
                    + " um dano dos direito autorais e outros proteção-direitos de almezo."
                    + "\n\nResponsabilidade-restrição: almezo não adota nenhuma responsabilidade por fato- ou pessoa-dano"
                    + " de cada tipo que pode acontecer no contexto com o uso do software."
                    + "\n\nPaíses estrangeiros: O software pode ser usado mundial."
                    + "\n\nAcordo inteiro: Este acordo contém todos os regulamentos que estão ligando para as festas com respeito"
                    + " ao software."
                    + "\n\nRegulamentos gerais: Este contrato está sujeito aos regulamentos legais da República Federal de Alemanha"
                    + " e é disposto conforme estes regulamentos. Alterações ou suplementos precisam a sua legal-efetividade um"
                    + " de você e de almezo de documento escrito assinado. Para todas as disputas entre as festas é excluindo"
                    + " responsável os tribunais alemães."
                    + "\n\nDeva ser ineficaz ou vários regulamentos deste contrato ou deva se tornar, a efetividade do contrato"
                    + " restante permanece intata disto."
                    + "\n\nPor favor atenda a o arquivo almezo_EULA.pdf para a inspeção do contrato-texto em idiomas adicionais."
                    + " Com acordo necessitado ou ambigüidade dentro das traduções, o contrato-texto alemão tem validez."
                    + "\n\n05.06.2009, almezo, Dipl.-Ing. R. Pelvalor";

                Lizenz_Texte[4, 0] = "Licenza-contratto";
                Lizenz_Texte[4, 1] = "Io accetto !";
                Lizenz_Texte[4, 2] = "Io rifiuto !";
                Lizenz_Texte[4, 3] = "";
                Lizenz_Texte[4, 4] = "Accordo della Licenza del fine-utente (“EULA”) per Software da almezo !"
                    + "\n\nQuesto testo è un accordo giusto-vincolante tra Lei e almezo, Dipl.-Ing. R. Pelvalor"
                    + " (brevemente almezo) che ha sviluppato questo programma (il software).\n\nLicenza-concessione:"
                    + " almezo L'approva una semplice licenza per l'utilizzazione del software. Gli ulteriori diritti"
                    + " al software non La raggiungono. almezo è possessore di tutti gli ulteriori diritti a questo software."
                    + "\n\nLei ha diritto ad usare una copia del software su un bancarella-da solo il computer; debba Lei ha"
                    + " acquisito una multiuser-licenza, il software può essere installato su una rete o molto bancarella-da solo"
                    + " i computer se Lei la garanzia che il numero totale dei computer sul quale il software può correre simultaneamente"
                    + " fuori, non ecceda il numero a licenze acquisito."
                    + "\n\nSe Lei non ha acquisito multiuser-licenza, questa licenza non gli dà la destra,"
                    + " installare il software su un rete-sistema di servizio o un apparecchio simile che abilitano accesso"
                    + " attraverso molti computer o usarlo al che."
                    + "\n\nCopie: Lei può preparare una copia del software a scopi della dati-protezione. La preparazione"
                    + " di favorisca copie su corrieri di dati di ogni tipo è inammissibile."
                    + "\n\nRestrizioni: Il software è protegguto in concordanza con le regolamentazioni legali dell'unione"
                    + " europea e la Repubblica Federale della Germania così come accordi internazionali e contratti."
                    + "\n\nLei non è giustificabile per prestare il software a terzo per affittare o sistemare un sublicense. Lei"
                    + " non può trasferire Suo licenza-giusto l'ulteriore a terzo permanentemente. Lei non è intitolato l'ulteriore,"
                    + " tradurre di nuovo il software, citare o cambiare altrimenti."
                    + "\n\nUn uso o duplicazione del software che contravviene a contro le regolamentazioni di questo contratto"
                    + " rappresenta un danno dei diritto d'autore e le altre protezione-destre di almezo."
                    + "\n\nResponsabilità-restrizione: almezo non adotta responsabilità per fatto- o persona-danno di ogni tipo"
                    + " che può accadere nel contesto con l'uso del software."
                    + "\n\nPaesi stranieri: Il software può essere usato mondiale."
                    + "\n\nAccordo intero: Questo accordo contiene tutte le regolamentazioni che stanno legando per le feste"
                    + " che rispettano il software."
                    + "\n\nRegolamentazioni generali: Questo contratto è soggetto alle regolamentazioni legali della Repubblica"
                    + " Federale della Germania e è posato fuori in concordanza con queste regolamentazioni. Le modifiche"
                    + " o bisogno di supplementi alla Sua legale efficacia un da Lei e da almezo di documento scritto e firmato."
                    + " Per tutte le dispute tra le feste è escludendo responsabile le corti tedesche."
                    + "\n\nDebba essere l'inefficace o molte regolamentazioni di questo contratto o debba divenire, l'efficacia dei"
                    + " resti di contratto rimanenti intatto da questo."
                    + "\n\nPer favore tenga conto dell'archivio almezo_EULA.pdf all'ispezione del contratto-testo nelle ulteriori"
                    + " lingue. Col mancando accordo o l'ambiguità all'interno delle traduzioni, il contratto-testo tedesco ha la validità."
                    + "\n\n05.06.2009, almezo, Dipl.-Ing. R. Pelvalor";

                Lizenz_Texte[5, 0] = "Contrat de licence";
                Lizenz_Texte[5, 1] = "Je consens !";
                Lizenz_Texte[5, 2] = "Je refuse !";
                Lizenz_Texte[5, 3] = "";
                Lizenz_Texte[5, 4] = "Terminez l'utilisateur contrat de license (“EULA”) pour Logiciel par almezo"
                    + "\n\nCe texte est un accord bon obligatoire entre vous et almezo, Dipl. Ing. R. Pelvalor"
                    + " (court almezo), qui a développé ce programme (logiciel).\n\nAccordez un permis à l'autorisation:"
                    + " le almezo vous approuve une licence simple pour l'utilisation du logiciel. Les droits"
                    + " supplémentaires au logiciel ne vous atteignent pas. le almezo est propriétaire de tous les"
                    + " droits supplémentaires à ce logiciel."
                    + "\n\nVous avez le droit d'utiliser une copie du logiciel sur un ordinateur autonome; devez vous"
                    + " avez acquis une licence multiutilisateure, le logiciel peut être installé sur un réseau ou plusieurs"
                    + " ordinateurs autonomes si vous garantie qui le nombre total des ordinateurs sur que le logiciel"
                    + " peut courir dehors simultanément, ne dépassez pas le nombre à licences achetées."
                    + "\n\nSi vous n'avez acquis aucune licence multiutilisateure, cette licence ne vous donne pas le droit,"
                    + " installer le logiciel sur un réseau serveur ou un semblable appareil qui permettent l'accès"
                    + " à travers plusieurs ordinateurs ou l'utiliser sur ce."
                    + "\n\nLes copies: Vous pouvez préparer une copie du logiciel à buts de la données protection. La"
                    + " préparation de copies supplémentaires sur porteurs du données de chaque type est inadmissible."
                    + "\n\nLes restrictions: Le logiciel est protégé conformément aux règlements légaux de l'union européenne"
                    + " et la République Fédérale d'Allemagne aussi bien qu'accords internationaux et contrats."
                    + "\n\nVous n'êtes pas justifiable de prêter le logiciel à troisièmes louer ou arranger un sous-licence."
                    + " Vous ne pouvez pas transférer votre licence droit le supplémentaire à troisièmes en permanence. À vous"
                    + " n'êtes pas donnés le droit le supplémentaire, traduire le logiciel en arrière, traiter ou"
                    + " modifier autrement."
                    + "\n\nUn usage ou reproduction du logiciel qui enfreint contre les règlements de ce contrat représentent"
                    + " une blessure des copyrights et autre protection redresse de almezo."
                    + "\n\nLa responsabilité restriction: le almezo n'adopte aucune responsabilité pour fait- ou"
                    + " personne dégât de chaque type qui peut se produire dans le contexte avec l'usage du logiciel."
                    + "\n\nLes pays étrangers: Le logiciel peut être utilisé mondial."
                    + "\n\nL'accord entier: Cet accord contient tous les règlements qui lient pour les partis en ce qui concerne"
                    + " le logiciel."
                    + "\n\nLes règlements généraux: Ce contrat est soumis aux règlements légaux de la République Fédérale"
                    + " d'Allemagne et est présenté conformément à ces règlements. Modifications ou besoin des suppléments à"
                    + " votre efficacité légale un de vous et de almezo de document écrit avec signe. Pour tous les"
                    + " différends entre les partis est responsable à l'exclusion des cours allemandes."
                    + "\n\nDevez être inefficace ou plusieurs règlements de ce contrat ou devez devenir, l'efficacité des restant"
                    + " restes du contrat non touché de ceci."
                    + "\n\nS'il vous plaît faites attention à le dossier almezo_EULA.pdf à l'inspection du contrat texte dans les"
                    + " langues supplémentaires. Avec manquer d'accord ou ambiguïté dans les traductions, le contrat texte allemand"
                    + " a la validité.\n\n05.06.2009, almezo, Dipl.-Ing. R. Pelvalor"
                    ;


            InitializeComponent();
            }

            /// <summary>
            /// The panel is sized from the form's Width and Height as they are at that moment,
            /// before ClientSize is set, and is docked to the top; the two buttons sit near the
            /// bottom edge. AcceptButton is the refuse button, so Enter declines the agreement and
            /// only a click on the accept button returns OK.
            /// </summary>
            private void InitializeComponent() 
            {
                OK = new Button();
                Abbrechen = new Button();
                LizenzPanel = new Panel();

                LizenzPanel.Parent = this;
                LizenzPanel.AutoScroll = true;
                LizenzPanel.BackColor = Color.Crimson;
                LizenzPanel.Size = new Size(Width, Height - 50);
                LizenzPanel.Dock = DockStyle.Top;
                LizenzPanel.Paint += PanelOnPaint;

                SuspendLayout();

                //  
                // OK
                // 
                OK.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
                OK.DialogResult = DialogResult.OK;
                OK.FlatStyle = FlatStyle.System;
                OK.Size = new Size(95, 24);
                OK.Location = new Point(130, 263);
                OK.Name = "OK";
                OK.TabIndex = 21;
                OK.Text = "Ich stimme zu";
                // 
                // Abbrechen
                // 
                Abbrechen.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
                Abbrechen.DialogResult = DialogResult.Cancel;
                Abbrechen.FlatStyle = FlatStyle.System;
                Abbrechen.Size = new Size(95, 24);
                Abbrechen.Location = new Point(20, 263);
                Abbrechen.Name = "Abbrechen";
                Abbrechen.TabIndex = 20;
                Abbrechen.Text = "Ich lehne ab";
                // 
                // LIZENZ_DIALOG
                // 
                AcceptButton = Abbrechen;
                AutoScaleBaseSize = new Size(5, 13);
                ClientSize = new Size(250, 300);
                Controls.AddRange(new Control[] {
            OK,
            Abbrechen,
            LizenzPanel});
                FormBorderStyle = FormBorderStyle.FixedDialog;
                ControlBox = false;
                Name = "LIZENZ_DIALOG";
                StartPosition = FormStartPosition.CenterParent;
                Text = "Lizenzvertrag";
                ResumeLayout(false);
            }

            /// <summary>
            /// Same owner-centering as SPRACHE_DIALOG; then the title and both button captions come
            /// from the row for Language.
            /// </summary>
            protected override void OnLoad(EventArgs e)
            {
                int i = Language - 1;

                StartPosition = FormStartPosition.Manual;
                Location = new Point(Owner.Location.X + Owner.Size.Width / 2 - Size.Width / 2,
                                     Owner.Location.Y + Owner.Size.Height / 2 - Size.Height / 2);

                Text = Lizenz_Texte[i, 0];
                OK.Text = Lizenz_Texte[i, 1];
                Abbrechen.Text = Lizenz_Texte[i, 2];
            }
            /// <summary>
            /// Draws the agreement body into the panel and keeps the panel's scroll range in step
            /// with it on every paint.
            /// </summary>
            protected void PanelOnPaint(object kontr, PaintEventArgs pea)
            {
                try
                {
                    Point scrollPoint = LizenzPanel.AutoScrollPosition;

                    using (Font font = new Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Pixel))
                    {
                        // Measures the text wrapped to the panel's client width; the height is
                        // what the scroll range is built from.
                        SizeF Groesse = pea.Graphics.MeasureString(Lizenz_Texte[Language - 1, 4], font, LizenzPanel.ClientSize.Width);
                        // Example: a text measured 1200 pixels high gives a scroll range of 1250,
                        // so the last lines can be scrolled fully into view.
                        Groesse.Height += 50;          // Platz für letzte Zeilen
                        // AutoScrollMinSize taller than the panel makes the panel show a vertical
                        // scrollbar.
                        LizenzPanel.AutoScrollMinSize = new Size(LizenzPanel.ClientSize.Width, (int)Groesse.Height);

                        using (Brush brush = new SolidBrush(Color.Black))
                        {
                            // AutoScrollPosition is zero or negative once scrolled, so drawing
                            // from it moves the text up: after scrolling 300 pixels down the
                            // rectangle starts at y = -300 and the line that was at 300 appears at
                            // the top.
                            Rectangle rect = new Rectangle(scrollPoint.X, scrollPoint.Y, LizenzPanel.ClientSize.Width, (int)Groesse.Height);
                            pea.Graphics.DrawString(Lizenz_Texte[Language - 1, 4], font, brush, rect);
                        }
                    }
                }
                catch
                {
                    // Paint failures are counted and otherwise ignored, so the dialog stays open.
                    ++Errors;
                }
            }
        }
        #endregion
        #region Klasse PASSWORT_DIALOG
        /// <summary>
        /// Modal password prompt: on close the entry is compared with a range of the passwords
        /// handed in, and the dialog result becomes OK on a match or Cancel otherwise, with a
        /// message box for a wrong entry.
        /// </summary>
        [CLSCompliant(true)]
        protected class PASSWORT_DIALOG : Form
        {
            private Button OK;
            private TextBox PwTextBox;
            private Panel PasswortDialogPanel;

            /// <summary>
            /// The caller's array itself; OnLoad reads element 0 and OnClosed reads the configured
            /// range.
            /// </summary>
            private readonly String[] KontrollPw;
            /// <summary>
            /// Zero-based inclusive bounds of the range compared in OnClosed; both stay 0 unless
            /// the constructor receives values of at least 1.
            /// </summary>
            private readonly int PwStartIndex = 0;
            private readonly int PwEndeIndex = 0;

            /// <summary>
            /// Rows are languages; columns are 0 title, 1 message for a wrong entry and 2 the
            /// instruction drawn in the panel.
            /// </summary>
            readonly String[,] Passwort_Texte = new String[6, 3];

            public PASSWORT_DIALOG(String[] Passwort, Int32 PwStart, Int32 PwEnde)
            {
                // Row 0 serves Language 1; rows 1 to 5 repeat the three columns for Language 2 to
                // 6.
                Passwort_Texte[0, 0] = "Passwortkontrolle";
                Passwort_Texte[0, 1] = "Fehlerhafte Passworteingabe";
                Passwort_Texte[0, 2] = "Bitte geben Sie das auf der Rechnung oder in der" 
                    + " Rechnungsdatei angegebene Kennwort in die Eingabezeile ein."
                    + "\nBeachten Sie hierbei die Rechtschreibung jedes einzelnen Buchstaben.";

                Passwort_Texte[1, 0] = "Password-control";
                Passwort_Texte[1, 1] = "Faulty Password input";
                Passwort_Texte[1, 2] = "Please input that on the invoice or in the invoice-file"
                    + " stated password into the input-line."
                    + "\nHeed the orthography any lone character on this occasion.";

                Passwort_Texte[2, 0] = "Contraseña-control";
                Passwort_Texte[2, 1] = "La entrada de la Contraseña defectuosa";
                Passwort_Texte[2, 2] = "Por favor la entrada eso en la factura o en el" 
                    + " factura-archivo la contraseña declaró en el entrada-línea."
                    + "\nLa Atención la ortografía cualquier solo carácter en esta ocasión.";

                Passwort_Texte[3, 0] = "Contra-senha-controle";
                Passwort_Texte[3, 1] = "Contribuição de Contra-senha defeituosa";
                Passwort_Texte[3, 2] = "Por favor introduzir isso na conta ou no conta-arquivo" 
                    + " contra-senha declarou no entrada-linha.\nCuidado a ortografia qualquer"
                    + " solitário caráter nesta ocasião.";

                Passwort_Texte[4, 0] = "Parola d'ordine-controlli";
                Passwort_Texte[4, 1] = "Immissione dati di Parola d'ordine difettosa";
                Passwort_Texte[4, 2] = "Per favore l'immissione dati che sul conto o nella conto-archivio" 
                    + " parola d'ordine affermò nell'entrata-linea.\nL'Attenzione l'ortografia alcun"
                    + " carattere solo su questa occasione.";

                Passwort_Texte[5, 0] = "Mot de passe contrôle";
                Passwort_Texte[5, 1] = "L'entrée du Mot de passe défectueuse";
                Passwort_Texte[5, 2] = "S'il vous plaît entrée cela sur le billet ou dans le billet" 
                    + " fichier le mot de passe a affirmé dans l'entrée ligne.\nFaites attention à"
                    + " l'orthographe tout caractère solitaire à cette occasion.";

                KontrollPw = Passwort;

                // PwStart and PwEnde are one-based and values below 1 leave the index at 0.
                // Example: (1, 1) compares element 0 only, (1, 3) compares elements 0 to 2.
                if (PwStart >= 1)
                    PwStartIndex = PwStart - 1;

                if (PwEnde >= 1)
                    PwEndeIndex = PwEnde - 1;

                InitializeComponent();
            }

            /// <summary>
            /// OK carries DialogResult.Ignore, which closes the dialog and leaves OnClosed to
            /// replace the result with OK or Cancel. The instruction panel joins the form through
            /// its Parent property and gets its bounds in OnLoad.
            /// </summary>
            private void InitializeComponent()
            {
                OK = new Button();
                PwTextBox = new TextBox();
                PasswortDialogPanel = new Panel();

                SuspendLayout();

                // 
                // OK
                // 
                OK.Anchor = (AnchorStyles.Top | AnchorStyles.Left);
                OK.DialogResult = DialogResult.Ignore;
                OK.FlatStyle = FlatStyle.System;
                OK.Location = new Point(83, 45);
                OK.Size = new Size(34, 24);
                OK.Name = "OK";
                OK.TabIndex = 20;
                OK.Text = "OK";
                // 
                // PwTextBox
                // 
                PwTextBox.BackColor = Color.Crimson;
                PwTextBox.Anchor = (AnchorStyles.Top | AnchorStyles.Left);
                PwTextBox.Location = new Point(50, 16);
                PwTextBox.Size = new Size(100, 24);
                PwTextBox.TabIndex = 1;
                // 
                // PasswortDialogPanel
                // 
                PasswortDialogPanel.BackColor = Color.BurlyWood;
                PasswortDialogPanel.BorderStyle = BorderStyle.Fixed3D;
                PasswortDialogPanel.Parent = this;
                PasswortDialogPanel.Paint += PasswortDialogPanelOnPaint;

                // 
                // PASSWORT_DIALOG
                // 
                AcceptButton = OK;
                AutoScaleBaseSize = new Size(5, 13);
                ClientSize = new Size(200, 200);
                Controls.AddRange(new Control[] {
            OK,
            PwTextBox});
                FormBorderStyle = FormBorderStyle.FixedDialog;
                ControlBox = false;
                Name = "PASSWORT_DIALOG";
                StartPosition = FormStartPosition.CenterParent;
                Text = "Passwortkontrolle";
                ResumeLayout(false);
            }

            /// <summary>
            /// Owner-centering as in the other dialogs, then the title for the current Language.
            /// </summary>
            protected override void OnLoad(EventArgs e)
            {
                int i = Language - 1;

                StartPosition = FormStartPosition.Manual;
                Location = new Point(Owner.Location.X + Owner.Size.Width / 2 - Size.Width / 2,
                                     Owner.Location.Y + Owner.Size.Height / 2 - Size.Height / 2);

                Text = Passwort_Texte[i, 0];

                // Puts the instruction panel 6 pixels under the OK button: with the designer
                // values y = 45 + 24 + 6 = 75 and the panel is 200 - 75 - 4 = 121 pixels high.
                int y = OK.Location.Y + OK.Size.Height + 6;
                PasswortDialogPanel.Bounds = new Rectangle(4, y, ClientSize.Width - 8, ClientSize.Height - y - 4);

                // When the first expected password is the literal "Testversion", the field is
                // prefilled, so pressing Enter accepts it without typing.
                if (KontrollPw[0].Equals("Testversion"))
                    PwTextBox.Text = "Testversion";
            }
            /// <summary>
            /// Draws the instruction centered in bold; the rectangle is computed from this dialog's
            /// Width and Height, not from the panel's size.
            /// </summary>
            protected void PasswortDialogPanelOnPaint(object kontr, PaintEventArgs pea)
            {
                try
                {
                    Rectangle rect = new Rectangle(3, 3, Width - 30, Height - 10);

                    using (StringFormat sf = new StringFormat() { Alignment = StringAlignment.Center })
                    {
                        Font CfontS = new Font("Arial", 12f, FontStyle.Bold, GraphicsUnit.Pixel);

                        pea.Graphics.DrawString(Passwort_Texte[Language - 1, 2], CfontS, Brushes.Black, rect, sf);
                        CfontS.Dispose();
                    }
                }
                catch
                {
                    // Counted and otherwise ignored, as in the other paint handlers.
                    ++Errors;
                }
            }

            // Eingegebenes Passwort mit den uebergebenen Passwoertern vergleichen
            protected override void OnClosed(EventArgs e)
            {
                // i doubles as the result: the loop stops at the first exact, case-sensitive
                // match, otherwise it ends at PwEndeIndex + 1. Example: range 0 to 0 with entry
                // "abc" against "abc" stops at i = 0 and yields OK; a different entry leaves i = 1
                // and yields Cancel.
                Int32 i;

                for (i = PwStartIndex; i <= PwEndeIndex; i++)
                    if (PwTextBox.Text.Equals(KontrollPw[i]))
                        break;

                if (i <= PwEndeIndex)
                {
                    // DialogResult is assigned after the close has begun; the caller reads the
                    // property after ShowDialog returns and so sees this value.
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    // The message box appears while the dialog is closing, and the caller then
                    // ends with status 1, so there is no second attempt in the same run.
                    DialogResult = DialogResult.Cancel;

                    // Inkorrekte Eingabe
                    MessageBox.Show(Passwort_Texte[Language - 1, 1], Passwort_Texte[Language - 1, 0]);
                }
            }
        }
        #endregion
        #region Klasse REGISTRIERUNGS_DIALOG
        /// <summary>
        /// Modal registration dialog: two radio buttons choose between the all-users and the
        /// per-user registration text, a label shows the chosen text, and COPY puts it on the
        /// clipboard and closes with OK. A scrollable panel at the bottom draws the instructions.
        /// </summary>
        [CLSCompliant(true)]
        protected class REGISTRIERUNGS_DIALOG : Form
        {
            private Button OK;
            private RadioButton RB_Alle;
            private RadioButton RB_Einer;
            private Label RegistrierungsschlusselLabel;
            private Panel RegistrierungsDialogPanel;

            /// <summary>
            /// Rows are languages; columns are 0 title, 1 instruction body, 2 all-users caption and
            /// 3 current-user caption.
            /// </summary>
            readonly String[,] Registrierungs_Texte = new String[6, 4];

            public REGISTRIERUNGS_DIALOG()
            {
                // Row 0 serves Language 1; rows 1 to 5 hold the same four columns for Language 2
                // to 6.
                Registrierungs_Texte[0, 0] = "Registrierungsschlüssel";
                Registrierungs_Texte[0, 1] = "Nach dem Erwerb des Programms muss der Registrierungsschlüssel in die"
                    + " Zwischenablage kopiert und unverändert mit den Tasten Strg+V in eine E-Mail eingefügt werden."
                    + "\nSenden Sie diese E-Mail mit Ihrem Namen bitte an Lizenz@softwerkstatt.example oder"
                    + " Lizenz@spielestudio.example.\n\nSie erhalten danach von uns die Lizenzdatei als Anhang einer E-Mail!"
                    + "\n\nWeitere Hinweise !\n\nDurch den Registrierungsschlüssel wird das Laufwerk des Betriebssystems und"
                    + " bei einer Einzelregistrierung auch der Benutzername zur Ausführung der Anwendung festgelegt."
                    + "\n\nWird eine dieser Angaben verändert, kann die Anwendung nicht mehr in der Vertriebsversion gestartet"
                    + " werden. Da dieses von uns nicht kontrolliert werden kann, muss deshalb von Ihnen eine neue Lizenz"
                    + " angefordert werden. Hierbei gewähren wir auch Mehrfachlizenzen.";
                Registrierungs_Texte[0, 2] = "für alle Benutzer an diesem Computer";
                Registrierungs_Texte[0, 3] = "nur für mich an diesem Computer";

                Registrierungs_Texte[1, 0] = "Registration-key";
                Registrierungs_Texte[1, 1] = "After the acquisition of the program, the registration-key has to be"
                    + " copied into the clipboard and with the buttons Strg+V unchanged inserted into an e-mail."
                    + "\nPlease send these e-mail with your name to Lizenz@softwerkstatt.example or Lizenz@spielestudio.example."
                    + "\n\nYou get after it from us the license-file as appendix of an e-mail!\n\nFurther Hints!"
                    + "\n\nThrough the registration-key is fixed the drive of the operating system and with"
                    + " a single-registration also the user-name to the execution of the application."
                    + "\n\n If one of these declarations is changed, the application can no longer be started"
                    + " in the distribution-version. Because this cannot be controlled by us, a new license must"
                    + " therefore be ordered by you. On this occasion we grant also multiple-licenses.";
                Registrierungs_Texte[1, 2] = "for all users at this computer";
                Registrierungs_Texte[1, 3] = "only for me at this computer";

                Registrierungs_Texte[2, 0] = "Registro-llave";
                Registrierungs_Texte[2, 1] = "Después de la adquisición del programa, el registro-llave tiene que ser"
                    + " copiado en el espacio del enterrar-almacenamiento e con los teclas Strg+V inalterado insertó en"
                    + " un correo electrónico."
                    + "\nPor favor envía éstos mandan electrónicamente con su nombre a Lizenz@softwerkstatt.example o"
                    + " Lizenz@spielestudio.example.\n\n¡Usted recibe después de él de nosotros el licencia-archivo como el"
                    + " apéndice de un correo electrónico!\n\nLas Indirectas extensas!\n\nA través del registro-llave"
                    + " es fijo el unidad de disco del sistema operativo y con un solo-registro también el usuario-nombre"
                    + " a la ejecución de la aplicación."
                    + "\n\nSi se cambia uno de estas declaraciones, la aplicación ya no puede empezarse en la"
                    + " distribución-versión. Porque esto no puede controlarse por nosotros, una nueva licencia"
                    + " debe pedirse por consiguiente por usted. En esta ocasión nosotros concedemos también los"
                    + " múltiple-licencia.";
                Registrierungs_Texte[2, 2] = "para todos los usuarios a esta computadora";
                Registrierungs_Texte[2, 3] = "sólo para mí a esta computadora";

                Registrierungs_Texte[3, 0] = "Inscrição-chave";
                Registrierungs_Texte[3, 1] = "Depois da aquisição do programa, o inscrição-chave tem que ser copiado"
                    + " no espaço de enterrar-armazenamento e com os teclas Strg+V inalterado inseriu em um e-mail."
                    + "\nPor favor envie estes e-mail com seu nome a Lizenz@softwerkstatt.example ou Lizenz@spielestudio.example."
                    + "\n\nVocê obtém depois disto de nós o licença-arquivo como apêndice de um e-mail!\n\nSugestões"
                    + " adicionais!\n\nPelo inscrição-chave é fixo o drive do sistema operacional e com um único-inscrição"
                    + " também o usuário-nome para a execução da aplicação."
                    + "\n\nSe um destas declarações é mudado, a aplicação já não pode ser começada na distribuição-versão."
                    + " Porque isto não pode ser controlado por nós, uma licença nova deve ser ordenada então por você."
                    + " Nesta ocasião nós concedemos também múltiplo-licenças.";
                Registrierungs_Texte[3, 2] = "para todos os usuários a este computador";
                Registrierungs_Texte[3, 3] = "só para mim a este computador";

                Registrierungs_Texte[4, 0] = "Registrazione-chiave";
                Registrierungs_Texte[4, 1] = "Dopo l'acquisizione del programma, la registrazione-chiave deve essere"
                    + " copiata nello spazio di sotterrare-deposito ed coi tastos Strg+V immutato inserì in un e-mail."
                    + "\nPer favore spedisca e-mail questi col Suo nome a Lizenz@softwerkstatt.example o Lizenz@spielestudio.example."
                    + "\n\nLei ottiene dopo lui da noi la licenza-file come appendice di un e-mail!\n\nUlteriori indicazioni!"
                    + "\n\nAttraverso la registrazione-chiave la drive del sistema operativo e con un singolo-registrazione anche"
                    + " l'utente-nome se fissa all'esecuzione della applicazione."
                    + "\n\nSe una di queste asserzioni è cambiata, la applicazione non può essere cominciata più nella"
                    + " distribuzione-versione. Perché questo non può essere controllato da noi, una licenza nuova deve essere"
                    + " ordinata perciò da Lei. Su questa occasione noi accordiamo anche multiplo-licenze.";
                Registrierungs_Texte[4, 2] = "per tutti gli utenti a questo computer";
                Registrierungs_Texte[4, 3] = "solamente per me a questo computer";

                Registrierungs_Texte[5, 0] = "L'inscription clé";
                Registrierungs_Texte[5, 1] = "Après l'acquisition du programme, l'inscription clé doit être copiée dans"
                    + " l'enterrez le stockage espace et avec les boutons Strg+V inchangé a inséré dans un e-mail."
                    + "\n\nS'il vous plaît envoyez ceux-ci envoient électroniquement avec votre nom à Lizenz@softwerkstatt.example ou"
                    + " Lizenz@spielestudio.example.\nVous obtenez après lui de nous le licence fichier comme appendice"
                    + " d'un e-mail!\n\nLes indications plus vastes !\n\nÀ travers l'inscription clef la lecteur du"
                    + " système d'exploitation et avec un inscription seule aussi l'utilisateur nom est arrangée à"
                    + " l'exécution de l'application."
                    + "\n\nSi une de ces déclarations est changée, l'application ne peut plus être commencée dans la"
                    + " version de distribution. Parce que ce ne peut pas être contrôlé par nous, une nouvelle"
                    + " licence doit être rangée par vous par conséquent. À cette occasion nous accordons aussi de multiples licences.";
                Registrierungs_Texte[5, 2] = "pour tous les utilisateurs à cet ordinateur";
                Registrierungs_Texte[5, 3] = "seulement pour j'à cet ordinateur";

                InitializeComponent();
            }

            /// <summary>
            /// Both radio buttons share RB_RadioButton_Click to refresh the label. COPY has
            /// DialogResult.OK as well as a click handler that copies before setting the same
            /// result. The control box stays on, so closing through it yields Cancel, which the
            /// caller handles like OK.
            /// </summary>
            private void InitializeComponent()
            {
                OK = new Button();
                RB_Alle = new RadioButton();
                RB_Einer = new RadioButton();
                RegistrierungsschlusselLabel = new Label();
                RegistrierungsDialogPanel = new Panel();

                SuspendLayout();
                // 
                // RB_Alle
                // 
                RB_Alle.Location = new Point(8, 8);
                RB_Alle.Name = "RB_Alle";
                RB_Alle.Size = new Size(280, 24);
                RB_Alle.TabIndex = 1;
                RB_Alle.TabStop = true;
                RB_Alle.Click += RB_RadioButton_Click;
                // 
                // RB_Einer
                // 
                RB_Einer.Location = new Point(8, 32);
                RB_Einer.Name = "RB_Einer";
                RB_Einer.Size = new Size(280, 24);
                RB_Einer.TabIndex = 2;
                RB_Einer.TabStop = true;
                RB_Einer.Click += RB_RadioButton_Click;
                // 
                // RegistrierungsschlusselLabel
                // 
                RegistrierungsschlusselLabel.BackColor = Color.Gold;
                RegistrierungsschlusselLabel.BorderStyle = BorderStyle.Fixed3D;
                RegistrierungsschlusselLabel.Anchor = (AnchorStyles.Top | AnchorStyles.Left);
                RegistrierungsschlusselLabel.Location = new Point(5, 60);
                RegistrierungsschlusselLabel.Size = new Size(310, 60);
                // 
                // OK
                // 
                OK.Anchor = AnchorStyles.None;
                OK.DialogResult = DialogResult.OK;
                OK.FlatStyle = FlatStyle.System;
                OK.Size = new Size(60, 24);
                OK.Location = new Point(130, RegistrierungsschlusselLabel.Location.Y +
                    RegistrierungsschlusselLabel.Size.Height + 10);
                OK.Name = "OK";
                OK.TabIndex = 20;
                OK.Text = "COPY";
                OK.Click += Copy_Button_Click;
                // 
                // RegistrierungsDialogPanel
                // 
                RegistrierungsDialogPanel.BorderStyle = BorderStyle.Fixed3D;
                RegistrierungsDialogPanel.Parent = this;
                RegistrierungsDialogPanel.Dock = DockStyle.Bottom;
                RegistrierungsDialogPanel.AutoScroll = true;
                RegistrierungsDialogPanel.Paint += RegistrierungsDialogPanelOnPaint;

                // 
                // REGISTRIERUNGS_DIALOG
                // 
                AcceptButton = OK;
                AutoScaleBaseSize = new Size(5, 13);
                StartPosition = FormStartPosition.CenterParent;
                ClientSize = new Size(320, 320);
                Controls.AddRange(new Control[] {
            OK,
            RB_Alle,
            RB_Einer,
            RegistrierungsschlusselLabel,
            RegistrierungsDialogPanel
            });
                FormBorderStyle = FormBorderStyle.FixedDialog;
                ControlBox = true;
                MaximizeBox = MinimizeBox = false;
                Name = "REGISTRIERUNGS_DIALOG";
                ResumeLayout(false);
            }

            /// <summary>
            /// Owner-centering as in the other dialogs, then the title and the two radio captions
            /// for the current Language.
            /// </summary>
            protected override void OnLoad(EventArgs e)
            {
                int i = Language - 1;

                StartPosition = FormStartPosition.Manual;
                Location = new Point(Owner.Location.X + Owner.Size.Width / 2 - Size.Width / 2,
                                     Owner.Location.Y + Owner.Size.Height / 2 - Size.Height / 2);

                Text = Registrierungs_Texte[i, 0];
                RB_Alle.Text = Registrierungs_Texte[i, 2];
                RB_Einer.Text = Registrierungs_Texte[i, 3];

                // The label starts with the all-users text to match RB_Alle, which is checked
                // below. Setting Checked in code does not raise Click, so the label has to be
                // filled here directly.
                RegistrierungsschlusselLabel.Text = Registrierungstext;
                // With the designer values OK sits at 60 + 60 + 10 = 130, so y = 130 + 24 + 6 =
                // 160 and the panel gets 320 - 160 - 4 = 156 pixels of height; docked to the
                // bottom, it spans the full width at that height.
                int y = OK.Location.Y + OK.Size.Height + 6;                                    // kleine Distanz
                RegistrierungsDialogPanel.Bounds = new Rectangle(4, y, ClientSize.Width - 8, ClientSize.Height - y - 4);

                // Gives the radio buttons a state that agrees with the label text set above.
                RB_Alle.Checked = true;

            }
            /// <summary>
            /// Same scrolling scheme as the agreement panel: measure the wrapped text, add 50
            /// pixels of slack, set AutoScrollMinSize, then draw from AutoScrollPosition so the
            /// text follows the scrollbar; here the lines are centered.
            /// </summary>
            protected void RegistrierungsDialogPanelOnPaint(object kontr, PaintEventArgs pea)
            {
                try
                {
                    Point scrollPoint = RegistrierungsDialogPanel.AutoScrollPosition;
                    Font CfontS = new Font("Arial", 12f, FontStyle.Bold, GraphicsUnit.Pixel);

                    // Measured at the panel's client width, so the scroll height follows the
                    // wrapping actually drawn.
                    SizeF Groesse = pea.Graphics.MeasureString(Registrierungs_Texte[Language - 1, 1], CfontS, RegistrierungsDialogPanel.ClientSize.Width);
                    Groesse.Height += 50;          // Platz für letzte Zeilen
                    RegistrierungsDialogPanel.AutoScrollMinSize = new Size(RegistrierungsDialogPanel.ClientSize.Width, (int)Groesse.Height);

                    // The rectangle begins at the scroll offset, zero or negative, so scrolled-off
                    // lines move above the visible area.
                    Rectangle rect = new Rectangle(scrollPoint.X, scrollPoint.Y, RegistrierungsDialogPanel.ClientSize.Width, (int)Groesse.Height);


                    using (StringFormat sf = new StringFormat())
                    {
                        sf.Alignment = StringAlignment.Center;
                        Brush SBrush = new SolidBrush(Color.Black);

                        pea.Graphics.DrawString(Registrierungs_Texte[Language - 1, 1], CfontS, SBrush, rect, sf);
                        SBrush.Dispose();
                    }
                    CfontS.Dispose();
                }
                catch
                {
                    ++Errors;
                }
            }

            /// <summary>
            /// Copies whatever the label shows, which is the text chosen with the radio buttons;
            /// the true argument keeps the data on the clipboard after the application exits.
            /// </summary>
            private void Copy_Button_Click(object sender, EventArgs e)
            {
                Clipboard.SetDataObject(RegistrierungsschlusselLabel.Text, true);
                // Setting DialogResult closes the modal dialog with OK.
                DialogResult = DialogResult.OK;
            }

            /// <summary>
            /// Refreshes the label on a click; the label is the source for COPY, so this decides
            /// which of the two registration texts ends up on the clipboard.
            /// </summary>
            private void RB_RadioButton_Click(object sender, EventArgs e)
            {
                if (RB_Alle.Checked)
                    RegistrierungsschlusselLabel.Text = Registrierungstext;
                else if (RB_Einer.Checked)
                    RegistrierungsschlusselLabel.Text = Registrierungstext2;

            }
        }
        #endregion
        #region Klasse AKTIVIERUNG_DIALOG
        /// <summary>
        /// Modal prompt for an activation key: a text box, an OK button and a panel with
        /// instructions. On close it stores the entered text in a static field and reports OK
        /// whatever was entered.
        /// </summary>
        [CLSCompliant(true)]
        protected class AKTIVIERUNGS_DIALOG : Form
        {
            private Button OK;
            private TextBox AktivierungsTextBox;
            private Panel AktivierungsDialogPanel;

            /// <summary>
            /// Static, so the last entered key remains after the dialog instance is gone; only this
            /// class can read it.
            /// </summary>
            private static String Aktivierungsschluessel;

            /// <summary>
            /// Rows are languages; columns are 0 title and 1 the instruction drawn in the panel.
            /// </summary>
            readonly String[,] Aktivierungs_Texte = new String[6, 2];

            public AKTIVIERUNGS_DIALOG()
            {
                // Row 0 serves Language 1; rows 1 to 5 hold the two columns for Language 2 to 6.
                Aktivierungs_Texte[0, 0] = "Aktivierungsschlüsseleingabe";
                Aktivierungs_Texte[0, 1] = "Bitte fügen Sie den nach Zahlungseingang"
                    + " per E-Mail gesendeten Aktivierungsschlüssel für das"
                    + " Programm in die Eingabezeile ein.";

                Aktivierungs_Texte[1, 0] = "Activation-key input";
                Aktivierungs_Texte[1, 1] = "Please insert the activation-key for the program,"
                    + " sent after payment-entrance per e-mail, into the input-line.";

                Aktivierungs_Texte[2, 0] = "La entrada activación-llave";
                Aktivierungs_Texte[2, 1] = "Por favor inserte el activación-llave para el programa,"
                    + " envió después del pago-entrada por el correo electrónico, en el entrada-línea.";

                Aktivierungs_Texte[3, 0] = "Introduzir de ativação-chave";
                Aktivierungs_Texte[3, 1] = "Por favor insira o ativação-chave para o programa,"
                    + " enviado depois de pagamento-entrada por e-mail, no contribuição-linha.";

                Aktivierungs_Texte[4, 0] = "Immissione dati di attivazione-chiave";
                Aktivierungs_Texte[4, 1] = "Per favore inserisca l'attivazione-chiave per il programma,"
                    + " spedito dopo pagamento-ingresso per e-mail, nell'immissione dati-linea.";

                Aktivierungs_Texte[5, 0] = "L'entrée activation clé";
                Aktivierungs_Texte[5, 1] = "S'il vous plaît insérez l'activation clé pour le programme,"
                    + " envoyé après paiement entrée par e-mail, dans l'entrée ligne.";

                InitializeComponent();
            }

            /// <summary>
            /// OK is placed 6 pixels below the text box, using the size set here; its
            /// DialogResult.Ignore closes the dialog and OnClosed turns the result into OK.
            /// </summary>
            private void InitializeComponent()
            {
                OK = new Button();
                AktivierungsTextBox = new TextBox();
                AktivierungsDialogPanel = new Panel();

                SuspendLayout();

                // 
                // AktivierungsTextBox
                // 
                AktivierungsTextBox.BackColor = Color.Gold;
                AktivierungsTextBox.Anchor = (AnchorStyles.Top | AnchorStyles.Left);
                AktivierungsTextBox.Location = new Point(5, 16);
                AktivierungsTextBox.Size = new Size(220, 24);
                AktivierungsTextBox.TabIndex = 1;
                // 
                // OK
                // 
                OK.Anchor = AnchorStyles.None;
                OK.DialogResult = DialogResult.Ignore;
                OK.FlatStyle = FlatStyle.System;
                OK.Location = new Point(98, AktivierungsTextBox.Location.Y + AktivierungsTextBox.Size.Height + 6);
                OK.Size = new Size(34, 24);
                OK.Name = "OK";
                OK.TabIndex = 20;
                OK.Text = "OK";
                // 
                // AktivierungsDialogPanel
                // 
                AktivierungsDialogPanel.BorderStyle = BorderStyle.Fixed3D;
                AktivierungsDialogPanel.Parent = this;
                AktivierungsDialogPanel.Paint += AktivierungsDialogPanelOnPaint;

                // 
                // AKTIVIERUNGS_DIALOG
                // 
                AcceptButton = OK;
                AutoScaleBaseSize = new Size(5, 13);
                ClientSize = new Size(230, 160);
                Controls.AddRange(new Control[] {
            OK,
            AktivierungsTextBox,
                AktivierungsDialogPanel});
                FormBorderStyle = FormBorderStyle.FixedDialog;
                ControlBox = false;
                Name = "AKTIVIERUNGS_DIALOG";
                StartPosition = FormStartPosition.CenterParent;
                ResumeLayout(false);
            }

            /// <summary>
            /// Centers on the owner before reading Language, with the same calculation as the other
            /// dialogs.
            /// </summary>
            protected override void OnLoad(EventArgs e)
            {
                StartPosition = FormStartPosition.Manual;
                Location = new Point(Owner.Location.X + Owner.Size.Width / 2 - Size.Width / 2,
                                     Owner.Location.Y + Owner.Size.Height / 2 - Size.Height / 2);
                int i = Language - 1;
                Text = Aktivierungs_Texte[i, 0];

                // With the designer values OK sits at 16 + 24 + 6 = 46, so y = 46 + 24 + 6 = 76
                // and the panel is 160 - 76 - 4 = 80 pixels high.
                int y = OK.Location.Y + OK.Size.Height + 6;
                AktivierungsDialogPanel.Bounds = new Rectangle(4, y, ClientSize.Width - 8, ClientSize.Height - y - 4);
            }
            protected void AktivierungsDialogPanelOnPaint(object kontr, PaintEventArgs pea)
            {
                try
                {
                    // The rectangle is based on this dialog's Width and Height, not the panel's;
                    // whatever falls outside the panel is clipped.
                    Rectangle rect = new Rectangle(3, 3, Width - 20, Height - 10);

                    using (StringFormat sf = new StringFormat() { Alignment = StringAlignment.Center })
                    {
                        Font CfontS = new Font("Arial", 12f, FontStyle.Bold, GraphicsUnit.Pixel);

                        pea.Graphics.DrawString(Aktivierungs_Texte[Language - 1, 1], CfontS, Brushes.Black, rect, sf);
                        CfontS.Dispose();
                    }
                }
                catch
                {
                    // Counted and otherwise ignored, as in the other paint handlers.
                    ++Errors;
                }
            }

            /// <summary>
            /// Any way of closing stores the text and reports OK; an empty box stores an empty
            /// string.
            /// </summary>
            protected override void OnClosed(EventArgs e)
            {
                Aktivierungsschluessel = AktivierungsTextBox.Text;
                DialogResult = DialogResult.OK;
            }
        }
        #endregion
    }
}
#pragma warning restore 1591
