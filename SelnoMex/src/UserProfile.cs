/*
 * Holds one controller's setting bytes, optional throttle-profile bytes, a hardware-info string
 * and a device-type code, and moves them to and from files. DataStr is the hub: it packs the info
 * string and setting bytes into one text line and unpacks such a line back into the existing
 * arrays. The profile save and load methods pass that line through Encrypt and Decrypt around a
 * file chosen in a dialog. The static activation methods share one text file under the startup
 * folder whose first line is a count and whose later lines are device addresses. Which fields are
 * set depends on the constructor used, so some methods need the matching one.
 */
using System;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Configuration;
using System.Security.Cryptography;

namespace SelnoMex
{
    class UserProfile
    {
        #region Declarations
        /// <summary>
        /// Setting bytes; the DataStr setter writes into this array in place, so its length fixes
        /// how many values a loaded profile may carry.
        /// </summary>
        private byte[] _data;
        /// <summary>
        /// Throttle bytes, read by ConvertDataToString as consecutive 64-byte profiles; only the
        /// first constructor sets it.
        /// </summary>
        private byte[] _throttleData;
        /// <summary>
        /// Hardware-info text that goes before the '*' in DataStr; only the second constructor sets
        /// it, and the DataStr setter replaces it.
        /// </summary>
        private string _parameters;
        /// <summary>
        /// Code used in the file dialogs' switches to pick the profile extension; a code not listed
        /// there, including null from the first constructor, makes both dialogs return without
        /// showing.
        /// </summary>
        private string _deviceType;
        /// <summary>
        /// Joined directly onto Application.StartupPath, which is why it starts with a backslash;
        /// the Profiles folder has to exist for the file to be created.
        /// </summary>
        private static string activationFileName = "\\Profiles\\lanravan1.esc";
        #endregion

        #region Constructors
        /// <summary>
        /// Instantiate the profile.
        /// </summary>
        /// <param name="settingVals">Data values for setting of device.</param>
        /// <param name="throttleVals">Data values for throttle profiles for device.</param>
        public UserProfile(byte[] settingVals, byte[] throttleVals)
        {
            // The arrays are stored by reference, not copied, so the DataStr setter also changes
            // the caller's setting array.
            _data = settingVals;
            _throttleData = throttleVals;
        }
        /// <summary>
        /// Instantiate the user profile.
        /// </summary>
        /// <param name="settingParams">Hardware info: serial, type, version</param>
        /// <param name="settingVals">Data values for setting of device.</param>
        /// <param name="deviceType">Device type</param>
        public UserProfile(string settingParams, byte[] settingVals, string deviceType)
        {
            _data = settingVals;
            _parameters = settingParams;
            _deviceType = deviceType;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Getter for the serial, device, and version.
        /// </summary>
        public string GetSetup
        {
            get
            {
                // Null when the object was built with the byte-array constructor.
                return _parameters;
            }
        }

        /// <summary>
        /// The data to transfer
        /// </summary>
        public string DataStr
        {
            get
            {
                // Builds the parameters, a '*', then a '|' before each byte; for parameters "S1"
                // and bytes {5, 200} the result is "S1*|5|200". A null _parameters appends
                // nothing, so the line then starts with '*'.
                StringBuilder sb = new StringBuilder();
                sb.Append(_parameters);
                sb.Append("*");
                foreach (byte b in _data)
                {
                    sb.Append("|");
                    // Each byte is written as its decimal number, so 200 appears as the text
                    // "200", not as a character.
                    sb.Append((int)b);
                }
                return sb.ToString();
            }
            set
            {
                // Splitting "S1*|5|200" on '*' gives "S1" and "|5|200"; a line without '*' has no
                // parts[1] and throws IndexOutOfRangeException.
                string[] parts = value.Split('*');
                // The leading '|' yields an empty first element, so values holds one more entry
                // than there are numbers, which is why the check subtracts 1 and the loop starts
                // at 1.
                string[] values = parts[1].Split('|');
                // A profile with more values than the settings is refused before any is taken.
                if (values.Length - 1 > _data.Length)
                    throw new FormatException("The profile holds more settings than this controller has.");
                // _parameters is replaced before any number is parsed, so a number that fails to
                // parse throws with the parameters and any earlier bytes already changed.
                _parameters = parts[0];
                for (int x = 1; x < values.Length; x++)
                {
                    // Each number goes to the slot one below its position. In the default
                    // unchecked context a value such as 300 wraps to 44, and a line with fewer
                    // numbers than _data leaves the remaining bytes as they were.
                    _data[x - 1] = (byte)int.Parse(values[x]);
                }
            }
        }
        #endregion

        #region Data Methods
        public string ConvertDataToString(string info)
        {
            // Builds a readable report: the info text after a header, up to the first 64 setting
            // bytes as eight comma-terminated values per row, then every throttle byte grouped
            // into numbered profiles of 64. It walks _throttleData with no null check, so it needs
            // the constructor that supplies throttle bytes; with the other one the loop meets a
            // null array and throws.
            StringBuilder sb = new StringBuilder();
            int i = 0;
            int index = 1;
            sb.Append("File Name is: Path, ESC Serial/Type/Version, Capture Date/Time \n" + info);
            sb.Append("\n");
            sb.Append("\n");
            sb.Append("ESC Settings:");
            sb.Append("\n");
            foreach (byte b in _data)
            {
                // Bytes beyond the 64th are still iterated but not written.
                if (i < 64)
                {
                    sb.Append((int)b);
                    sb.Append(",");
                    // index counts 1 to 8 within a row; resetting it to 0 before the increment
                    // below restarts it at 1, so 16 bytes give two rows of eight.
                    if (index == 8)
                    {
                        sb.Append("\n");
                        index = 0;
                    }
                    index++;
                    i++;
                }
            }
            index = 1;
            int profIndex = 1;
            sb.Append("\n");
            sb.Append("\n");
            sb.Append("Throttle Values:");
            sb.Append("\n");
            sb.Append("(For V254+, location[17] indicates the TP stored in ESC).");
            foreach (byte b in _throttleData)
            {
                // A header opens each block; 128 throttle bytes give Profile[1] and Profile[2],
                // each followed by its 64 values on one line.
                if (index == 1)
                {
                    sb.Append("\nProfile[" + profIndex + "]");
                    sb.Append("\n");
                }
                sb.Append((int)b);
                sb.Append(",");
                // After the 64th value the profile number advances and index restarts at 1, so the
                // next byte opens a new header.
                if (index == 64)
                {
                    profIndex = profIndex + 1;
                    index = 0;
                }
                index++;
            }
            return sb.ToString();
        }
        #endregion

        #region Security Methods
        /// <summary>
        /// Encrypts the UTF-8 bytes of the text with TripleDES in ECB mode with PKCS7 padding and
        /// returns Base64. Padding rounds up to the next multiple of 8 bytes, so a 10-byte input
        /// becomes 16 bytes and 24 Base64 characters, and an 8-byte input gets a whole extra block.
        /// Decrypt must be given the same useHashing value to recover the text.
        /// </summary>
        public static string Encrypt(string toEncrypt, bool useHashing)
        {
            // Get the bytes of the string
            byte[] keyArrayEncrypt;
            byte[] bytes = Encoding.UTF8.GetBytes(toEncrypt);
            AppSettingsReader settingsReader = new AppSettingsReader();
            string key = "ENCRYPTION_KEY_PLACEHOLDER";

            //If hashing use get hashcode regards to your key
            if (useHashing)
            {
                MD5CryptoServiceProvider hashmd5 = new MD5CryptoServiceProvider();
                // MD5 always yields 16 bytes, a length TripleDES accepts as its key.
                keyArrayEncrypt = hashmd5.ComputeHash(Encoding.UTF8.GetBytes(key));
                //Always release the resources and flush data
                // of the Cryptographic service provide. Best Practice

                hashmd5.Clear();
            }
            else
                keyArrayEncrypt = Encoding.UTF8.GetBytes(key);

            //set the secret key for the tripleDES algorithm
            TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();
            // Without hashing, the raw UTF-8 bytes of the key are used, so they must be 16 or 24
            // bytes long or this assignment throws.
            tdes.Key = keyArrayEncrypt;
            //mode of operation. there are other 4 modes.
            //We choose ECB(Electronic code Book)
            tdes.Mode = CipherMode.ECB;
            //padding mode(if any extra byte added)
            tdes.Padding = PaddingMode.PKCS7;
            // ECB encrypts each 8-byte block on its own, so equal input blocks give equal output
            // blocks.
            ICryptoTransform cTransform = tdes.CreateEncryptor();

            //transform the specified region of bytes array to resultArray
            byte[] byres = cTransform.TransformFinalBlock(bytes, 0, bytes.Length);
            tdes.Clear();
            return Convert.ToBase64String(byres, 0, byres.Length);
        }

        /// <summary>
        /// Reverses Encrypt: Base64 text to bytes, the same key derivation, then TripleDES
        /// decryption with the padding stripped and the bytes read as UTF-8. Input that is not
        /// Base64 throws FormatException, and bytes made with another key or hashing choice usually
        /// fail the padding check with CryptographicException.
        /// </summary>
        public static string Decrypt(string cipherString, bool useHashing)
        {
            //get the byte code of the string

            byte[] keyArray;
            byte[] toEncryptArray = Convert.FromBase64String(cipherString);

            AppSettingsReader settingsReader = new AppSettingsReader();
            string key = "ENCRYPTION_KEY_PLACEHOLDER";

            if (useHashing)
            {
                //if hashing was used get the hash code with regards to your key
                MD5CryptoServiceProvider hashmd5 = new MD5CryptoServiceProvider();
                keyArray = hashmd5.ComputeHash(Encoding.UTF8.GetBytes(key));
                //release any resource held by the MD5CryptoServiceProvider

                hashmd5.Clear();
            }
            else
            {
                //if hashing was not implemented get the byte code of the key
                keyArray = Encoding.UTF8.GetBytes(key);
            }

            TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();
            tdes.Key = keyArray;
            tdes.Mode = CipherMode.ECB;
            tdes.Padding = PaddingMode.PKCS7;

            ICryptoTransform cTransform = tdes.CreateDecryptor();
            // TransformFinalBlock handles the whole array in one call and removes the PKCS7
            // padding, so the result has the original text's byte length.
            byte[] resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
            tdes.Clear();
            //return the Clear decrypted TEXT
            return Encoding.UTF8.GetString(resultArray);
        }

        /// <summary>
        /// Check whether the device MAC address is listed in the activation file.
        /// If the file is missing, it is created with the default count and MAC address.
        /// </summary>
        /// <returns></returns>
        public static bool CheckForActivation(string deviceMacAddress)
        {
            // Returns true only when some line after the first equals deviceMacAddress exactly,
            // case included; the count line itself is never compared. A freshly created file, an
            // unreadable count or any I/O error gives false.
            bool keyPresent = false;
            string tmpActCount = "10";//set 10 to keep app open for initial 10.
            int getVal = 0;
            // Seed address written on creation; because creating the file returns false at once, a
            // device with this address is matched only on a later call.
            string defaultActMAC = "001122334455";
            /**
             * In the case that the developer may need to encrypt.
             * This can change to true to re-create the file according to required settings.
             */
            bool encryptOn = false;
            bool useHashing = true;

            //Retrieve the path of the application.
            string path = Application.StartupPath;
            string sFilePath = path + activationFileName;

            try
            {
                //First check if the file exists. If not, create it with the defaults.
                if (!File.Exists(sFilePath))
                {
                    // File.Create returns an open stream, which is disposed at once so that the
                    // StreamWriter below can open the same path.
                    File.Create(sFilePath).Dispose();
                    TextWriter setFile = new StreamWriter(sFilePath);
                    if (encryptOn)
                    {
                        string encryptString = Encrypt(tmpActCount, useHashing);
                        setFile.WriteLine(encryptString);
                        string sEnData = Encrypt(defaultActMAC, useHashing);
                        setFile.WriteLine(sEnData);
                        setFile.Close();
                    }
                    else
                    {
                        // Unencrypted, the new file holds the count line and then the address line
                        // as plain text, the layout the reading branch expects.
                        setFile.WriteLine(tmpActCount);
                        setFile.WriteLine(defaultActMAC);
                        setFile.Close();
                    }
                }
                else if (File.Exists(sFilePath))
                {
                    if (encryptOn)
                    {
                        StreamReader enFile = new StreamReader(sFilePath);
                        string line = enFile.ReadLine();
                        string enVal = Decrypt(line, useHashing);
                        getVal = int.Parse(enVal);
                        while ((line = enFile.ReadLine()) != null)
                        {
                            string lineVal = Decrypt(line, useHashing);

                            if (lineVal == deviceMacAddress)//Then we're good to go.
                            {
                                Console.WriteLine("Decrypt matches!");
                                keyPresent = true;
                            }
                        }
                        enFile.Close();
                    }
                    else
                    {
                        StreamReader reader = new StreamReader(sFilePath);
                        string line = reader.ReadLine();
                        // The parse only validates the count line here: a missing or non-numeric
                        // first line throws and the catch returns false, while the count's value
                        // does not affect the result.
                        getVal = int.Parse(line);
                        // Every remaining line is compared; a duplicate address just sets the flag
                        // again.
                        while ((line = reader.ReadLine()) != null)
                        {
                            if (line == deviceMacAddress)//Then we're good to go.
                            {
                                Console.WriteLine("MAC matches!");
                                keyPresent = true;
                            }
                        }
                        reader.Close();
                    }
                }
                return keyPresent;
            }
            catch
            {
                Console.WriteLine("Failed on check for file Activation!");
                return false;
            }
        }

        /// <summary>
        /// Add the device MAC address to the activation file.
        /// </summary>
        /// <returns></returns>
        public static bool SetActivationData(string deviceMacAddress)
        {
            /**
             * In the case that the developer may need to encrypt.
             * This can change to true to re-create the file according to required settings.
             */
            bool encryptOn = false;
            // Records deviceMacAddress as activated. A new file gets the seed count 10 on the
            // first line with the address below it, while an existing file gets the address
            // appended at the end. Existing addresses are not checked, so repeated calls add
            // duplicate rows, and an existing count is left unchanged. Returns true once written
            // and false if any file step throws.
            bool useHashing = true;
            string tmpActCount = "10";

            //Retrieve the path of the application.
            string path = Application.StartupPath;
            string sFilePath = path + activationFileName;

            try
            {
                //First check if the file exists. If not, create it with the count.
                if (!File.Exists(sFilePath))
                {
                    File.Create(sFilePath).Dispose();
                    TextWriter setFile = new StreamWriter(sFilePath);
                    if (encryptOn)
                    {
                        string encryptString = Decrypt(tmpActCount, useHashing);
                        setFile.WriteLine(encryptString);
                    }
                    else
                    {
                        setFile.WriteLine(tmpActCount);
                    }
                    if (encryptOn)
                    {
                        string sEnData = Encrypt(deviceMacAddress, useHashing);
                        setFile.WriteLine(sEnData);
                    }
                    else
                    {
                        setFile.WriteLine(deviceMacAddress);
                    }
                    setFile.Close();
                }
                else if (File.Exists(sFilePath))
                {
                    //Keeps adding on devices saved.
                    TextWriter setFile = new StreamWriter(sFilePath, true);

                    // The writer above is opened in append mode, so earlier lines, the count
                    // included, stay as they are.
                    if (encryptOn)
                    {
                        string sEnData = Encrypt(deviceMacAddress, useHashing);
                        setFile.WriteLine(sEnData);
                    }
                    else
                    {
                        setFile.WriteLine(deviceMacAddress);
                    }
                    setFile.Close();
                }
                return true;
            }
            catch
            {
                Console.WriteLine("Failed to Set Activation!");
                return false;
            }
        }

        /// <summary>
        /// Runs after check-in to decrease count. First row is always count
        /// beneath that, the mac-addresses of devices in a list.
        /// </summary>
        public static void DecrementActivationCount()
        {
            /**
             * In the case that the developer may need to encrypt.
             * This can change to true to re-create the file according to required settings.
             */
            bool encryptOn = false;
            // Lowers the count on the first line by one, stopping at 0, and rewrites the file with
            // the same address rows; with no file it does nothing. A file holding "3" and two
            // addresses becomes "2" and the same two addresses, and a count of "0" stays "0". A
            // non-numeric count throws, and the catch only logs, leaving the file untouched.
            string tmpActCount = "0";
            int getVal = 0;
            bool useHashing = true;
            if (encryptOn) { useHashing = true; }
            // Room for the count plus nine address rows; a longer file runs past the array in the
            // read loop, the catch logs, and the file is not rewritten.
            string[] arr = new string[10];

            string path = Application.StartupPath;
            string sFilePath = path + activationFileName;
            
            try
            {
                if (File.Exists(sFilePath))
                {
                    if (encryptOn)
                    {
                        StreamReader reader = new StreamReader(sFilePath);
                        string line = reader.ReadLine();
                        string enVal = Decrypt(line, useHashing);
                        arr[0] = enVal;
                        getVal = int.Parse(enVal);
                        if (getVal > 0)
                        {
                            getVal = getVal - 1;
                            arr[0] = getVal.ToString();
                        }

                        int row = 1;
                        while ((line = reader.ReadLine()) != null)
                        {
                            string lineVal = Decrypt(line, useHashing);
                            arr[row] = lineVal;
                            row++;
                        }
                        reader.Close();
                    }
                    else
                    {
                        StreamReader reader = new StreamReader(sFilePath);
                        string line = reader.ReadLine();
                        arr[0] = line;
                        getVal = int.Parse(line);
                        // The guard keeps the count from going below zero.
                        if (getVal > 0)
                        {
                            getVal = getVal - 1;
                            arr[0] = getVal.ToString();
                        }

                        int row = 1;
                        while ((line = reader.ReadLine()) != null)
                        {
                            arr[row] = line;
                            row++;
                        }
                        reader.Close();

                        // The file is overwritten, not appended, and only after every line is read
                        // and the reader closed, since both open the same path.
                        TextWriter setFile = new StreamWriter(sFilePath);
                        for (int x = 0; x < arr.Length; x++)
                        {
                            // Unused slots stay null and are skipped, so only rows read from the
                            // file are written back.
                            if (arr[x] != null)
                            {
                                setFile.WriteLine(arr[x].ToString());
                            }
                        }
                        setFile.Close();
                    }
                }
            }
            catch
            {
                Console.WriteLine("Error Setting Activation Count!");
            }
        }

        /// <summary>
        /// Used for Registration/Activation and general check.
        /// </summary>
        /// <returns></returns>
        public static int GetActivationCount()
        {
            // Reads only the first line as the count. A missing file gives 0, and an empty file
            // (ReadLine returns null) or a non-numeric line makes int.Parse throw, which the catch
            // also turns into 0. So a result of 0 cannot tell a used-up count from an absent or
            // damaged file.
            string tmpActCount = "0";
            int getVal = 0;
            /**
             * In the case that the developer may need to encrypt.
             * This can change to true to re-create the file according to required settings.
             */
            bool encryptOn = false;
            bool useHashing = true;

            if (encryptOn) { useHashing = true; }

            string path = Application.StartupPath;
            string sFilePath = path + activationFileName;
            
            try
            {
                if (File.Exists(sFilePath))
                {
                    if (encryptOn)
                    {
                        StreamReader reader = new StreamReader(sFilePath);
                        string line = reader.ReadLine();
                        string enVal = Decrypt(line, useHashing);
                       
                        getVal = int.Parse(enVal);
                        reader.Close();
                    }
                    else
                    {
                        StreamReader reader = new StreamReader(sFilePath);
                        string line = reader.ReadLine();
                        
                        getVal = int.Parse(line);
                        reader.Close();
                    }

                    return getVal;
                }
                return getVal;
            }
            catch
            {
                Console.WriteLine("Error Setting Activation Count!");
                return 0;
            }
        }
        #endregion

        #region Operations
        /// <summary>
        /// Saves the user profile to external file.
        /// </summary>
        /// <param name="export">When true, the dialog starts in the user's documents folder instead of the profiles folder.</param>
        public void SaveUserProfileData(bool export)
        {
            // Lets the user pick a file and writes DataStr there as one Base64 line encrypted with
            // the hashed key. The extension filter comes from _deviceType and must match the one
            // GetUserProfileData uses, or saved profiles will not be listed when loading. Throttle
            // bytes are not part of DataStr, so they are not saved.
            SaveFileDialog saveFileDialog = new SaveFileDialog();

            try
            {
                // export picks the starting folder: the Profiles folder under the program, or the
                // user's documents folder.
                if (!export)
                {
                    string path = Application.StartupPath;
                    string myPath = path + "\\Profiles";
                    saveFileDialog.InitialDirectory = myPath;
                }
                else
                {
                    string myPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    saveFileDialog.InitialDirectory = myPath;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("Error: " + e.Message);
            }
            // Some codes share an extension (8XTM and 8YTM, RPTM and SPTM, M2TM and M3TM), so
            // their profiles are listed for each other when loading; an unlisted code returns
            // before any dialog.
            switch (_deviceType)
            {
                case "B1F0":
                    saveFileDialog.Filter = "User Profiles (*.b1f)|*.b1f";
                    break;
                case "B1R0":
                    saveFileDialog.Filter = "User Profiles (*.b1r)|*.b1r";
                    break;
                case "FXF0":
                    saveFileDialog.Filter = "User Profiles (*.fxf)|*.fxf";
                    break;
                case "FXR0":
                    saveFileDialog.Filter = "User Profiles (*.fxr)|*.fxr";
                    break;
                case "80TM":
                    saveFileDialog.Filter = "User Profiles (*.r1)|*.r1";
                    break;
                case "8STM":
                    saveFileDialog.Filter = "User Profiles (*.rs)|*.rs";
                    break;
                case "MSTM":
                    saveFileDialog.Filter = "User Profiles (*.rx8)|*.rx8";
                    break;
                case "25S2":
                    saveFileDialog.Filter = "User Profiles (*.mr1)|*.mr1";
                    break;
                case "25S3":
                    saveFileDialog.Filter = "User Profiles (*.mr2)|*.mr2";
                    break;
                case "8XTM":
                    saveFileDialog.Filter = "User Profiles (*.rsx)|*.rsx";
                    break;
                case "8YTM":
                    saveFileDialog.Filter = "User Profiles (*.rsx)|*.rsx";
                    break;
                case "R2TM":
                    saveFileDialog.Filter = "User Profiles (*.rs2)|*.rs2";
                    break;
                case "RPTM":
                    saveFileDialog.Filter = "User Profiles (*.rsp)|*.rsp";
                    break;
                case "SPTM":
                    saveFileDialog.Filter = "User Profiles (*.rsp)|*.rsp";
                    break;
                case "M2TM":
                    saveFileDialog.Filter = "User Profiles (*.rx2)|*.rx2";
                    break;
                case "M3TM":
                    saveFileDialog.Filter = "User Profiles (*.rx2)|*.rx2";
                    break;
                case "M4TM":
                    saveFileDialog.Filter = "User Profiles (*.rx3)|*.rx3";
                    break;
                case "QSTM":
                    saveFileDialog.Filter = "User Profiles (*.rx4)|*.rx4";
                    break;
                case "B2TM":
                    saveFileDialog.Filter = "User Profiles (*.rsb)|*.rsb";
                    break;
                case "B1TM":
                    saveFileDialog.Filter = "User Profiles (*.rs1)|*.rs1";
                    break;
                default:
                    Console.WriteLine("Controller Not Identified");
                    return;
            }
            saveFileDialog.FilterIndex = 1;
            // RestoreDirectory puts the process's current directory back after the dialog closes,
            // so where the user browsed does not change how relative paths resolve.
            saveFileDialog.RestoreDirectory = true;

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                string path = saveFileDialog.FileName;
                bool useHashing = true;

                try
                {
                    // Always on here, unlike in the activation methods, so each profile file holds
                    // a single encrypted line.
                    bool encryptOn = true;
                    if (encryptOn)
                    {
                        // If the file cannot be opened for writing, the error goes to the message
                        // box and nothing is written.
                        string encryptString = Encrypt(DataStr, useHashing);
                        StreamWriter writer = new StreamWriter(path);
                        writer.WriteLine(encryptString);
                        writer.Close();
                    }
                    else
                    {
                        StreamWriter writer = new StreamWriter(path);
                        writer.WriteLine(DataStr);
                        writer.Close();
                    }
                }
                catch (Exception e)
                {
                    MessageBox.Show("Error: " + e.Message);
                }
            }
        }

        public void SaveEscRawData(string path, string serial, string version, string now)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();

            try
            {
                saveFileDialog.InitialDirectory = path;
            }
            catch (Exception e)
            {
                MessageBox.Show("Error: " + e.Message);
            }
            saveFileDialog.Filter = "ESC Data (*.dat)|*.dat";
            saveFileDialog.FilterIndex = 1;
            saveFileDialog.RestoreDirectory = true;

            try
            {
                // Writes the ConvertDataToString report straight to path + serial + "_" + version
                // + "_" + now + ".dat" with no separator added, so path has to end in one. For
                // path "Logs\\", serial "A1", version "254" and now "x" the file is
                // Logs\\A1_254_x.dat, and that name without its extension heads the report. now
                // may hold only characters allowed in file names, and the report needs throttle
                // data, so any failure ends in the message box.
                string returnPath = path + serial + "_" + version + "_" + now;
                StreamWriter writer = new StreamWriter(returnPath + ".dat");
                writer.WriteLine(ConvertDataToString(returnPath));
                writer.Close();
            }
            catch (Exception e)
            {
                MessageBox.Show("Error: " + e.Message);
            }
        }

        public void GetUserProfileData()
        {
            // Lets the user pick a profile from the Profiles folder, filtered by the same
            // device-type extensions as SaveUserProfileData, and loads it through the DataStr
            // setter, which overwrites _parameters and the setting bytes in place.
            string path = Application.StartupPath;
            string myPath = path + "\\Profiles";
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.InitialDirectory = myPath;
            switch (_deviceType)
            {
                case "B1F0":
                    openFileDialog.Filter = "User Profiles (*.b1f)|*.b1f";
                    break;
                case "B1R0":
                    openFileDialog.Filter = "User Profiles (*.b1r)|*.b1r";
                    break;
                case "FXF0":
                    openFileDialog.Filter = "User Profiles (*.fxf)|*.fxf";
                    break;
                case "FXR0":
                    openFileDialog.Filter = "User Profiles (*.fxr)|*.fxr";
                    break;
                case "80TM":
                    openFileDialog.Filter = "User Profiles (*.r1)|*.r1";
                    break;
                case "8STM":
                    openFileDialog.Filter = "User Profiles (*.rs)|*.rs";
                    break;
                case "MSTM":
                    openFileDialog.Filter = "User Profiles (*.rx8)|*.rx8";
                    break;
                case "25S2":
                    openFileDialog.Filter = "User Profiles (*.mr1)|*.mr1";
                    break;
                case "25S3":
                    openFileDialog.Filter = "User Profiles (*.mr2)|*.mr2";
                    break;
                case "8XTM":
                    openFileDialog.Filter = "User Profiles (*.rsx)|*.rsx";
                    break;
                case "8YTM":
                    openFileDialog.Filter = "User Profiles (*.rsx)|*.rsx";
                    break;
                case "R2TM":
                    openFileDialog.Filter = "User Profiles (*.rs2)|*.rs2";
                    break;
                case "RPTM":
                    openFileDialog.Filter = "User Profiles (*.rsp)|*.rsp";
                    break;
                case "SPTM":
                    openFileDialog.Filter = "User Profiles (*.rsp)|*.rsp";
                    break;
                case "M2TM":
                    openFileDialog.Filter = "User Profiles (*.rx2)|*.rx2";
                    break;
                case "M3TM":
                    openFileDialog.Filter = "User Profiles (*.rx2)|*.rx2";
                    break;
                case "M4TM":
                    openFileDialog.Filter = "User Profiles (*.rx3)|*.rx3";
                    break;
                case "QSTM":
                    openFileDialog.Filter = "User Profiles (*.rx4)|*.rx4";
                    break;
                case "B2TM":
                    openFileDialog.Filter = "User Profiles (*.rsb)|*.rsb";
                    break;
                case "B1TM":
                    openFileDialog.Filter = "User Profiles (*.rs1)|*.rs1";
                    break;
                default:
                    Console.WriteLine("Controller Not Identified");
                    return;
            }
            openFileDialog.FilterIndex = 1;
            openFileDialog.RestoreDirectory = true;

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                string file = openFileDialog.FileName;
                bool useHashing = true;

                try
                {
                    bool encryptOn = true;
                    if (encryptOn)
                    {
                        StreamReader reader = new StreamReader(file);
                        // Only the first line is read and decrypted. Invalid Base64, a wrong key
                        // (CryptographicException) or a profile with too many values
                        // (FormatException from DataStr) all end in the message box.
                        string line = reader.ReadLine();
                        string decryptString = Decrypt(line, useHashing);
                        // This assignment is what applies the profile; a failure inside the setter
                        // may already have replaced some values.
                        DataStr = decryptString;
                        reader.Close();
                    }
                    else
                    {
                        StreamReader reader = new StreamReader(file);
                        DataStr = reader.ReadLine();
                        reader.Close();
                    }
                }
                catch (Exception e)
                {
                    MessageBox.Show("Error: " + e.Message);
                }
            }
        }
        #endregion
    }
}
