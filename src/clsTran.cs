/*
 * Reads and writes a transaction file whose lines are Base64 records, and converts each record
 * between raw bytes and a clsISO message object. On the read side, openR or the encodStr list
 * supplies the records. read and decryptRecord turn each one into bytes: records without a digit
 * prefix pass through, and the rest are decrypted by the native OpenT, keyed on retailerNum and
 * that prefix. convertToIso then builds the clsISO. On the write side, convertFromIso packs the
 * present clsISO fields and a bitmap into bytes, prepareRecord encrypts them through native KeepT
 * and prefixes the uid, and addRecord appends strRecord to the file. The methods catch their
 * exceptions and report through status and sException, with 0 meaning success.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.IO;
using System.Text;
using System.Threading;
using DAL;
using ModelData;

namespace EmvTran
{
    public class clsTran
    {
        /// <summary>
        /// Result code of the last operation. 0 is success, 1 is end of input (read) or a blank
        /// record (convertTranRecord), and negative values identify the kind of failure; each
        /// method overwrites it.
        /// </summary>
        private int _status;
        private string _sException;
        private string _encodStr;
        private StreamWriter _outFile;
        private StreamReader _inFile;
        /// <summary>
        /// The records of encodStr split on ';'. The encodStr setter rebuilds it, and read indexes
        /// it with index.
        /// </summary>
        private string[] splitEncodStr;

        public string folderName { get; set; }
        public string fileName { get; set; }
        /// <summary>
        /// Zero-based position of the next record. It is an offset into splitEncodStr when encodStr
        /// is in use, otherwise a count of lines read; openR resets it to 0.
        /// </summary>
        public int index { get; set; }
        /// <summary>
        /// First part of the decryption key built in decryptRecord, so it must be set before
        /// encrypted records are read.
        /// </summary>
        public string retailerNum { get; set; }
        public clsISO isoObj { get; set; }
        public byte[] bRecord { get; set; }
        public string strRecord { get; set; }
        /// <summary>
        /// When non-blank, read takes its records from this ';'-separated list instead of the file.
        /// Setting null throws inside the setter, because Split is called on the value.
        /// </summary>
        public string encodStr
        {
            get { return _encodStr; }
            set { _encodStr = value; splitEncodStr = _encodStr.Split(';'); }
        }
        public string sException
        {
            get { return _sException; }
            set { _sException = value; }
        }
        public int status
        {
            get { return _status; }
            set { _status = value; }
        }
        public StreamWriter outFile
        {
            get { return _outFile; }
            set { _outFile = value; }
        }

        /// <summary>
        /// sPathTran may be a folder or a full file path, and constructorF decides which. A failure
        /// leaves status -1 instead of throwing.
        /// </summary>
        public clsTran(string sPathTran)
        {
            try
            {
                folderName = sPathTran;
                constructorF();
            }
            catch (Exception exc)
            {
                status = -1;
                sException = exc.Message;
            }
        }
        public clsTran()
        {
            try
            {
                // The trailing backslash makes the last split segment empty in constructorF, so
                // the file name always comes from configuration or the default.
                folderName = Directory.GetCurrentDirectory() + '\\';
                constructorF();
            }
            catch (Exception exc)
            {
                status = -1;
                sException = exc.Message;
            }
        }
        /// <summary>
        /// Splits folderName into a folder and a file name and resets all per-instance state. Both
        /// constructors rely on it.
        /// </summary>
        private void constructorF()
        {
            try
            {
                _outFile = null;
                fileName = "tran.txt";
                string[] path;
                path = folderName.Split('\\');
                // A last segment containing a dot is taken as a file name: for C:\data\tran.dat,
                // fileName becomes tran.dat and folderName becomes C:\data. A folder whose last
                // segment holds a dot is split the same way, and a path with no backslash never
                // is.
                if (path.Length > 1 && path[path.Length - 1].Contains('.'))
                {
                    fileName = path[path.Length - 1];
                    folderName = folderName.Substring(0, folderName.LastIndexOf('\\'));
                }
                else
                {
                    clsGenralDetails genDetailsDal = new clsGenralDetails();
                    // Otherwise the name comes from the TRAN configuration entry, and tran.txt is
                    // kept when the entry is empty. An exception here skips the resets below and
                    // leaves status -1.
                    string temp = genDetailsDal.getConfigurationEntry("TRAN");
                    if (!temp.Equals("")) fileName = temp;
                }

                index = 0;
                isoObj = new clsISO();
                bRecord = null;
                status = 0;
                strRecord = "";
                // Assigned through the property so splitEncodStr is built as well. An empty string
                // switches read to file mode.
                encodStr = "";
                _sException = "";
                retailerNum = "";
            }
            catch (Exception exc)
            {
                status = -1;
                sException = exc.Message;
            }
        }
        /// <summary>
        /// Opens the file for appending with ASCII encoding and a 64 KB buffer, creating it if
        /// absent. Each failure kind gets its own status; -8, a general IOException such as the
        /// file being in use, is the one addRecord retries.
        /// </summary>
        public void openW()
        {
            string path = Path.Combine(folderName, fileName);
            try
            {
                _outFile = new StreamWriter(path, true, Encoding.ASCII, 65536);
                status = 0;
            }
            catch (System.Security.SecurityException securityEx)
            {
                status = -5;
                sException = securityEx.Message;
            }
            catch (ArgumentNullException argumentNullEx)
            {
                // Catch order matters. ArgumentNullException must precede ArgumentException, and
                // DirectoryNotFoundException and PathTooLongException must precede IOException,
                // because each is a subclass of the later type.
                status = -3;
                sException = argumentNullEx.Message;
            }
            catch (ArgumentException argumentEx)
            {
                status = -2;
                sException = argumentEx.Message;
            }
            catch (DirectoryNotFoundException directoryNotFoundEx)
            {
                status = -4;
                sException = directoryNotFoundEx.Message;
            }
            catch (PathTooLongException pathTooLongEx)
            {
                status = -10;
                sException = pathTooLongEx.Message;
            }
            catch (IOException IOEx)
            {
                status = -8;
                sException = IOEx.Message;
            }
            catch (UnauthorizedAccessException unauthorizedAccessEx)
            {
                status = -9;
                sException = unauthorizedAccessEx.Message;
            }
            catch (Exception exc)
            {
                status = -1;
                sException = exc.Message;
            }
        }
        /// <summary>
        /// Opens the file for reading with FileShare.ReadWrite, so it can be read while another
        /// handle still writes to it, and restarts index at 0. A missing file gives -6 and a
        /// missing folder gives -4; other IO errors fall through to -1.
        /// </summary>
        public void openR()
        {
            try
            {
                FileInfo MyFile = new FileInfo(Path.Combine(folderName, fileName));
                FileStream MyFileStream = MyFile.Open(FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                _inFile = new StreamReader(MyFileStream, Encoding.ASCII);
                index = 0;
                status = 0;
            }
            catch (NotSupportedException notSupportedEx)
            {
                status = -5;
                sException = notSupportedEx.Message;
            }
            catch (DirectoryNotFoundException directoryNotFoundEx)
            {
                status = -4;
                sException = directoryNotFoundEx.Message;
            }
            catch (ArgumentNullException argumentNullEx)
            {
                status = -3;
                sException = argumentNullEx.Message;
            }
            catch (ArgumentException argumentEx)
            {
                status = -2;
                sException = argumentEx.Message;
            }
            catch (FileNotFoundException fileNotFoundEx)
            {
                status = -6;
                sException = fileNotFoundEx.Message;
            }
            catch (Exception exc)
            {
                status = -1;
                sException = exc.Message;
            }
        }
        /// <summary>
        /// Flushes and releases the writer and clears _outFile, so add reports -6 until the next
        /// openW. With no open writer it does nothing and leaves status as it was.
        /// </summary>
        public void closeW()
        {
            try
            {
                if (_outFile != null)
                {
                    _outFile.Close();
                    _outFile.Dispose();
                    _outFile = null;
                    status = 0;
                }
            }
            catch (Exception exc)
            {
                status = -1;
                sException = exc.Message;
            }
        }
        /// <summary>
        /// Closes the reader opened by openR. If no reader was opened, it leaves status unchanged.
        /// </summary>
        public void closeR()
        {
            try
            {
                if (_inFile != null)
                {
                    _inFile.Close();
                    status = 0;
                }
            }
            catch (Exception exc)
            {
                status = -1;
                sException = exc.Message;
            }
        }
        /// <summary>
        /// Fetches the next record from splitEncodStr when encodStr is non-blank, otherwise the
        /// next file line, and decrypts it into bRecord. Status 1 means the list or file is
        /// exhausted. In file mode with no open reader it returns without touching status or its
        /// outputs.
        /// </summary>
        private void read(ref string originalRecord, ref byte[] bRecord)
        {
            try
            {
                if (!encodStr.Trim().Equals(""))
                {
                    if (index >= splitEncodStr.Length) originalRecord = null;
                    else originalRecord = splitEncodStr[index];
                }
                else
                {
                    if (_inFile == null) return;
                    originalRecord = _inFile.ReadLine();
                }
                if (originalRecord == null)
                {
                    status = 1;
                    return;
                }
                // index advances before decryption, so a record that fails to decrypt is still
                // consumed and the next call moves on.
                index++;
                // decryptRecord has already set status on failure, so return here before status is
                // reset to 0.
                if (!decryptRecord(originalRecord, ref bRecord)) return;
                status = 0;
            }
            catch (OutOfMemoryException ofEx)
            {
                status = -7;
                sException = ofEx.Message;
            }
            catch (Exception exc)
            {
                status = -1;
                sException = exc.Message;
            }
        }
        /// <summary>
        /// Reads the next record and decodes it into a new clsISO, returning status: 0, 1 at end of
        /// input, or a negative code. The decrypted bytes come back in bResponse and the record
        /// text in originalRecord.
        /// </summary>
        public int readAndConvert(ref string originalRecord, ref byte[] bResponse, ref clsISO RequestObj)
        {
            try
            {
                bResponse = null;
                bool bKeepPan = false;
                // The card number stays unmasked only when the caller's previous object has
                // ashReason_60.maxSize equal to 0. The object is replaced on the next line, so
                // this flag must be taken first.
                if (RequestObj != null && RequestObj.ashReason_60.maxSize == 0) bKeepPan = true;
                RequestObj = new clsISO(); //reset the object =>seperate objects                        


                read(ref originalRecord, ref bResponse);

                // Stops on end of input (1) or a read failure, before any conversion.
                if (!status.Equals(0)) return status;
                convertToIso(ref bResponse, ref RequestObj, bKeepPan);
                if (!status.Equals(0)) return status;
                status = 0;
            }
            catch (Exception exc)
            {
                status = -1;
                sException = exc.Message;
            }
            return status;
        }
        /// <summary>
        /// Decrypts and decodes one record text supplied by the caller, without using the file or
        /// index. It returns 0, 1 for a null or blank record, -16 when decryption fails, -13 when
        /// decoding fails, or -1 on an exception. The card number is masked.
        /// </summary>
        public int convertTranRecord(string originalRecord, ref byte[] bResponse, ref clsISO RequestObj)
        {
            try
            {
                bResponse = null;
                RequestObj = new clsISO(); //reset the object =>seperate objects                        

                status = 0;
                if (originalRecord == null || originalRecord.Trim().Equals(""))
                {
                    status = 1;
                    return 1;
                }
                if (!decryptRecord(originalRecord, ref bResponse)) return -16;
                if (convertToIso(ref bResponse, ref RequestObj, false) != 0) return -13;
                status = 0;
            }
            catch (Exception exc)
            {
                status = -1;
                sException = exc.Message;
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Base64-decodes the record, whose first 23 bytes serve as its uid. If any of those bytes
        /// is not an ASCII digit, the record is taken as unencrypted and returned as it is.
        /// Otherwise the rest is decrypted by the native OpenT with a 33-byte key. Returns false,
        /// with status set, on failure.
        /// </summary>
        public bool decryptRecord(string originalRecord, ref byte[] bResponse)
        {
            bool result = true;
            try
            {
                byte[] recordBytes = Convert.FromBase64String(originalRecord);
                // 48 to 57 are the ASCII codes of '0' to '9'. A record shorter than 23 bytes whose
                // bytes are all digits runs past its end here and ends as -16.
                for (int i = 0; i < 23; i++)
                {
                    if (recordBytes[i] < 48 || recordBytes[i] > 57)
                    {
                        bResponse = recordBytes;
                        return result;
                    }
                }

                byte[] encrypted = new byte[recordBytes.Length - 23];
                Array.Copy(recordBytes, 23, encrypted, 0, recordBytes.Length - 23);

                // Key layout: the retailerNum bytes start at offset 0, then the 23 uid bytes fill
                // offsets 10 to 32. Only the first 10 retailer bytes survive; a shorter retailer
                // leaves zero bytes before offset 10, and one over 33 bytes throws and gives -16.
                byte[] keyBytes = new byte[33];
                byte[] retailerBytes = Encoding.UTF8.GetBytes(retailerNum);
                Array.Copy(retailerBytes, keyBytes, retailerBytes.Length);

                Array.Copy(recordBytes, 0, keyBytes, 10, 23);//uid

                // The output buffer is sized to the whole record, which bounds what OpenT may
                // write; resLen receives the real plaintext length.
                byte[] decrypted = new byte[recordBytes.Length];
                int resLen = 0;
                int nativeResult;

                // Locking on the shared typeof(int) object lets only one native OpenT or KeepT
                // call run at a time in this process, across all clsTran instances.
                lock (typeof(int))
                {
                    // An 8-byte IntPtr means a 64-bit process, which must load the 64-bit library
                    // through BindingDll64.
                    if (IntPtr.Size == 8)
                    {
                        try
                        {
                            nativeResult = BindingDll64.OpenT(encrypted, encrypted.Length, decrypted, ref resLen, keyBytes, keyBytes.Length, new byte[1]);
                        }
                        catch (Exception exc)
                        {
                            // -20 marks a call failure in the 64-bit library. A load failure
                            // becomes -17 when the DLL file is absent from the current directory;
                            // otherwise only the message changes.
                            status = -20;
                            sException = exc.Message;
                            if (sException.IndexOf("Unable to load DLL 'TranFinalDll64.dll'") != -1)
                            {
                                if (!File.Exists("TranFinalDll64.dll"))
                                {
                                    status = -17;
                                    sException = "TranFinalDll64 קובץ לא קיים";
                                }
                                else  ///189.12 windows 2003 installer
                                {
                                    sException = "Visual c++ Redistribute Pack version 2010 for 64 bit חסרה התקנה של";
                                }
                            }
                            result = false;
                        }
                    }
                    else
                    {
                        try
                        {
                            nativeResult = BindingDll.OpenT(encrypted, encrypted.Length, decrypted, ref resLen, keyBytes, keyBytes.Length, new byte[1]);
                        }
                        catch (Exception exc)
                        {
                            // The 32-bit library uses the same mapping: -19 on any call failure,
                            // and -18 when the DLL file is absent.
                            status = -19;
                            sException = exc.Message;
                            if (sException.IndexOf("Unable to load DLL 'TranFinalDll.dll'") != -1)
                            {
                                if (!File.Exists("TranFinalDll.dll"))
                                {
                                    status = -18;
                                    sException = "TranFinalDll קובץ לא קיים ";
                                }
                                else  ///189.12 windows 2003 installer
                                {
                                    sException = "Visual c++ Redistribute Pack version 2010 for 32 bit חסרה התקנה של";
                                }
                            }
                            result = false;
                        }

                    }
                }
                // An empty output counts as failure even when OpenT did not throw. -16 is used
                // unless a load error already set status, and sException is overwritten either
                // way.
                if (resLen == 0)
                {
                    if (status.Equals(0)) status = -16;
                    sException = Encoding.ASCII.GetString(keyBytes);

                    result = false;
                }
                else
                {
                    bResponse = new byte[resLen];
                    Array.Copy(decrypted, bResponse, resLen);
                }
            }
            catch (Exception exc)
            {
                status = -16;
                sException = exc.Message;
                result = false;
            }
            return result;
        }
        /// <summary>
        /// Encrypts bTran through native KeepT, keyed on the UTF-8 bytes of retailerNum followed by
        /// uid. It then prefixes the uid bytes and Base64-encodes the result. Returns an empty
        /// string on null input or failure, with status -411 when KeepT reports a negative result.
        /// </summary>
        public string prepareRecord(byte[] bTran, string retailerNum, string uid)
        {
            string result = "";
            status = 0;
            try
            {
                // With a 10-character retailer and a 23-character uid, this is the same 33-byte
                // key that decryptRecord rebuilds from the record prefix.
                string key = retailerNum + uid;
                byte[] encKey = Encoding.UTF8.GetBytes(key);
                int resLen = 0;
                if (bTran == null) return result;
                // KeepT's output may run up to 100 bytes past the input length.
                byte[] encrypted = new byte[bTran.Length + 100];
                int nativeResult = -1;

                lock (typeof(int))
                {
                    if (IntPtr.Size == 8)
                    {
                        try
                        {
                            nativeResult = BindingDll64.KeepT(bTran, bTran.Length, encrypted, ref resLen, encKey, encKey.Length, new byte[1]);
                        }
                        catch (Exception exc)
                        {
                            status = -20;
                            sException = exc.Message;
                            if (sException.IndexOf("Unable to load DLL 'TranFinalDll64.dll'") != -1)
                            {
                                if (!File.Exists("TranFinalDll64.dll"))
                                {
                                    status = -17;
                                    sException = "TranFinalDll64 קובץ לא קיים";
                                }
                                else  ///189.12 windows 2003 installer
                                {
                                    sException = "Visual c++ Redistribute Pack version 2010 for 64 bit חסרה התקנה של";
                                }
                            }
                        }
                    }
                    else
                    {
                        try
                        {
                            nativeResult = BindingDll.KeepT(bTran, bTran.Length, encrypted, ref resLen, encKey, encKey.Length, new byte[1]);
                        }
                        catch (Exception exc)
                        {
                            status = -19;
                            sException = exc.Message;
                            if (sException.IndexOf("Unable to load DLL 'TranFinalDll.dll'") != -1)
                            {
                                if (!File.Exists("TranFinalDll.dll"))
                                {
                                    status = -18;
                                    sException = "TranFinalDll קובץ לא קיים ";
                                }
                                else  ///189.12 windows 2003 installer
                                {
                                    sException = "Visual c++ Redistribute Pack version 2010 for 32 bit חסרה התקנה של";
                                }
                            }
                        }
                    }
                }
                // nativeResult stays -1 when the call throws, so load failures also end here and
                // keep their own status.
                if (nativeResult < 0)
                {
                    if (status.Equals(0)) status = -411;
                    return result;
                }

                // The uid fills the first bytes and the ciphertext follows at offset bUid.Length.
                // The buffer reserves 23 prefix bytes, so a 23-byte uid fills it exactly, giving
                // the prefix that decryptRecord checks for digits.
                byte[] recordBytes = new byte[resLen + 23];
                byte[] bUid = Encoding.UTF8.GetBytes(uid);
                Array.Copy(bUid, recordBytes, bUid.Length);
                Array.Copy(encrypted, 0, recordBytes, bUid.Length, resLen);
                result = Convert.ToBase64String(recordBytes);
            }
            catch (Exception exc)
            {
                sException = exc.Message;
                status = -1;
            }
            return result;
        }

        /// <summary>
        /// Writes strRecord as one line to the writer opened by openW. A blank record is skipped
        /// but still gives status 0, and no open writer gives -6.
        /// </summary>
        public void add()
        {
            try
            {
                if (outFile == null) status = -6;
                else
                {
                    if (!strRecord.Trim().Equals("")) _outFile.WriteLine(strRecord);
                    status = 0;
                }
            }
            catch (Exception exc)
            {
                sException = exc.Message;
                status = -1;
            }
        }
        /// <summary>
        /// Opens the file, appends strRecord and closes it in one call. openW is tried up to 10
        /// times, with a 10 ms pause after each -8 failure, about 100 ms in all; any other result
        /// ends the loop. Setting i to 10 is what breaks out.
        /// </summary>
        public void addRecord()
        {
            try
            {
                for (int i = 0; i < 10; i++)
                {
                    openW();
                    switch (status)
                    {
                        case -8:
                            Thread.Sleep(10);
                            break;
                        case 0:
                            add();
                            i = 10;
                            break;
                        default:
                            i = 10;
                            break;
                    }
                }

                // Runs whether or not the open succeeded. closeW resets status to 0 whenever a
                // writer was open, so after a successful open the final status reflects only the
                // close.
                closeW();
            }
            catch (Exception)
            {
                // On an exception, the writer is closed only when status is still 0.
                if (status.Equals(0)) closeW();
            }
        }
        /// <summary>
        /// Decodes the bytes into a fresh clsISO that replaces the caller's object. Unless bKeepPan
        /// is set, the card number in pan_02 is masked with '*'. Returns 0 on success. A decode
        /// failure gives -13 and copies the converter's message; an exception gives -1.
        /// </summary>
        private int convertToIso(ref byte[] bResponse, ref clsISO RequestObj, bool bKeepPan)
        {
            try
            {
                clsConvertToISO convToIso = new clsConvertToISO();
                Ge masker = new Ge();
                // A new object is created here as well, so the caller gets a fresh one even when
                // decoding fails.
                RequestObj = new clsISO();
                if (convToIso.convertToIso(ref bResponse, ref RequestObj))
                {
                    if (!bKeepPan)
                    {
                        // Masking happens only after a successful decode.
                        RequestObj.pan_02.value = masker.maskPan(RequestObj.pan_02.value, '*');
                    }
                    status = 0;
                    return 0;
                }
                status = -13;
                // The converter's own message replaces sException, so the caller sees why decoding
                // failed.
                sException = convToIso.sException;
            }
            catch (Exception exc)
            {
                status = -1;
                sException = exc.Message;
            }
            return status;
        }
        public void GetErrDes()
        {
        }
        /// <summary>
        /// Builds a record from the present fields of RequestObj, found by reflection over clsISO's
        /// non-public instance fields, and passes it to prepareRecord; strRecord receives the
        /// Base64 text. Byte order is the first field, then the 16-byte bitmap, then the other
        /// present fields in GetFields order. Returns status, which prepareRecord may have changed.
        /// </summary>
        public int convertFromIso(clsISO RequestObj, ref string strRecord)
        {
            byte[] result = new byte[0];

            status = 0;
            try
            {
                // 16 bytes give 128 bitmap positions.
                byte[] singleFieldInBits = new byte[16];

                FieldInfo[] fields = typeof(clsISO).GetFields(BindingFlags.NonPublic | BindingFlags.Instance);
                ConcurrentDictionary<int, byte[]> dicFMsg = new ConcurrentDictionary<int, byte[]>();
                List<byte> finalRes = new List<byte>();
                FieldNumber fieldNum;
                FixSize fixSize = FixSize.@fixed;
                bool bFieldExist = false;
                string sStrValue = "";
                int indexField = 0;
                // fields[0] goes to key 0 and is marked as field 1. fields[1] is never read; the
                // bitmap takes its slot at key 1.
                if (((General)fields[0].GetValue(RequestObj)).bIsExist)
                {
                    updateBitMap(ref singleFieldInBits, FieldNumber.Filed1);
                    byte[] temp = getValue(RequestObj, fields[0], ref sStrValue, ref fixSize, ref bFieldExist);
                    dicFMsg.TryAdd(indexField, temp);
                }
                // Present fields from fields[2] onward get consecutive keys from 2, so absent
                // fields leave no gaps.
                indexField = 2;
                for (int i = 2; i < fields.Length; i++)
                {
                    if (((General)fields[i].GetValue(RequestObj)).bIsExist)
                    {
                        fieldNum = ((General)fields[i].GetValue(RequestObj)).fieldIndex;
                        updateBitMap(ref singleFieldInBits, fieldNum);
                        byte[] temp = getValue(RequestObj, fields[i], ref sStrValue, ref fixSize, ref bFieldExist);
                        // A null from getValue stops the build with status -1. That means an
                        // unlisted type, an exception, or a null ToByte result.
                        if (temp == null)
                        {
                            status = -1;
                            sException = "Error in " + fieldNum;
                            return status;
                        }
                        dicFMsg.TryAdd(indexField, temp);
                        indexField++;
                    }
                }
                // The bitmap is stored only after every field has set its bit.
                dicFMsg.TryAdd(1, singleFieldInBits);
                // Keys run from 0 to indexField - 1; key 0 is missing when field 0 is absent.
                for (int i = 0; i < indexField; i++)
                {
                    if (dicFMsg.TryGetValue(i, out byte[] fieldBytes))
                    {
                        result = result.Concat(fieldBytes).ToArray();
                    }
                }
                // The key material comes from the message itself: retailer_41 and the uid in
                // messageSpecs_59.
                strRecord = prepareRecord(result, RequestObj.retailer_41.value, RequestObj.messageSpecs_59.uid.value);
            }
            catch (Exception exc)
            {
                status = -1;
                sException = exc.Message;
            }
            return status;
        }

        /// <summary>
        /// Sets the bit for a 1-based field number, most significant bit first. Field 1 gives bit
        /// 0, byte 0, value 128; field 11 gives bit 10, byte 1, value 32. It adds instead of ORing,
        /// so it relies on each field number being set once. Numbers above 128 index past the 16
        /// bytes and throw.
        /// </summary>
        private void updateBitMap(ref byte[] bitMap, FieldNumber pos)
        {
            int indexBit = (int)pos;
            indexBit--;
            int indexByte = indexBit / 8;
            int indexWithinByte = 7 - (indexBit % 8);
            int placeInWord = Convert.ToInt32(Math.Pow(2, indexWithinByte));
            bitMap[indexByte] += Convert.ToByte(placeInWord);
        }
        /// <summary>
        /// Serialises one field by dispatching on its declared type name, casting it to that type
        /// and calling its ToByte, and copies the field's fixSize and existence flag to the caller.
        /// Returns null for an absent field, a type name not listed, or any exception;
        /// convertFromIso treats that as an error.
        /// </summary>
        private byte[] getValue(clsISO RequestObj, FieldInfo field, ref string sStrValue, ref FixSize fixSize, ref bool bFieldExist)
        {
            byte[] value = null;
            sStrValue = "";
            General temp = ((General)field.GetValue(RequestObj));
            try
            {
                bFieldExist = temp.bIsExist;
                if (!temp.bIsExist) return null;
                switch (field.FieldType.Name)
                {
                    case "Field":
                        value = temp.ToByte((Field)temp, temp.GetType(), field, RequestObj, temp.fixSize, temp.clsType, ref sStrValue);
                        fixSize = temp.fixSize;
                        break;
                    case "clsTransDateTime":
                        value = temp.ToByte((clsTransDateTime)temp, temp.GetType(), field, RequestObj, temp.fixSize, temp.clsType, ref sStrValue);
                        fixSize = temp.fixSize;
                        break;
                    case "clsConversionRate":
                        value = temp.ToByte((clsConversionRate)temp, temp.GetType(), field, RequestObj, temp.fixSize, temp.clsType, ref sStrValue);
                        fixSize = temp.fixSize;
                        break;
                    case "clsSystemTraceNo":
                        value = temp.ToByte((clsSystemTraceNo)temp, temp.GetType(), field, RequestObj, temp.fixSize, temp.clsType, ref sStrValue);
                        fixSize = temp.fixSize;
                        break;
                    case "clsPosEntryMode":
                        value = temp.ToByte((clsPosEntryMode)temp, temp.GetType(), field, RequestObj, temp.fixSize, temp.clsType, ref sStrValue);
                        fixSize = temp.fixSize;
                        break;
                    case "clsAuthCode":
                        value = temp.ToByte((clsAuthCode)temp, temp.GetType(), field, RequestObj, temp.fixSize, temp.clsType, ref sStrValue);
                        fixSize = temp.fixSize;
                        break;
                    case "clsDspMessages":
                        value = temp.ToByte((clsDspMessages)temp, temp.GetType(), field, RequestObj, temp.fixSize, temp.clsType, ref sStrValue);
                        fixSize = temp.fixSize;
                        break;
                    case "clsAdditionalData":
                        value = temp.ToByte((clsAdditionalData)temp, temp.GetType(), field, RequestObj, temp.fixSize, temp.clsType, ref sStrValue);
                        fixSize = temp.fixSize;
                        break;
                    case "clsSecurity":
                        value = temp.ToByte((clsSecurity)temp, temp.GetType(), field, RequestObj, temp.fixSize, temp.clsType, ref sStrValue);
                        fixSize = temp.fixSize;
                        break;
                    case "clsAdditionalAmounts":
                        value = temp.ToByte((clsAdditionalAmounts)temp, temp.GetType(), field, RequestObj, temp.fixSize, temp.clsType, ref sStrValue);
                        fixSize = temp.fixSize;
                        break;
                    case "clsCreditTerms":
                        value = temp.ToByte((clsCreditTerms)temp, temp.GetType(), field, RequestObj, temp.fixSize, temp.clsType, ref sStrValue);
                        fixSize = temp.fixSize;
                        break;
                    case "clsSpecialPaymentTerms":
                        value = temp.ToByte((clsSpecialPaymentTerms)temp, temp.GetType(), field, RequestObj, temp.fixSize, temp.clsType, ref sStrValue);
                        fixSize = temp.fixSize;
                        break;
                    case "clsMessageSpecs":
                        value = temp.ToByte((clsMessageSpecs)temp, temp.GetType(), field, RequestObj, temp.fixSize, temp.clsType, ref sStrValue);
                        fixSize = temp.fixSize;
                        break;
                    case "clsPosData":
                        value = temp.ToByte((clsPosData)temp, temp.GetType(), field, RequestObj, temp.fixSize, temp.clsType, ref sStrValue);
                        fixSize = temp.fixSize;
                        break;
                    case "clsOriginalData":
                        value = temp.ToByte((clsOriginalData)temp, temp.GetType(), field, RequestObj, temp.fixSize, temp.clsType, ref sStrValue);
                        fixSize = temp.fixSize;
                        break;
                    case "clsRavSapakMutav":
                        value = temp.ToByte((clsRavSapakMutav)temp, temp.GetType(), field, RequestObj, temp.fixSize, temp.clsType, ref sStrValue);
                        fixSize = temp.fixSize;
                        break;
                    case "clsSpecialInfo":
                        value = temp.ToByte((clsSpecialInfo)temp, temp.GetType(), field, RequestObj, temp.fixSize, temp.clsType, ref sStrValue);
                        fixSize = temp.fixSize;
                        break;
                    case "clsSoftwareDetails":
                        value = temp.ToByte((clsSoftwareDetails)temp, temp.GetType(), field, RequestObj, temp.fixSize, temp.clsType, ref sStrValue);
                        fixSize = temp.fixSize;
                        break;
                    case "clsTestFields":
                        value = temp.ToByte((clsTestFields)temp, temp.GetType(), field, RequestObj, temp.fixSize, temp.clsType, ref sStrValue);
                        fixSize = temp.fixSize;
                        break;
                    case "clsAvs":
                        value = temp.ToByte((clsAvs)temp, temp.GetType(), field, RequestObj, temp.fixSize, temp.clsType, ref sStrValue);
                        fixSize = temp.fixSize;
                        break;
                    case "clsPetrol":
                        value = temp.ToByte((clsPetrol)temp, temp.GetType(), field, RequestObj, temp.fixSize, temp.clsType, ref sStrValue);
                        fixSize = temp.fixSize;
                        break;
                }
            }
            catch (Exception)
            {
            }
            return value;
        }

    }
}
