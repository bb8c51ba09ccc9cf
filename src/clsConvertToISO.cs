/*
 * Turns a raw ISO 8583-style response buffer into a filled clsISO object. convertToIso first calls
 * checkResponseObj, which reads the MTI and the bitmap and has getField cut each present field's
 * bytes into a dictionary keyed by field number. convertToIso then converts each slice to text and
 * stores it in the matching clsISO member. Fixed-layout fields are split by sub-field sizes that
 * getSubFieldDictionary reads by reflection, and tag-length-value fields are split in a read loop.
 * convertToIso catches every exception; the helpers record errors in the shared status and
 * sException properties, and convertToIso returns false once status is no longer SuccessStatus.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Text;
using System.Reflection;
using ModelData;
namespace EmvTran
{
   /// <summary>
   /// Holds one clsISO object, a byte buffer and the error state of the most recent conversion.
   /// Every private helper writes status and sException through the properties, so one instance
   /// carries the outcome of whichever call ran last. Two conversions on the same instance
   /// overwrite each other's error values, and each new conversion resets status before it starts
   /// parsing.
   /// </summary>
   public class clsConvertToISO
    {
        #region =============== private ===============

      /// <summary>
      /// Created in the constructor, so isoObj returns a non-null object until a caller assigns
      /// null through the setter. The object that convertToIso fills is passed to it as a
      /// parameter, not taken from here.
      /// </summary>
      private clsISO _isoObj;
       private byte[] _bRecord;
      
       /// <summary>
       /// Error code shared by all steps of a conversion. checkResponseObj sets it to SuccessStatus
       /// at its start, failing helpers set GeneralError, chkSetValue sets NullParameterConfigFile,
       /// and convertToIso compares it with SuccessStatus at the end. Before the first conversion
       /// it holds the enum's default value.
       /// </summary>
       private ErrorGlobal _status;
       /// <summary>
       /// Text of the last problem. getField and the catch blocks overwrite it, while the tag loops
       /// in convertToIso append to it. After a conversion it can therefore hold a field's own
       /// exception text followed by notes on unrecognized tags.
       /// </summary>
       private string _sException;
        #endregion

        #region=============== public ===============
        /// <summary>
        /// Starts with an empty clsISO; status and sException keep their defaults until a
        /// conversion runs.
        /// </summary>
        public clsConvertToISO()
        {
           _isoObj = new clsISO();
        }
        public clsISO isoObj
        {
            get { return _isoObj; }
            set { _isoObj = value; }
        }

        public byte[] bRecord
        {
            get { return _bRecord; }
            set { _bRecord = value; }
        }
        
        /// <summary>
        /// The helpers below assign through this setter. A value set from outside lasts only until
        /// checkResponseObj resets it at the start of the next conversion.
        /// </summary>
        public ErrorGlobal status
        {
            get { return _status; }
            set { _status = value; }
        }

        /// <summary>
        /// Read this after convertToIso returns. A true result does not mean it is empty, because
        /// unrecognized tags are recorded here without failing the conversion.
        /// </summary>
        public string sException
        {
            get { return _sException; }
            set { _sException = value; }
        }
        #endregion
        #region =============== Functions ===============


        /*
        *@brief ------------  Function objective: ------------
        *             convert from byte[] to a class of iso message fields in: clsISO
        *              
        *--------------------
        * @param bResponse byte[] - byte array that contains the status reply,
        * @param RequestObj clsISO - status reply clsISO object that contains structure of status reply.
        * 
        * Return Value: bool  -  true if convert succeeded,
        * else bool false
        *
        */

        //==========================================================================
        //                          convertToIso
        //==========================================================================
       public bool convertToIso(ref byte[] bResponse, ref clsISO RequestObj)
       {
           // The result starts as true and becomes false on any failure, but the exits differ. A
           // null dictionary from checkResponseObj also sets the caller's RequestObj to null. A
           // missing sub-field index returns false at once and leaves RequestObj partly filled. A
           // failure recorded only in status is caught by the check after all fields have been
           // parsed.
           bool returnValue = true;


           try
           {
               // Used only for field 35, whose text is replaced by the return value of
               // masker.maskTrack2 right after it is read.
               Ge masker = new Ge();
               byte[] outT = null;
               // Replaced by the dictionary that checkResponseObj returns; its values are the raw
               // bytes of each field present in the message.
               ConcurrentDictionary<FieldNumber, byte[]> dic = new ConcurrentDictionary<FieldNumber, byte[]>();
               // Maps a sub-field index (1, 2, ...) to its maxSize for the fixed-layout field
               // being parsed. getSubFieldDictionary rebuilds it for each such field.
               ConcurrentDictionary<int, int> dicSubfield = new ConcurrentDictionary<int, int>();
               // Receives getStr's per-byte binary trace. getStr clears it on every call, so it
               // holds only the trace of the last slice.
               string sBinaryToPrint = "";             
               // These two flags are never changed in this method, so every getStr call here uses
               // the text mapping and adds no commas.
               bool mustShowAllFields = false;
               bool mustSeperater = false;
               // Width of the current sub-field as found in dicSubfield; it stays -1 only until
               // the first lookup succeeds.
               int subFieldMaxSize = -1;
               string strTag;
               Type t;
               // An offset inside the current field's own byte array, not inside the whole
               // message. Every block that reads parts resets it to 0.
               int sPos = -1;
               string strFieldValue;
               // Value length of the current tag, parsed from two decimal characters, so one value
               // can be at most 99 bytes long.
               int subFieldSize;
               // Sub-field layouts are looked up by type name in this assembly. Assembly.GetType
               // returns null for an unknown name; getSubFieldDictionary then fails inside its own
               // try and returns an empty map, so the first TryGetValue fails and this method
               // returns false.
               Assembly a = System.Reflection.Assembly.Load("EmvTran");
               //check if the response is ok
               if ((dic = checkResponseObj(ref bResponse, RequestObj)) == null)
               {
                   // RequestObj is passed by ref, so this nulls the caller's variable, and callers
                   // must check the result before using it. status and sException already describe
                   // the failure.
                   RequestObj = null;
                   returnValue = false;
                   return returnValue;
               }
               // Field 59 is unpacked before the others even though it sits later in the message.
               // Each member reads from its own byte array, so the order of these blocks does not
               // matter for positions.
               if (dic.TryGetValue(FieldNumber._59, out outT))
               {// MessageSpecs
                   // Field 59's four parts sit back to back in its array, and each read starts
                   // where the previous one ended. For example, widths 2, 3, 3 and 10 would read
                   // bytes 0-1, 2-4, 5-7 and 8-17.
                   sPos = 0;//position in message
                   t = a.GetType("EmvTran.clsMessageSpecs");
                   // The widths are the maxSize values of the members of
                   // RequestObj.messageSpecs_59, keyed by their fieldIndex. Changing one member's
                   // maxSize therefore moves the start of every later part.
                   dicSubfield = getSubFieldDictionary(t, RequestObj.messageSpecs_59);
                   //             getSufField: brand
                   //                          solek
                   //                          manpik
                   //                          uid
                   if (dicSubfield.TryGetValue(1, out subFieldMaxSize))
                   {
                       // If the array is shorter than the declared widths, getStr catches its own
                       // index error, sets status to GeneralError and returns the characters read
                       // so far. Parsing goes on, and the status check at the end turns the result
                       // into false.
                       RequestObj.messageSpecs_59.brand.value = this.getStr(outT, ref sBinaryToPrint, mustSeperater, mustShowAllFields, sPos, subFieldMaxSize);
                       sPos = sPos + subFieldMaxSize;
                   }
                   else return false;
                   if (dicSubfield.TryGetValue(2, out subFieldMaxSize))
                   {
                       RequestObj.messageSpecs_59.solek.value = this.getStr(outT, ref sBinaryToPrint, mustSeperater, mustShowAllFields, sPos, subFieldMaxSize);
                       sPos = sPos + subFieldMaxSize;
                   }
                   else return false;
                   if (dicSubfield.TryGetValue(3, out subFieldMaxSize))
                   {
                       RequestObj.messageSpecs_59.manpik.value = this.getStr(outT, ref sBinaryToPrint, mustSeperater, mustShowAllFields, sPos, subFieldMaxSize);
                       sPos = sPos + subFieldMaxSize;
                   }
                   else return false;
                   if (dicSubfield.TryGetValue(4, out subFieldMaxSize))
                   {
                       RequestObj.messageSpecs_59.uid.value = this.getStr(outT, ref sBinaryToPrint, mustSeperater, mustShowAllFields, sPos, subFieldMaxSize);
                       sPos = sPos + subFieldMaxSize;
                   }
                   else return false;
               }
               else
               {
                   // Only absence is recorded here. When a field is present, this method never
                   // sets its bIsExist to true, so the flag keeps whatever value RequestObj
                   // already held.
                   RequestObj.messageSpecs_59.bIsExist = false;
               }
               if (dic.TryGetValue(FieldNumber._0, out outT))
               {
                   // Plain fields are converted whole, from offset 0 to the array's length,
                   // through the short getStr overload. The MTI is stored as text here, after
                   // checkResponseObj has already used its raw second byte to set the extended
                   // flag.
                   RequestObj.mti_00.value = this.getStr(outT, ref sBinaryToPrint, mustSeperater, mustShowAllFields);
               }
               else
               {
                   RequestObj.mti_00.bIsExist = false;
               }
               if (dic.TryGetValue(FieldNumber._2, out outT))
               {
                   // Field 2 is stored exactly as read; field 35 is the only field this method
                   // masks.
                   RequestObj.pan_02.value = this.getStr(outT, ref sBinaryToPrint, mustSeperater, mustShowAllFields);
               }
               else
               {
                   RequestObj.pan_02.bIsExist = false;
               }
               if (dic.TryGetValue(FieldNumber._3, out outT))
               {
                   RequestObj.tranType_03.value = this.getStr(outT, ref sBinaryToPrint, mustSeperater, mustShowAllFields);
               }
               else
               {
                   RequestObj.tranType_03.bIsExist = false;
               }
               if (dic.TryGetValue(FieldNumber._4, out outT))
               {
                   RequestObj.transAmount_04.value = this.getStr(outT, ref sBinaryToPrint, mustSeperater, mustShowAllFields);
               }
               else
               {
                   RequestObj.transAmount_04.bIsExist = false;
               }
               if (dic.TryGetValue(FieldNumber._6, out outT))
               {
                   RequestObj.conversionAmount_06.value = this.getStr(outT, ref sBinaryToPrint, mustSeperater, mustShowAllFields);
               }
               else
               {
                   RequestObj.conversionAmount_06.bIsExist = false;
               }
               if (dic.TryGetValue(FieldNumber._7, out outT))
               {// TransDateTime
                   // Same fixed-layout pattern as field 59, with two parts. Index 1 is always read
                   // first from offset 0 and index 2 right after it, whatever order reflection
                   // lists the members in.
                   sPos = 0;//position in message                  
                   t = a.GetType("EmvTran.clsTransDateTime");
                   dicSubfield = getSubFieldDictionary(t, RequestObj.transDateTime_07);
                   //             getSufField:  transDate - MMDD
                   //                           transTime - hhmmss
                   if (dicSubfield.TryGetValue(1, out subFieldMaxSize))
                   {
                       RequestObj.transDateTime_07.transDate.value = this.getStr(outT, ref sBinaryToPrint, mustSeperater, mustShowAllFields, sPos, subFieldMaxSize);
                       sPos = sPos + subFieldMaxSize;
                   }
                   else return false;
                   if (dicSubfield.TryGetValue(2, out subFieldMaxSize))
                   {
                       RequestObj.transDateTime_07.transTime.value = this.getStr(outT, ref sBinaryToPrint, mustSeperater, mustShowAllFields, sPos, subFieldMaxSize);
                       sPos = sPos + subFieldMaxSize;
                   }
                   else return false;
               }
               else
               {
                   RequestObj.transDateTime_07.bIsExist = false;
               }
               if (dic.TryGetValue(FieldNumber._9, out outT))
               {// conversionRate 
                   // Two parts read in index order. Both are stored as the text of their bytes; no
                   // numeric conversion of the rate happens here.
                   sPos = 0;//position in message
                   t = a.GetType("EmvTran.clsConversionRate");
                   dicSubfield = getSubFieldDictionary(t, RequestObj.conversionRate_09);
                   //             getSufField: decimalInd
                   //                          changeRate
                   if (dicSubfield.TryGetValue(1, out subFieldMaxSize))
                   {
                       RequestObj.conversionRate_09.decimalInd.value = this.getStr(outT, ref sBinaryToPrint, mustSeperater, mustShowAllFields, sPos, subFieldMaxSize);
                       sPos = sPos + subFieldMaxSize;
                   }
                   else return false;
                   if (dicSubfield.TryGetValue(2, out subFieldMaxSize))
                   {
                       RequestObj.conversionRate_09.changeRate.value = this.getStr(outT, ref sBinaryToPrint, mustSeperater, mustShowAllFields, sPos, subFieldMaxSize);
                       sPos = sPos + subFieldMaxSize;
                   }
                   else return false;
               }
               else
               {
                   RequestObj.conversionRate_09.bIsExist = false;
               }
               if (dic.TryGetValue(FieldNumber._11, out outT))
               {// SystemTraceNo  
                   // Three consecutive parts. If their widths add up to less than the array's
                   // length, the trailing bytes are ignored. If they add up to more, the last read
                   // runs past the end and status becomes GeneralError.
                   sPos = 0;//position in message
                   t = a.GetType("EmvTran.clsSystemTraceNo");
                   dicSubfield = getSubFieldDictionary(t, RequestObj.systemTraceNo_11);
                   //             getSufField: fileNo 
                   //                          termNo 
                   //                          termSeq
                   if (dicSubfield.TryGetValue(1, out subFieldMaxSize))
                   {
                       RequestObj.systemTraceNo_11.fileNo.value = this.getStr(outT, ref sBinaryToPrint, mustSeperater, mustShowAllFields, sPos, subFieldMaxSize);
                       sPos = sPos + subFieldMaxSize;
                   }
                   else return false;
                   if (dicSubfield.TryGetValue(2, out subFieldMaxSize))
                   {
                       RequestObj.systemTraceNo_11.termNo.value = this.getStr(outT, ref sBinaryToPrint, mustSeperater, mustShowAllFields, sPos, subFieldMaxSize);
                       sPos = sPos + subFieldMaxSize;
                   }
                   else return false;
                   if (dicSubfield.TryGetValue(3, out subFieldMaxSize))
                   {
                       RequestObj.systemTraceNo_11.termSeq.value = this.getStr(outT, ref sBinaryToPrint, mustSeperater, mustShowAllFields, sPos, subFieldMaxSize);
                       sPos = sPos + subFieldMaxSize;
                   }
                   else return false;
               }
               else
               {
                   RequestObj.systemTraceNo_11.bIsExist = false;
               }
               if (dic.TryGetValue(FieldNumber._14, out outT))
               {
                   RequestObj.expirationDate_14.value = this.getStr(outT, ref sBinaryToPrint, mustSeperater, mustShowAllFields);
               }
               else
               {
                   RequestObj.expirationDate_14.bIsExist = false;
               }
               if (dic.TryGetValue(FieldNumber._18, out outT))
               {
                   RequestObj.mcc_18.value = this.getStr(outT, ref sBinaryToPrint, mustSeperater, mustShowAllFields);
               }
               else
               {
                   RequestObj.mcc_18.bIsExist = false;
               }
               if (dic.TryGetValue(FieldNumber._22, out outT))
               {// PosEntryMode
                   // With widths 3 and 1, as the notes below list, panEntryMode takes bytes 0-2
                   // and pinEntryMode takes byte 3.
                   sPos = 0;//position in message
                   t = a.GetType("EmvTran.clsPosEntryMode");
                   dicSubfield = getSubFieldDictionary(t, RequestObj.posEntryMode_22);
                   //             getSufField: panEntryMode (3)
                   //                          pinEntryMode (1)
                   if (dicSubfield.TryGetValue(1, out subFieldMaxSize))
                   {
                       RequestObj.posEntryMode_22.panEntryMode.value = this.getStr(outT, ref sBinaryToPrint, mustSeperater, mustShowAllFields, sPos, subFieldMaxSize);
                       sPos = sPos + subFieldMaxSize;
                   }
                   else return false;
                   if (dicSubfield.TryGetValue(2, out subFieldMaxSize))
                   {
                       RequestObj.posEntryMode_22.pinEntryMode.value = this.getStr(outT, ref sBinaryToPrint, mustSeperater, mustShowAllFields, sPos, subFieldMaxSize);
                       sPos = sPos + subFieldMaxSize;
                   }
                   else return false;
               }
               else
               {
                   RequestObj.posEntryMode_22.bIsExist = false;
               }
               if (dic.TryGetValue(FieldNumber._23, out outT))
               {
                   RequestObj.cardSeqNumber_23.value = this.getStr(outT, ref sBinaryToPrint, mustSeperater, mustShowAllFields);
               }
               else
               {
                   RequestObj.cardSeqNumber_23.bIsExist = false;
               }
               if (dic.TryGetValue(FieldNumber._25, out outT))
               {
                   RequestObj.responseCode_25.value = this.getStr(outT, ref sBinaryToPrint, mustSeperater, mustShowAllFields);
               }
               else
               {
                   RequestObj.responseCode_25.bIsExist = false;
               }
               if (dic.TryGetValue(FieldNumber._35, out outT))
               {
                   RequestObj.track2Data_35.value = this.getStr(outT, ref sBinaryToPrint, mustSeperater, mustShowAllFields);
                   // RequestObj never keeps the unmasked text: the value read on the previous line
                   // is replaced at once by the masker's output.
                   RequestObj.track2Data_35.value = masker.maskTrack2(RequestObj.track2Data_35.value);
               }
               else
               {
                   RequestObj.track2Data_35.bIsExist = false;
               }
               if (dic.TryGetValue(FieldNumber._37, out outT))
               {
                   RequestObj.rrn_37.value = this.getStr(outT, ref sBinaryToPrint, mustSeperater, mustShowAllFields);
               }
               else
               {
                   RequestObj.rrn_37.bIsExist = false;
               }
               if (dic.TryGetValue(FieldNumber._38, out outT))
               {
                   RequestObj.authorizationNo_38.value = this.getStr(outT, ref sBinaryToPrint, mustSeperater, mustShowAllFields);
               }
               else
               {
                   RequestObj.authorizationNo_38.bIsExist = false;
               }
               if (dic.TryGetValue(FieldNumber._39, out outT))
               {
                   RequestObj.f39Response_39.value = this.getStr(outT, ref sBinaryToPrint, mustSeperater, mustShowAllFields);
               }
               else
               {
                   RequestObj.f39Response_39.bIsExist = false;
               }
               if (dic.TryGetValue(FieldNumber._41, out outT))
               {
                   RequestObj.retailer_41.value = this.getStr(outT, ref sBinaryToPrint, mustSeperater, mustShowAllFields);
               }
               else
               {
                   RequestObj.retailer_41.bIsExist = false;
               }
               if (dic.TryGetValue(FieldNumber._42, out outT))
               {
                   RequestObj.compRetailerNum_42.value = this.getStr(outT, ref sBinaryToPrint, mustSeperater, mustShowAllFields);
               }
               else
               {
                   RequestObj.compRetailerNum_42.bIsExist = false;
               }
               if (dic.TryGetValue(FieldNumber._43, out outT))
               {// AuthCode
                   // With two widths of 10, authCodeSolek takes bytes 0-9 and authCodeManpik takes
                   // bytes 10-19.
                   sPos = 0;//position in message
                   t = a.GetType("EmvTran.clsAuthCode");
                   dicSubfield = getSubFieldDictionary(t, RequestObj.authCode_43);
                   //             getSufField: authCodeSolek (10)
                   //                          authCodeManpik (10)
                   if (dicSubfield.TryGetValue(1, out subFieldMaxSize))
                   {
                       RequestObj.authCode_43.authCodeSolek.value = this.getStr(outT, ref sBinaryToPrint, mustSeperater, mustShowAllFields, sPos, subFieldMaxSize);
                       sPos = sPos + subFieldMaxSize;
                   }
                   else return false;
                   if (dicSubfield.TryGetValue(2, out subFieldMaxSize))
                   {
                       RequestObj.authCode_43.authCodeManpik.value = this.getStr(outT, ref sBinaryToPrint, mustSeperater, mustShowAllFields, sPos, subFieldMaxSize);
                       sPos = sPos + subFieldMaxSize;
                   }
                   else return false;
               }
               else
               {
                   RequestObj.authCode_43.bIsExist = false;
               }
               #region com extended
               if (dic.TryGetValue(FieldNumber._47, out outT))
               {// PosData
                   #region
                   // Tag-length-value loop: each entry is a 2-character tag, a 2-character decimal
                   // length and that many value bytes. For example, the bytes "A3", "05", "12345"
                   // give tag A3, length 5 and value 12345, and sPos moves from 0 to 2, then 4,
                   // then 9. The loop ends when sPos reaches the array's length.
                   sPos = 0;//position in message                  
                   // An empty field array skips the loop entirely, leaving every member of field
                   // 47 untouched.
                   while (outT != null && sPos < outT.Length)
                   {
                       // bind the next tag and length
                       strTag = this.getStr(outT, ref sBinaryToPrint, mustSeperater, mustShowAllFields, sPos, 2);
                       sPos += 2;
                       // Convert.ToInt32 throws on a length that is not a number. One example is
                       // the empty string getStr returns when the array ends right after the tag.
                       // That exception reaches the outer catch, which sets GeneralError and
                       // returns false.
                       subFieldSize = Convert.ToInt32(this.getStr(outT, ref sBinaryToPrint, mustSeperater, mustShowAllFields, sPos, 2));
                       sPos += 2;
                       // A length that claims more bytes than remain makes getStr stop at the end,
                       // return what it read and set status to GeneralError. sPos then lands past
                       // the end, the loop exits and the final status check returns false.
                       strFieldValue = this.getStr(outT, ref sBinaryToPrint, mustSeperater, mustShowAllFields, sPos, subFieldSize);
                       // Tags are matched exactly and case-sensitively. A repeated tag overwrites
                       // the earlier value, and a length of 00 stores an empty string.
                       switch (strTag)
                       {// extended field
                           case "A2":
                               RequestObj.dspMessages_47.addDspBalance.value = strFieldValue;
                               break;
                           case "A3":
                               RequestObj.dspMessages_47.dspBalance.value = strFieldValue;
                               break;
                           case "A4":
                               RequestObj.dspMessages_47.addDspF111.value = strFieldValue;
                               break;
                           case "A5":
                               RequestObj.dspMessages_47.zData.value = strFieldValue;
                               break;
                           default:
                               // An unknown tag is skipped by its declared length, so parsing
                               // continues with the next entry. Only a note is appended to
                               // sException; neither status nor the result changes.
                               sException += " unrecognized  FIELD_47 - tag " + strTag;//unrecognized field
                               break;
                       }
                       // Advancing by the declared length, not by the characters produced, keeps
                       // the loop aligned. This matters when one byte turns into several
                       // characters, as a byte of 200 does ("200").
                       sPos = sPos + subFieldSize;
                   }
                   #endregion
               }
               else
               {
                   RequestObj.dspMessages_47.bIsExist = false;
               }
               if (dic.TryGetValue(FieldNumber._48, out outT))
               {//AdditionalData
                   #region
                   // Same tag loop as field 47, with its own tag table. Tag letters only have
                   // meaning within one field: C0 and C1 here fill additionalData_48, while the
                   // same tags in field 53 fill security_53.
                   sPos = 0;//position in message                  
                   while (outT != null && sPos < outT.Length)
                   {
                       // bind the next tag and length
                       strTag = this.getStr(outT, ref sBinaryToPrint, mustSeperater, mustShowAllFields, sPos, 2);
                       sPos += 2;
                       subFieldSize = Convert.ToInt32(this.getStr(outT, ref sBinaryToPrint, mustSeperater, mustShowAllFields, sPos, 2));
                       sPos += 2;
                       strFieldValue = this.getStr(outT, ref sBinaryToPrint, mustSeperater, mustShowAllFields, sPos, subFieldSize);
                       switch (strTag)
                       {// extended field
                           case "B0":
                               RequestObj.additionalData_48.mustCvv.value = strFieldValue;
                               break;
                           case "B1":
                               RequestObj.additionalData_48.cvv2Number.value = strFieldValue;
                               break;
                           case "B2":
                               RequestObj.additionalData_48.flagCvv2.value = strFieldValue;
                               break;
                           case "B3":
                               RequestObj.additionalData_48.responseCvv2.value = strFieldValue;
                               break;
                           case "B4":
                               RequestObj.additionalData_48.mustTz.value = strFieldValue;
                               break;
                           case "B5":
                               RequestObj.additionalData_48.flagId.value = strFieldValue;
                               break;
                           case "B6":
                               RequestObj.additionalData_48.idNumber.value = strFieldValue;
                               break;
                           case "B7":
                               RequestObj.additionalData_48.responseId.value = strFieldValue;
                               break;
                           case "B8":
                               RequestObj.additionalData_48.authValidation.value = strFieldValue;
                               break;
                           case "C0":
                               RequestObj.additionalData_48.specialProjectCode.value = strFieldValue;
                               break;
                           case "C1":
                               RequestObj.additionalData_48.specialProjectInfo1.value = strFieldValue;
                               break;
                           case "D1":
                               RequestObj.additionalData_48.conversionProvider.value = strFieldValue;
                               break;
                           case "D2":
                               RequestObj.additionalData_48.solekAuthNo.value = strFieldValue;
                               break;
                           default://unrecognized field

                               // This note and the notes for fields 47 to 54 begin with a space,
                               // so they stay apart when appended. The notes for field 57 onward
                               // start without one and run on from the previous text.
                               sException += " unrecognized  FIELD_48 - tag " + strTag;
                               break;
                       }
                       sPos = sPos + subFieldSize;
                   }
                   #endregion
               }
               else
               {
                   RequestObj.additionalData_48.bIsExist = false;
               }
               if (dic.TryGetValue(FieldNumber._49, out outT))
               {
                   RequestObj.currency_49.value = this.getStr(outT, ref sBinaryToPrint, mustSeperater, mustShowAllFields);
               }
               else
               {
                   RequestObj.currency_49.bIsExist = false;
               }
               if (dic.TryGetValue(FieldNumber._51, out outT))
               {
                   RequestObj.conversionCurrency_51.value = this.getStr(outT, ref sBinaryToPrint, mustSeperater, mustShowAllFields);
               }
               else
               {
                   RequestObj.conversionCurrency_51.bIsExist = false;
               }
               if (dic.TryGetValue(FieldNumber._53, out outT))
               {
                   #region
                   // Same tag loop for field 53. Tags not in this table, such as C2 or D1, only
                   // add a note to sException.
                   sPos = 0;//position in message                  
                   while (outT != null && sPos < outT.Length)
                   {
                       // bind the next tag and length
                       strTag = this.getStr(outT, ref sBinaryToPrint, mustSeperater, mustShowAllFields, sPos, 2);
                       sPos += 2;
                       subFieldSize = Convert.ToInt32(this.getStr(outT, ref sBinaryToPrint, mustSeperater, mustShowAllFields, sPos, 2));
                       sPos += 2;
                       strFieldValue = this.getStr(outT, ref sBinaryToPrint, mustSeperater, mustShowAllFields, sPos, subFieldSize);
                       switch (strTag)
                       {// extended field
                           case "C0":
                               RequestObj.security_53.eci.value = strFieldValue;
                               break;
                           case "C1":
                               RequestObj.security_53.cavvUcaf.value = strFieldValue;
                               break;
                           case "C3":
                               RequestObj.security_53.xid.value = strFieldValue;
                               break;
                           case "C4":
                               RequestObj.security_53.cavvUcafResult.value = strFieldValue;
                               break;
                           case "D0":
                               RequestObj.security_53.otp.value = strFieldValue;
                               break;
                           case "E0":
                               RequestObj.security_53.capDpa.value = strFieldValue;
                               break;
                           case "E1":
                               RequestObj.security_53.capResults.value = strFieldValue;
                               break;
                           case "E3":
                               RequestObj.security_53.infoTranCode.value = strFieldValue;
                               break;
                           default://unrecognized field

                               sException += " unrecognized  FIELD_53 - tag " + strTag;
                               break;
                       }
                       sPos = sPos + subFieldSize;
                   }
                   #endregion
               }
               else
               {
                   RequestObj.security_53.bIsExist = false;
               }
               if (dic.TryGetValue(FieldNumber._54, out outT))
               {
                   #region
                   // Same tag loop for field 54. Amounts are stored as the text of their bytes
                   // exactly as sent; no parsing, sign handling or scaling happens here.
                   sPos = 0;//position in message                  
                   while (outT != null && sPos < outT.Length)
                   {
                       // bind the next tag and length
                       strTag = this.getStr(outT, ref sBinaryToPrint, mustSeperater, mustShowAllFields, sPos, 2);
                       sPos += 2;
                       subFieldSize = Convert.ToInt32(this.getStr(outT, ref sBinaryToPrint, mustSeperater, mustShowAllFields, sPos, 2));
                       sPos += 2;
                       strFieldValue = this.getStr(outT, ref sBinaryToPrint, mustSeperater, mustShowAllFields, sPos, subFieldSize);
                       switch (strTag)
                       {// extended field
                           case "A0":
                               RequestObj.additionalAmounts_54.cashbackAmount.value = strFieldValue;
                               break;
                           case "A1":
                               RequestObj.additionalAmounts_54.tip.value = strFieldValue;
                               break;
                           case "A2":
                               RequestObj.additionalAmounts_54.commission.value = strFieldValue;
                               break;
                           default://unrecognized field

                               sException += " unrecognized  FIELD_54 - tag " + strTag;
                               break;
                       }
                       sPos = sPos + subFieldSize;
                   }
                   #endregion
               }
               else
               {
                   RequestObj.additionalAmounts_54.bIsExist = false;
               }
               if (dic.TryGetValue(FieldNumber._55, out outT))
               {
                   // The whole block goes through getStr's text mapping, so a byte that is not
                   // printable becomes its decimal number: a byte of 0x9F gives "159". One byte
                   // can thus give one to three characters, and byte positions cannot be recovered
                   // from the string.
                   RequestObj.emvData_55.value = this.getStr(outT, ref sBinaryToPrint, mustSeperater, mustShowAllFields);
               }
               else
               {
                   RequestObj.emvData_55.bIsExist = false;
               }
               if (dic.TryGetValue(FieldNumber._57, out outT))
               {
                   #region
                   // Same tag loop for field 57. Tag A0 fills the member named CreditTerms, and
                   // tags absent from the table, such as B3 or D0, only add a note.
                   sPos = 0;//position in message                  
                   while (outT != null && sPos < outT.Length)
                   {
                       // bind the next tag and length
                       strTag = this.getStr(outT, ref sBinaryToPrint, mustSeperater, mustShowAllFields, sPos, 2);
                       sPos += 2;
                       subFieldSize = Convert.ToInt32(this.getStr(outT, ref sBinaryToPrint, mustSeperater, mustShowAllFields, sPos, 2));
                       sPos += 2;
                       strFieldValue = this.getStr(outT, ref sBinaryToPrint, mustSeperater, mustShowAllFields, sPos, subFieldSize);
                       switch (strTag)
                       {
                           case "A0":
                               RequestObj.creditTerms_57.CreditTerms.value = strFieldValue;
                               break;
                           case "B0":
                               RequestObj.creditTerms_57.firstPayment.value = strFieldValue;
                               break;
                           case "B1":
                               RequestObj.creditTerms_57.notFirstPayment.value = strFieldValue;
                               break;
                           case "B2":
                               RequestObj.creditTerms_57.noPayments.value = strFieldValue;
                               break;
                           case "C0":
                               RequestObj.creditTerms_57.creditNoPayments.value = strFieldValue;
                               break;
                           case "D1":
                               RequestObj.creditTerms_57.indxPayment.value = strFieldValue;
                               break;
                           case "E0":
                               RequestObj.creditTerms_57.stndOrdrNo.value = strFieldValue;
                               break;
                           case "E1":
                               RequestObj.creditTerms_57.stndOrdrTotalNo.value = strFieldValue;
                               break;
                           case "E2":
                               RequestObj.creditTerms_57.stndOrdrTotalSum.value = strFieldValue;
                               break;
                           case "E3":
                               RequestObj.creditTerms_57.stndOrdrUniqueRef.value = strFieldValue;
                               break;
                           case "E5":
                               RequestObj.creditTerms_57.stndOrdrFreq.value = strFieldValue;
                               break;

                           default:
                               sException += "unrecognized  FIELD_57 - tag " + strTag;
                               break;
                       }
                       sPos = sPos + subFieldSize;
                   }
                   #endregion
               }
               else
               {
                   RequestObj.creditTerms_57.bIsExist = false;
               }
               if (dic.TryGetValue(FieldNumber._58, out outT))
               {
                   #region
                   // Same tag loop for field 58. Its values, dueDate included, are kept as raw
                   // text with no date or number parsing.
                   sPos = 0;//position in message                  
                   while (outT != null && sPos < outT.Length)
                   {
                       // bind the next tag and length
                       strTag = this.getStr(outT, ref sBinaryToPrint, mustSeperater, mustShowAllFields, sPos, 2);
                       sPos += 2;
                       subFieldSize = Convert.ToInt32(this.getStr(outT, ref sBinaryToPrint, mustSeperater, mustShowAllFields, sPos, 2));
                       sPos += 2;
                       strFieldValue = this.getStr(outT, ref sBinaryToPrint, mustSeperater, mustShowAllFields, sPos, subFieldSize);
                       switch (strTag)
                       {// extended field
                           case "A0":
                               RequestObj.specialPaymentTerms_58.deferMonths.value = strFieldValue;
                               break;
                           case "A2":
                               RequestObj.specialPaymentTerms_58.ipayAmount.value = strFieldValue;
                               break;
                           case "A3":
                               RequestObj.specialPaymentTerms_58.ipayNumber.value = strFieldValue;
                               break;
                           case "A5":
                               RequestObj.specialPaymentTerms_58.offerCode.value = strFieldValue;
                               break;
                           case "A6":
                               RequestObj.specialPaymentTerms_58.dueDate.value = strFieldValue;
                               break;
                           case "A7":
                               RequestObj.specialPaymentTerms_58.ipayCode.value = strFieldValue;
                               break;
                           case "A9":
                               RequestObj.specialPaymentTerms_58.moadonCheck.value = strFieldValue;
                               break;
                           case "B1":
                               RequestObj.specialPaymentTerms_58.ipayPercent.value = strFieldValue;
                               break;
                           case "B2":
                               RequestObj.specialPaymentTerms_58.productCode.value = strFieldValue;
                               break;
                           default://unrecognized field

                               sException += "unrecognized  FIELD_58 - tag " + strTag;
                               break;
                       }
                       sPos = sPos + subFieldSize;
                   }
                   #endregion
               }
               else
               {
                   RequestObj.specialPaymentTerms_58.bIsExist = false;
               }
               if (dic.TryGetValue(FieldNumber._60, out outT))
               {
                   // Converted whole, like the other plain fields; no sub-structure is applied.
                   RequestObj.ashReason_60.value = this.getStr(outT, ref sBinaryToPrint, mustSeperater, mustShowAllFields);
               }
               else
               {
                   RequestObj.ashReason_60.bIsExist = false;
               }
               if (dic.TryGetValue(FieldNumber._61, out outT))
               {// PosData- from processing to ASH
                   #region

                   // Same tag loop for field 61, with five known tags, A0 to A4.
                   sPos = 0;//position in message                  
                   while (outT != null && sPos < outT.Length)
                   {
                       // bind the next tag and length
                       strTag = this.getStr(outT, ref sBinaryToPrint, mustSeperater, mustShowAllFields, sPos, 2);
                       sPos += 2;
                       subFieldSize = Convert.ToInt32(this.getStr(outT, ref sBinaryToPrint, mustSeperater, mustShowAllFields, sPos, 2));
                       sPos += 2;
                       strFieldValue = this.getStr(outT, ref sBinaryToPrint, mustSeperater, mustShowAllFields, sPos, subFieldSize);
                       switch (strTag)
                       {
                           case "A0":
                               RequestObj.posData_61.selfServiceTrans.value = strFieldValue;
                               break;
                           case "A1":
                               RequestObj.posData_61.ppStatus.value = strFieldValue;
                               break;
                           case "A2":
                               RequestObj.posData_61.catLevel.value = strFieldValue;
                               break;
                           case "A3":
                               RequestObj.posData_61.ashTermType.value = strFieldValue;
                               break;
                           case "A4":
                               RequestObj.posData_61.mposDeviceType.value = strFieldValue;
                               break;

                           default:
                               sException += "unrecognized  FIELD_61 - tag " + strTag;
                               break;
                       }
                       sPos = sPos + subFieldSize;
                   }

                   #endregion

               }
               else
               {
                   RequestObj.posData_61.bIsExist = false;
               }
               if (dic.TryGetValue(FieldNumber._90, out outT))
               { // OriginalData
                   #region
                   // Same tag loop for field 90. Its dates, times and amounts are stored as text
                   // exactly as they appear in each entry.
                   sPos = 0;//position in message                  
                   while (outT != null && sPos < outT.Length)
                   {
                       // bind the next tag and length
                       strTag = this.getStr(outT, ref sBinaryToPrint, mustSeperater, mustShowAllFields, sPos, 2);
                       sPos += 2;
                       subFieldSize = Convert.ToInt32(this.getStr(outT, ref sBinaryToPrint, mustSeperater, mustShowAllFields, sPos, 2));
                       sPos += 2;
                       strFieldValue = this.getStr(outT, ref sBinaryToPrint, mustSeperater, mustShowAllFields, sPos, subFieldSize);
                       switch (strTag)
                       {// extended field
                           case "A1":
                               RequestObj.originalData_90.uid.value = strFieldValue;
                               break;

                           case "A2":
                               RequestObj.originalData_90.tranDate.value = strFieldValue;
                               break;
                           case "A3":
                               RequestObj.originalData_90.tranTime.value = strFieldValue;
                               break;
                           case "A4":
                               RequestObj.originalData_90.amount.value = strFieldValue;
                               break;
                           case "A5":
                               RequestObj.originalData_90.authorizedAmount.value = strFieldValue;
                               break;
                           case "A6":
                               RequestObj.originalData_90.authNum.value = strFieldValue;
                               break;
                           case "A7":
                               RequestObj.originalData_90.authCode.value = strFieldValue;
                               break;
                           case "A8":
                               RequestObj.originalData_90.pinkIncrAuth.value = strFieldValue;
                               break;
                           case "A9":
                               RequestObj.originalData_90.authSolekNum.value = strFieldValue;
                               break;

                           default://unrecognized field
                               sException += "unrecognized  FIELD_90 - tag " + strTag;
                               break;
                       }
                       sPos = sPos + subFieldSize;
                   }
                   #endregion
               }
               else
               {
                   RequestObj.originalData_90.bIsExist = false;
               }
               if (dic.TryGetValue(FieldNumber._104, out outT))
               {
                   RequestObj.addendum1Settl_104.value = this.getStr(outT, ref sBinaryToPrint, mustSeperater, mustShowAllFields);
               }
               else
               {
                   RequestObj.addendum1Settl_104.bIsExist = false;
               }
               if (dic.TryGetValue(FieldNumber._111, out outT))
               {
                   RequestObj.addendum1_111.value = this.getStr(outT, ref sBinaryToPrint, mustSeperater, mustShowAllFields);
               }
               else
               {
                   RequestObj.addendum1_111.bIsExist = false;
               }
               if (dic.TryGetValue(FieldNumber._112, out outT))
               {
                   // Two consecutive parts read by width, in the same way as field 59.
                   sPos = 0;//position in message
                   t = a.GetType("EmvTran.clsRavSapakMutav");
                   dicSubfield = getSubFieldDictionary(t, RequestObj.ravSapakMutav_112);
                   //             getSufField: sapakMutav
                   //                          sapakMutavNo
                   if (dicSubfield.TryGetValue(1, out subFieldMaxSize))
                   {
                       RequestObj.ravSapakMutav_112.sapakMutav.value = this.getStr(outT, ref sBinaryToPrint, mustSeperater, mustShowAllFields, sPos, subFieldMaxSize);
                       sPos = sPos + subFieldMaxSize;
                   }
                   else return false;
                   if (dicSubfield.TryGetValue(2, out subFieldMaxSize))
                   {
                       RequestObj.ravSapakMutav_112.sapakMutavNo.value = this.getStr(outT, ref sBinaryToPrint, mustSeperater, mustShowAllFields, sPos, subFieldMaxSize);
                       sPos = sPos + subFieldMaxSize;
                   }
                   else return false;
               }
               else
               {
                   RequestObj.ravSapakMutav_112.bIsExist = false;
               }
               if (dic.TryGetValue(FieldNumber._113, out outT))
               {
                   RequestObj.addendum2_113.value = this.getStr(outT, ref sBinaryToPrint, mustSeperater, mustShowAllFields);
               }
               else
               {
                   RequestObj.addendum2_113.bIsExist = false;
               }
               if (dic.TryGetValue(FieldNumber._114, out outT))
               {
                   #region
                   // Same tag loop for field 114. In extended messages, checkResponseObj drops
                   // field 114 from the bitmap without cutting it. It then never reaches the
                   // dictionary, and the else branch marks it absent.
                   sPos = 0;//position in message                  
                   while (outT != null && sPos < outT.Length)
                   {
                       // bind the next tag and length
                       strTag = this.getStr(outT, ref sBinaryToPrint, mustSeperater, mustShowAllFields, sPos, 2);
                       sPos += 2;
                       subFieldSize = Convert.ToInt32(this.getStr(outT, ref sBinaryToPrint, mustSeperater, mustShowAllFields, sPos, 2));
                       sPos += 2;
                       strFieldValue = this.getStr(outT, ref sBinaryToPrint, mustSeperater, mustShowAllFields, sPos, subFieldSize);
                       switch (strTag)
                       {// extended field
                           case "A1":
                               RequestObj.specialInfo_114.infoRequest.value = strFieldValue;
                               break;

                           case "A2":
                               RequestObj.specialInfo_114.cardName.value = strFieldValue;
                               break;
                           case "A3":
                               RequestObj.specialInfo_114.moadonNumber.value = strFieldValue;
                               break;
                           case "A4":
                               RequestObj.specialInfo_114.cardType.value = strFieldValue;
                               break;
                           case "A5":
                               RequestObj.specialInfo_114.currencyAlfaCode.value = strFieldValue;
                               break;
                           case "B0":
                               RequestObj.specialInfo_114.exchangeRateTimestamp.value = strFieldValue;
                               break;
                           case "B1":
                               RequestObj.specialInfo_114.dccOfferValidity.value = strFieldValue;
                               break;
                           case "B2":
                               RequestObj.specialInfo_114.dccMarginRatePercentange.value = strFieldValue;
                               break;
                           default://unrecognized field
                               sException += "unrecognized  FIELD_114 - tag " + strTag;
                               break;
                       }
                       sPos = sPos + subFieldSize;
                   }
                   #endregion
               }
               else
               {
                   RequestObj.specialInfo_114.bIsExist = false;
               }
               if (dic.TryGetValue(FieldNumber._115, out outT))
               {
                   // These three flags are reset on every call, so each ends true only if its own
                   // tag (A5, A6 or A7) is present in this message. The other members of field 115
                   // get no per-tag flag here.
                   RequestObj.softwareDetails_115.pinpadSerialNumber.bIsExist = false;
                   RequestObj.softwareDetails_115.pinpadSoftwareVersion.bIsExist = false;
                   RequestObj.softwareDetails_115.pinpadConfigHash.bIsExist = false;
                   #region
                   // Same tag loop for field 115. A tag the table does not list, such as A4, only
                   // adds a note to sException.
                   sPos = 0;//position in message                  
                   while (outT != null && sPos < outT.Length)
                   {
                       // bind the next tag and length
                       strTag = this.getStr(outT, ref sBinaryToPrint, mustSeperater, mustShowAllFields, sPos, 2);
                       sPos += 2;
                       subFieldSize = Convert.ToInt32(this.getStr(outT, ref sBinaryToPrint, mustSeperater, mustShowAllFields, sPos, 2));
                       sPos += 2;
                       strFieldValue = this.getStr(outT, ref sBinaryToPrint, mustSeperater, mustShowAllFields, sPos, subFieldSize);
                       switch (strTag)
                       {// extended field
                           case "A0":
                               RequestObj.softwareDetails_115.manufId.value = strFieldValue;
                               break;
                           case "A1":
                               RequestObj.softwareDetails_115.manufUse.value = strFieldValue;
                               break;
                           case "A2":
                               RequestObj.softwareDetails_115.termSerialNumber.value = strFieldValue;
                               break;
                           case "A3":
                               RequestObj.softwareDetails_115.ashVersion.value = strFieldValue;
                               break;
                           case "A5":
                               RequestObj.softwareDetails_115.pinpadSerialNumber.value = strFieldValue;
                               RequestObj.softwareDetails_115.pinpadSerialNumber.bIsExist = true;
                               break;
                           case "A6":
                               RequestObj.softwareDetails_115.pinpadSoftwareVersion.value = strFieldValue;
                               RequestObj.softwareDetails_115.pinpadSoftwareVersion.bIsExist = true;
                               break;
                           case "A7":
                               RequestObj.softwareDetails_115.pinpadConfigHash.value = strFieldValue;
                               RequestObj.softwareDetails_115.pinpadConfigHash.bIsExist = true;
                               break;
                           default://unrecognized field
                               sException += "unrecognized  FIELD_115 - tag " + strTag;
                               break;
                       }
                       sPos = sPos + subFieldSize;
                   }
                   #endregion
               }
               else
               {
                   RequestObj.softwareDetails_115.bIsExist = false;
               }
               if (dic.TryGetValue(FieldNumber._116, out outT))
               {  // TestFields- 
                   // With widths 14 and 7, ashtsi takes bytes 0-13 and ashtvr takes bytes 14-20.
                   sPos = 0;//position in message
                   t = a.GetType("EmvTran.clsTestFields");
                   dicSubfield = getSubFieldDictionary(t, RequestObj.testFields_116);
                   //             getSufField: ashtsi (14)
                   //                          ashtvr (7)
                   if (dicSubfield.TryGetValue(1, out subFieldMaxSize))
                   {
                       RequestObj.testFields_116.ashtsi.value = this.getStr(outT, ref sBinaryToPrint, mustSeperater, mustShowAllFields, sPos, subFieldMaxSize);
                       sPos = sPos + subFieldMaxSize;
                   }
                   else return false;
                   if (dicSubfield.TryGetValue(2, out subFieldMaxSize))
                   {
                       RequestObj.testFields_116.ashtvr.value = this.getStr(outT, ref sBinaryToPrint, mustSeperater, mustShowAllFields, sPos, subFieldMaxSize);
                       sPos = sPos + subFieldMaxSize;
                   }
                   else return false;
               }
               else
               {
                   RequestObj.testFields_116.bIsExist = false;
               }
               if (dic.TryGetValue(FieldNumber._117, out outT))
               {
                   RequestObj.specialPanEntryDesc_117.value = this.getStr(outT, ref sBinaryToPrint, mustSeperater, mustShowAllFields);
               }
               else
               {
                   RequestObj.specialPanEntryDesc_117.bIsExist = false;
               }
               if (dic.TryGetValue(FieldNumber._118, out outT))
               {
                   RequestObj.addendum2Settl_118.value = this.getStr(outT, ref sBinaryToPrint, mustSeperater, mustShowAllFields);
               }
               else
               {
                   RequestObj.addendum2Settl_118.bIsExist = false;
               }
               if (dic.TryGetValue(FieldNumber._119, out outT))
               {
                   // In extended messages, checkResponseObj removes field 119 from the bitmap. It
                   // is then not in the dictionary, and the else branch marks it absent.
                   RequestObj.phaseRequest_119.value = this.getStr(outT, ref sBinaryToPrint, mustSeperater, mustShowAllFields);
               }
               else
               {
                   RequestObj.phaseRequest_119.bIsExist = false;
               }
               if (dic.TryGetValue(FieldNumber._120, out outT))
               {
                   #region
                   // Same tag loop for field 120, with tags A0 to A4.
                   sPos = 0;//position in message                  
                   while (outT != null && sPos < outT.Length)
                   {
                       // bind the next tag and length
                       strTag = this.getStr(outT, ref sBinaryToPrint, mustSeperater, mustShowAllFields, sPos, 2);
                       sPos += 2;
                       subFieldSize = Convert.ToInt32(this.getStr(outT, ref sBinaryToPrint, mustSeperater, mustShowAllFields, sPos, 2));
                       sPos += 2;
                       strFieldValue = this.getStr(outT, ref sBinaryToPrint, mustSeperater, mustShowAllFields, sPos, subFieldSize);
                       switch (strTag)
                       {// extended field
                           case "A0":
                               RequestObj.avs_120.mustAvs.value = strFieldValue;
                               break;
                           case "A1":
                               RequestObj.avs_120.zip.value = strFieldValue;
                               break;
                           case "A2":
                               RequestObj.avs_120.addr.value = strFieldValue;
                               break;
                           case "A3":
                               RequestObj.avs_120.city.value = strFieldValue;
                               break;
                           case "A4":
                               RequestObj.avs_120.responseAvs.value = strFieldValue;
                               break;
                           default://unrecognized field
                               sException += "unrecognized  FIELD_120 - tag " + strTag;
                               break;
                       }
                       sPos = sPos + subFieldSize;
                   }
                   #endregion
               }
               else
               {
                   RequestObj.avs_120.bIsExist = false;
               }
               if (dic.TryGetValue(FieldNumber._121, out outT))
               {
                   RequestObj.addendumP2PE_121.value = this.getStr(outT, ref sBinaryToPrint, mustSeperater, mustShowAllFields);
               }
               else
               {
                   RequestObj.addendumP2PE_121.bIsExist = false;
               }
               if (dic.TryGetValue(FieldNumber._122, out outT))
               {
                   RequestObj.addendum3Settl_122.value = this.getStr(outT, ref sBinaryToPrint, mustSeperater, mustShowAllFields);
               }
               else
               {
                   RequestObj.addendum3Settl_122.bIsExist = false;
               }
               if (dic.TryGetValue(FieldNumber._123, out outT))
               {
                   RequestObj.addendum4Settl_123.value = this.getStr(outT, ref sBinaryToPrint, mustSeperater, mustShowAllFields);
               }
               else
               {
                   RequestObj.addendum4Settl_123.bIsExist = false;
               }
               if (dic.TryGetValue(FieldNumber._124, out outT))
               {
                   // In extended messages, field 124 is removed from the bitmap just like 114 and
                   // 119, so there it always ends up marked absent.
                   RequestObj.ashraitDecision_124.value = this.getStr(outT, ref sBinaryToPrint, mustSeperater, mustShowAllFields);
               }
               else
               {
                   RequestObj.ashraitDecision_124.bIsExist = false;
               }
               if (dic.TryGetValue(FieldNumber._126, out outT))
               {
                   RequestObj.addendum5Settl_126.value = this.getStr(outT, ref sBinaryToPrint, mustSeperater, mustShowAllFields);
               }
               else
               {
                   RequestObj.addendum5Settl_126.bIsExist = false;
               }
               if (dic.TryGetValue(FieldNumber._127, out outT))
               {
                   #region
                   // Same tag loop for field 127, with just two known tags, A0 and A1.
                   sPos = 0;//position in message
                   while (outT != null && sPos < outT.Length)
                   {
                       // bind the next tag and length
                       strTag = this.getStr(outT, ref sBinaryToPrint, mustSeperater, mustShowAllFields, sPos, 2);
                       sPos += 2;
                       subFieldSize = Convert.ToInt32(this.getStr(outT, ref sBinaryToPrint, mustSeperater, mustShowAllFields, sPos, 2));
                       sPos += 2;
                       strFieldValue = this.getStr(outT, ref sBinaryToPrint, mustSeperater, mustShowAllFields, sPos, subFieldSize);
                       switch (strTag)
                       {// extended field
                           case "A0":
                               RequestObj.petrol_127.tidluk.value = strFieldValue;
                               break;
                           case "A1":
                               RequestObj.petrol_127.gasolineType.value = strFieldValue;
                               break;
                           default://unrecognized field
                               sException += "unrecognized  FIELD_127 - tag " + strTag;
                               break;
                       }
                       sPos = sPos + subFieldSize;
                   }
                   #endregion
               }
               else
               {
                   RequestObj.petrol_127.bIsExist = false;
               }
               #endregion
               // A part that getStr could not read fails the conversion too.
               if (!status.Equals(ErrorGlobal.SuccessStatus)) returnValue = false;
           }
           catch (Exception ex)
           {
               // Any exception during parsing ends here, such as a non-numeric tag length or an
               // encoding failure in getStr. Unlike the early failure above, RequestObj is not
               // nulled and keeps whatever was filled before the exception.
               status = ErrorGlobal.GeneralError;
               sException = ex.Message;
               returnValue = false;
           }
           // Still true only when every field was parsed and status stayed SuccessStatus;
           // unrecognized tags do not change it.
           return returnValue;
       }


       /// <summary>
       /// chkSetValue  - check if load() from xml was succeeded
       /// </summary>
        /// <param name="s">string  -  value to check</param>
        /// <param name="sNameField"> string  -  name of the value to check </param>      
        //====================================================================================
       //===                          chkSetValue
       //====================================================================================
       private bool chkSetValue(string s, string sNameField)
       {
           // Returns false and records NullParameterConfigFile only when the trimmed text is
           // exactly the word null: "  null " fails, while "NULL" or an empty string pass. A null
           // s makes Trim throw, and the catch returns true.
           bool returnValue = true;
           try
           {
               if (s.Trim().Equals("null"))
               {
                   returnValue = false;
                   status = ErrorGlobal.NullParameterConfigFile;
                   sException = "Field " + sNameField + " is null";
               }
           }
           catch (Exception)
           {
               returnValue = true;
           }
           return returnValue;
       }

       //==========================================================================
       //                      getStr
       //==========================================================================
       private string getStr(byte[] b, ref string sRepresentBinary, bool bWithComma, bool bIsBinary)
       {
           // Reads b.Length outside getStr's try, so a null array throws here to the caller, where
           // convertToIso's catch handles it.
           return getStr(b, ref sRepresentBinary, bWithComma, bIsBinary, 0, b.Length);
       }



        /// <summary>
        /// getStr - convert a part of the buffer to a string
        /// </summary>
        /// <param name="b">byte[]  - buffer of bytes to check</param>
       /// <param name="sRepresentBinary">string (ref)  - binary representation of the converted bytes</param>
        /// <param name="bWithComma">bool  - add a comma after every byte</param>
        /// <param name="bIsBinary">bool  - show the bytes as numbers</param>        
        /// <param name="iFromPos"> int  -  start position</param>
        /// <param name="iToPos"> int  -  number of bytes</param>
        /// <returns>  Return Value: string </returns> 
        //================================================================================
       //==                                getStr
       //================================================================================
       private string getStr(byte[] b, ref string sRepresentBinary, bool bWithComma, bool bIsBinary, int iFromPos, int iToPos)
       {
           // Obtained before the try, so a failure to get code page 1255 is not caught in this
           // method and reaches the caller. It is only used for bytes 224 to 250 in text mode.
           Encoding hebEncoding = Encoding.GetEncoding("Windows-1255");// maize byte[] to hebrow string
           // iToPos is a byte count, not an end index: iFromPos 4 with iToPos 3 reads b[4], b[5]
           // and b[6]. A count of 0 or less returns an empty string.
           string sStr = "";
           // Cleared on each call, so a caller only ever sees the trace of the last slice.
           sRepresentBinary = "";
           try
           {
               // copy fields  of the long byte 
               for (int j = iFromPos; j < iFromPos + iToPos; j++)
               {
                   // Text mode maps each byte by range. Bytes 32-47 and 58-126 become the same
                   // ASCII character, 48-57 become their digit, 10-31 become a letter by adding
                   // 55, and 224-250 are decoded as one Windows-1255 character. Any other byte,
                   // including 0-9 and 127-223, is written as its decimal number (byte 5 gives
                   // "5", byte 200 gives "200"). With bIsBinary set, every byte is written as its
                   // decimal number.
                   if ((b[j] >= 58 && b[j] <= 126 || b[j] >= 32 && b[j] <= 47) && !bIsBinary)
                   {// letters + int + symbols
                       // Casting the byte to char keeps its code, so byte 65 appends 'A'.
                       sStr += ((char)b[j]);//show ascii number
                   }
                   else
                   {
                       if (b[j] >= 48 && b[j] <= 57 && !bIsBinary)
                       {// INT
                           // Appending b - 48 as a number gives the same character as the byte, so
                           // digits come out unchanged in text mode.
                           sStr += (b[j] - 48);
                       }
                       else
                       {
                           if (b[j] > 9 && b[j] < 32 && !bIsBinary)
                           {// letters
                               // Example: byte 12 becomes 'C' (12 + 55 = 67), and byte 31 becomes
                               // 'V' (86).
                               sStr += ((char)(b[j] + 55));
                           }
                           else
                           {
                               if (b[j] >= 224 && b[j] <= 250 && !bIsBinary)
                               {// hebrow letters
                                   // GetString with index j and count 1 decodes just this byte, so
                                   // each byte in that range gives one character.
                                   sStr += hebEncoding.GetString(b, j, 1);
                               }
                               else sStr += b[j];
                           }
                       }
                   }
                   // With bWithComma, each byte's output is followed by a comma, including the
                   // last byte's.
                   if (bWithComma) // spacer
                       sStr += ",";
                   // One trace entry per byte, in the form (index)bits without leading zeros: byte
                   // 65 at index 0 gives "(0)1000001,".
                   sRepresentBinary += "(" + j + ")" + System.Convert.ToString(b[j], 2) + ",";
               }
           }
           catch (Exception ex)
           {
               // An index past the array's end lands here. The loop stops, the characters built so
               // far are returned, and the error stays in status for convertToIso's final check.
               status = ErrorGlobal.GeneralError;
               sException = ex.Message;
           }
           return sStr;
       }

        /*
       *@brief ------------  Function objective: ------------
       *             build a dictionary of the sub fields of a field class with reflection
       *--------------------
       * @param t Type - the type of the field class
       * @param obj object - the field object
       * 
       * Return Value: ConcurrentDictionary<int, int>
       *               key - the index of the sub field
       *               value - the maximum size of the sub field
       */

        //==========================================================================
        //                      getSubFieldDictionary
        //==========================================================================
       private ConcurrentDictionary<int, int> getSubFieldDictionary(Type t, object obj)
       {
           // Scans only the non-public instance fields of t and reads each one from obj, so obj
           // must be an instance of t. Each member must hold a General-derived object, or the cast
           // throws.
           ConcurrentDictionary<int, int> dicResult = new ConcurrentDictionary<int, int>();
           try
           {
               int iMaxSize = -1;
               int iFieldIndex = -1;
               FieldInfo[] fields = t.GetFields(BindingFlags.NonPublic | BindingFlags.Instance);
               for (int i = 0; i < fields.Length; i++)
               {
                   // GetValue is called twice for the same member. TryAdd keeps the first member
                   // for a repeated index, so a later duplicate's maxSize is ignored.
                   iFieldIndex = (int)((General)fields[i].GetValue(obj)).fieldIndex;
                   iMaxSize = ((General)fields[i].GetValue(obj)).maxSize;
                   dicResult.TryAdd(iFieldIndex, iMaxSize);
               }
           }
           catch (Exception ex)
           {
               // On failure, the map built so far is returned with status set to GeneralError; a
               // missing index then makes convertToIso return false.
               status = ErrorGlobal.GeneralError;
               sException = ex.Message;
           }
           return dicResult;
       }
       
        /*
       *@brief ------------  Function objective: ------------
       *             check the respones fields of the class with reflaction
       *              throw out  from the byte[] deposit all the fields of the response
       *              where the bit of the field is open
       *--------------------
       * @param bResponse byte[] -response byte[]
       * 
       * Return Value: Dictionary<FieldNumber, byte[]>
       *               key - the index of the field
       *               value - the byte[] field 
       *
       */

        //==========================================================================
        //                      checkResponseObj
        //==========================================================================
       private ConcurrentDictionary<FieldNumber, byte[]> checkResponseObj(ref byte[] bResponse, clsISO ResponseObj)
       {
           // Returns the raw bytes of each field present, keyed by field number, and may edit the
           // bitmap bytes of bResponse in place. On an exception it returns null, and status and
           // sException record the error.
           ConcurrentDictionary<FieldNumber, byte[]> dicResult = new ConcurrentDictionary<FieldNumber, byte[]>();
           // Current field number in the bitmap loop; it starts as -1 cast to FieldNumber, before
           // any field is visited.
           FieldNumber iCounter = (FieldNumber)(-1);
           try
           {
               // Set from the MTI below. In extended messages, fields 114, 119 and 124 are removed
               // from the bitmap instead of being cut.
               bool bIsExtended = false;
               // The sixteen zero bytes stay in place only when clsISO has no bitmap member. In
               // that case no bit is set and nothing beyond the MTI is cut.
               byte[] arrFieldBitmap = new byte[16];//[8[0]+8[8]];
               // Replaced by getField's result before it is read.
               byte[] outT = new byte[500];
               // Read position in bResponse, shared by all getField calls. In this file it changes
               // only through the ref argument to each member's FromByte and through the step back
               // of 8 when there is no second bitmap.
               int pos = 0;
               // Reset here so that an error from a previous conversion on this instance does not
               // fail this one.
               status = ErrorGlobal.SuccessStatus;
               Assembly a = System.Reflection.Assembly.Load("EmvTran");
               Type t = a.GetType("EmvTran.clsISO");
               FieldInfo[] fields = t.GetFields(BindingFlags.NonPublic | BindingFlags.Instance);
               ConcurrentDictionary<FieldNumber, int> dicFieldInfoIndex = new ConcurrentDictionary<FieldNumber, int>();// save the index of Field                   
               FieldNumber f;
               int iIndex = 0;
               // This maps each clsISO field number to its position in the reflection array. The
               // position is later used to index fields, so it assumes GetFields returns members
               // in the same order on each call. If two members share a fieldIndex, only the first
               // is kept by TryAdd.
               for (int i = 0; i < fields.Length; i++)
               {
                   // Each non-public instance field of clsISO must hold a General-derived object;
                   // a null member or another type throws, and the method returns null.
                   f = ((General)fields[i].GetValue(ResponseObj)).fieldIndex;
                   dicFieldInfoIndex.TryAdd(f, iIndex);
                   iIndex++;
               }
               iIndex = 0;
               #region mti
               // first check the mti - messege type indificator - 4 byte
               if (dicFieldInfoIndex.TryGetValue(FieldNumber._0, out iIndex))
               {
                   // The MTI is cut first, with pos at 0, so afterwards pos points at the bitmap.
                   outT = getField(FieldNumber._0, ResponseObj, bResponse, fields[iIndex], ref pos);
                   dicResult.TryAdd(FieldNumber._0, outT);
                   // A null MTI slice throws on this index, and the catch returns null. Only the
                   // second returned byte decides the extended flag.
                   if (outT[1] == 5)
                   {
                       bIsExtended = true;
                   }
               }
               #endregion
               #region bitmap
               // first check the bitmap - open field 
               if (dicFieldInfoIndex.TryGetValue(FieldNumber._1, out iIndex))
               {
                   // The returned bitmap must hold at least 16 bytes, because indexes 8 to 15 may
                   // be zeroed below; a shorter one throws and the method returns null. Example: a
                   // first byte of 0x72 has bit 0x80 clear, so only fields 2 to 64 can be read.
                   arrFieldBitmap = getField(FieldNumber._1, ResponseObj, bResponse, fields[iIndex], ref pos);
                   //Set second bit map as zeros if the first is not extended, and reset position
                   if(arrFieldBitmap!=null && (arrFieldBitmap[0] & Convert.ToInt32(Math.Pow(2, 7))) == 0)
                   {
                       // Stepping back by 8 lets the next field start right after the first 8
                       // bitmap bytes.
                       pos -= 8; //go back bck one 8 bit
                       for (int i = 8; i < 16; i++) arrFieldBitmap[i] = 0; //set second bitmap as zeros
                   }

                   // Stored by reference, so bits cleared later in the loop also show in this
                   // dictionary entry.
                   dicResult.TryAdd(FieldNumber._1, arrFieldBitmap);
               }
               #endregion
               // getField has already set status and sException when it returns null.
               if (arrFieldBitmap == null) return null;
               // Bits are checked from the second one onward, so with a 16-byte bitmap, field
               // numbers 2 to 127 are examined. Bit 0, the second-bitmap flag, is handled above
               // and is never treated as a field. getField is called in increasing field number,
               // so slices are taken from bResponse in that order.
               for (int i = 1; i < arrFieldBitmap.Length * 8 - 1; i++)
               {
                   // Bits count from the most significant bit. Field 35 is i = 34, which is byte 4
                   // (34 / 8) and inner bit 5 (7 - 34 % 8), giving the mask 32.
                   iCounter = (FieldNumber)(i + 1);
                   int outerIndex = (i / 8);
                   int innerIndex = 7 - (i % 8);// Set the value with innerIndex
                   #region notMti&notBitmap- not open byte -> bitmapField
                   // Math.Pow gives a double, so the mask is converted to an int; depending on
                   // innerIndex it is 1, 2, 4 and so on up to 128.
                   if ((arrFieldBitmap[outerIndex] & Convert.ToInt32(Math.Pow(2, innerIndex))) != 0)
                   {
                       if (dicFieldInfoIndex.TryGetValue(iCounter, out iIndex))
                       {
                          // In an extended message these three fields are dropped without being
                          // cut. The bit is subtracted from the bitmap byte in the caller's buffer
                          // and copied into the local bitmap, and pos does not move. The code
                          // treats bResponse[2 + outerIndex] as the byte holding this bit, so the
                          // bitmap is expected to start at offset 2.
                          if (bIsExtended &&  (iCounter.Equals(FieldNumber._114) || iCounter.Equals(FieldNumber._119) || iCounter.Equals(FieldNumber._124) ))
                          {
                              //---für den Fall das 114,119,124 waren nicht im KARTA, ashphor sendet sie, diese Felder müssen abgeschnitten werden!
                              bResponse[2 + outerIndex] = Convert.ToByte(Convert.ToInt32(bResponse[2 + outerIndex]) - Convert.ToInt32(Math.Pow(2, innerIndex)));
                              arrFieldBitmap[outerIndex] = bResponse[2 + outerIndex];
                              continue;
                          }
                           // A slice is stored under its field number. A null slice aborts the
                           // whole split with null, and getField has already set status and
                           // sException.
                           outT = getField(iCounter, ResponseObj, bResponse, fields[iIndex], ref pos);
                           dicResult.TryAdd(iCounter, outT);
                           if (outT == null) return null;
                       }
                       else
                       {//deactivating 110,111,112,116,117,118,121,122,123,125 if exsists in the open fields (because this fields use only in client side - send and receive from and to clerk)
                           // Same bit removal as above. The caller's buffer loses the bit even if
                           // the conversion fails later, and no bytes are consumed for this field.
                           // The subtraction relies on the bit also being set in bResponse; a
                           // negative result makes Convert.ToByte throw, and the method returns
                           // null.
                           bResponse[2 + outerIndex] = Convert.ToByte(Convert.ToInt32(bResponse[2 + outerIndex]) - Convert.ToInt32(Math.Pow(2, innerIndex)));
                           arrFieldBitmap[outerIndex] = bResponse[2 + outerIndex];
                           continue;
                       }
                   }
                   #endregion
               }
           }
           catch (Exception ex)
           {
               // Any exception returns null, which makes convertToIso return false and null its
               // RequestObj.
               status = ErrorGlobal.GeneralError;
               sException = ex.Message;
               return null;
           }
           return dicResult;
       }

       /*
      *@brief ------------  Function objective: ------------
      *             return the field splited from the responde byte[]
      *              
      *--------------------
      * @param fieldIndex FieldNumber - the index of the class field
      * @param ResponseObj clsISO - Response object with the filds structure
      * @param bResponse byte[] - the answer byte[]
      * @param fieldInfo FieldInfo - reflection info of the field
      * @param pos int(ref)- position where the fields starts in the answer byte[]
      * 
      * Return Value: byte[] - a byte[] of the field from the response
      *
      */

        //==========================================================================
        //                      getField
        //==========================================================================


       private byte[] getField(FieldNumber fieldIndex, clsISO ResponseObj, byte[] bResponse, FieldInfo fieldInfo, ref int pos)
       {
           // Stays null when the member's type name matches no case below, which is reported as a
           // GeneralError for this field.
           byte[] outT = null;
           // Field numbers without a member in the first switch leave objInput as this plain
           // object. The cast in the second switch then throws, and the catch reports the field
           // number.
           Object objInput = new object();
           clsDetailField oDetailField = new clsDetailField();
           try
           {
               // get the object field according to the specified index
               switch (fieldIndex)
               {
                   case FieldNumber._0:
                       // The first switch only picks the member object; that member's FromByte
                       // decides how many bytes it takes.
                       objInput = ResponseObj.mti_00;
                       break;
                   case FieldNumber._1:
                       objInput = ResponseObj.bitMap_01;
                       break;
                   case FieldNumber._2:
                       objInput = ResponseObj.pan_02;
                       break;
                   case FieldNumber._3:
                       objInput = ResponseObj.tranType_03;
                       break;
                   case FieldNumber._4:
                       objInput = ResponseObj.transAmount_04;
                       break;
                   // Cases with no assignment, such as 5, 8 and 10, have no clsISO member and fall
                   // into the plain-object path.
                   case FieldNumber._5:
                       break;
                   case FieldNumber._6:
                       objInput = ResponseObj.conversionAmount_06;
                       break;
                   case FieldNumber._7:
                       objInput = ResponseObj.transDateTime_07;
                       break;
                   case FieldNumber._8:
                       break;
                   case FieldNumber._9:
                       objInput = ResponseObj.conversionRate_09;
                       break;
                   case FieldNumber._10:
                       break;
                   case FieldNumber._11:
                       objInput = ResponseObj.systemTraceNo_11;
                       break;
                   case FieldNumber._12:
                       break;
                   case FieldNumber._13:
                       break;
                   case FieldNumber._14:
                       objInput = ResponseObj.expirationDate_14;
                       break;
                   case FieldNumber._15:
                       break;
                   case FieldNumber._16:
                       break;
                   case FieldNumber._17:
                       break;
                   case FieldNumber._18:
                       objInput = ResponseObj.mcc_18;
                       break;
                   case FieldNumber._19:
                       break;
                   case FieldNumber._20:
                       break;
                   case FieldNumber._21:
                       break;
                   case FieldNumber._22:
                       objInput = ResponseObj.posEntryMode_22;
                       break;
                   case FieldNumber._23:
                       objInput = ResponseObj.cardSeqNumber_23;
                       break;
                   case FieldNumber._24:
                       break;
                   case FieldNumber._25:
                       objInput = ResponseObj.responseCode_25;
                       break;
                   case FieldNumber._26:
                       break;
                   case FieldNumber._27:
                       break;
                   case FieldNumber._28:
                       break;
                   case FieldNumber._29:
                       break;
                   case FieldNumber._30:
                       break;
                   case FieldNumber._31:
                       break;
                   case FieldNumber._32:
                       break;
                   case FieldNumber._33:
                       break;
                   case FieldNumber._34:
                       break;
                   case FieldNumber._35:
                       objInput = ResponseObj.track2Data_35;
                       break;
                   case FieldNumber._36:
                       break;
                   case FieldNumber._37:
                       objInput = ResponseObj.rrn_37;
                       break;
                   case FieldNumber._38:
                       objInput = ResponseObj.authorizationNo_38;
                       break;
                   case FieldNumber._39:
                       objInput = ResponseObj.f39Response_39;
                       break;
                   case FieldNumber._40:
                       break;
                   case FieldNumber._41:
                       objInput = ResponseObj.retailer_41;
                       break;
                   case FieldNumber._42:
                       objInput = ResponseObj.compRetailerNum_42;
                       break;
                   case FieldNumber._43:
                       objInput = ResponseObj.authCode_43;
                       break;
                   case FieldNumber._44:
                       break;
                   case FieldNumber._45:
                       break;
                   case FieldNumber._46:
                       break;
                   case FieldNumber._47:
                       objInput = ResponseObj.dspMessages_47;
                       break;
                   case FieldNumber._48:
                       objInput = ResponseObj.additionalData_48;
                       break;
                   case FieldNumber._49:
                       objInput = ResponseObj.currency_49;
                       break;
                   case FieldNumber._50:
                       break;
                   case FieldNumber._51:
                       objInput = ResponseObj.conversionCurrency_51;
                       break;
                   case FieldNumber._52:
                       break;
                   case FieldNumber._53:
                       objInput = ResponseObj.security_53;
                       break;
                   case FieldNumber._54:
                       objInput = ResponseObj.additionalAmounts_54;
                       break;
                   case FieldNumber._55:
                       objInput = ResponseObj.emvData_55;
                       break;
                   case FieldNumber._56:
                       break;
                   case FieldNumber._57:
                       objInput = ResponseObj.creditTerms_57;
                       break;
                   case FieldNumber._58:
                       objInput = ResponseObj.specialPaymentTerms_58;
                       break;
                   case FieldNumber._59:
                       objInput = ResponseObj.messageSpecs_59;
                       break;
                   case FieldNumber._60:
                       objInput = ResponseObj.ashReason_60;
                       break;
                   case FieldNumber._61:
                       objInput = ResponseObj.posData_61;
                       break;
                   case FieldNumber._90:
                       objInput = ResponseObj.originalData_90;
                       break;
                   case FieldNumber._104:
                       objInput = ResponseObj.addendum1Settl_104;
                       break;
                   case FieldNumber._105:
                       break;
                   case FieldNumber._106:
                       break;
                   case FieldNumber._107:
                       break;
                   case FieldNumber._108:
                       break;
                   case FieldNumber._109:
                       break;
                   case FieldNumber._110:
                       break;
                   case FieldNumber._111:
                       objInput = ResponseObj.addendum1_111;
                       break;
                   case FieldNumber._112:
                       objInput = ResponseObj.ravSapakMutav_112;
                       break;
                   case FieldNumber._113:
                       objInput = ResponseObj.addendum2_113;
                       break;
                   case FieldNumber._114:
                       objInput = ResponseObj.specialInfo_114;
                       break;
                   case FieldNumber._115:
                       objInput = ResponseObj.softwareDetails_115;
                       break;
                   case FieldNumber._116:
                       objInput = ResponseObj.testFields_116;
                       break;
                   case FieldNumber._117:
                       objInput = ResponseObj.specialPanEntryDesc_117;
                       break;
                   case FieldNumber._118:
                       objInput = ResponseObj.addendum2Settl_118;
                       break;
                   case FieldNumber._119:
                       objInput = ResponseObj.phaseRequest_119;
                       break;
                   case FieldNumber._120:
                       objInput = ResponseObj.avs_120;
                       break;
                   case FieldNumber._121:
                       objInput = ResponseObj.addendumP2PE_121;
                       break;
                   case FieldNumber._122:
                       objInput = ResponseObj.addendum3Settl_122;
                       break;
                   case FieldNumber._123:
                       objInput = ResponseObj.addendum4Settl_123;
                       break;
                   case FieldNumber._124:
                       objInput = ResponseObj.ashraitDecision_124;
                       break;
                   case FieldNumber._125:
                       break;
                   case FieldNumber._126:
                       objInput = ResponseObj.addendum5Settl_126;
                       break;
                   case FieldNumber._127:
                       objInput = ResponseObj.petrol_127;
                       break;
               }
               // get the subfield type , make sure the class type name is as the fields name
               switch (fieldInfo.FieldType.Name)
               {
                   // Dispatch is by the simple type name of the reflected clsISO member, not by
                   // objInput's runtime type, so the two must agree or the cast throws. A new
                   // field class needs a case in both switches.
                   case "Field":
                       // Each case builds a clsDetailField from the member's clsType, fixSize,
                       // runtime type and maxSize. It passes that, with bResponse and pos by ref,
                       // to the member's FromByte, whose return value is the field's byte slice.
                       oDetailField = getDetailField(((Field)objInput).clsType, ((Field)objInput).fixSize, ((Field)objInput).GetType(), ((Field)objInput).maxSize);
                       outT = ((Field)objInput).FromByte<Field>((Field)objInput, fieldInfo, ResponseObj, oDetailField, bResponse, ref pos);
                       // sException is replaced with the member's own exception text after every
                       // field, so only the last field's text survives checkResponseObj.
                       sException = ((Field)objInput).exception;
                       break;
                   case "clsTransDateTime":
                       oDetailField = getDetailField(((clsTransDateTime)objInput).clsType, ((clsTransDateTime)objInput).fixSize, ((clsTransDateTime)objInput).GetType(), ((clsTransDateTime)objInput).maxSize);
                       outT = ((clsTransDateTime)objInput).FromByte<clsTransDateTime>((clsTransDateTime)objInput, fieldInfo, ResponseObj, oDetailField, bResponse, ref pos);
                       sException = ((clsTransDateTime)objInput).exception;
                       break;
                   case "clsConversionRate":
                       oDetailField = getDetailField(((clsConversionRate)objInput).clsType, ((clsConversionRate)objInput).fixSize, ((clsConversionRate)objInput).GetType(), ((clsConversionRate)objInput).maxSize);
                       outT = ((clsConversionRate)objInput).FromByte<clsConversionRate>((clsConversionRate)objInput, fieldInfo, ResponseObj, oDetailField, bResponse, ref pos);
                       sException = ((clsConversionRate)objInput).exception;
                       break;
                   case "clsSystemTraceNo":
                       oDetailField = getDetailField(((clsSystemTraceNo)objInput).clsType, ((clsSystemTraceNo)objInput).fixSize, ((clsSystemTraceNo)objInput).GetType(), ((clsSystemTraceNo)objInput).maxSize);
                       outT = ((clsSystemTraceNo)objInput).FromByte<clsSystemTraceNo>((clsSystemTraceNo)objInput, fieldInfo, ResponseObj, oDetailField, bResponse, ref pos);
                       sException = ((clsSystemTraceNo)objInput).exception;
                       break;
                   case "clsPosEntryMode":
                       oDetailField = getDetailField(((clsPosEntryMode)objInput).clsType, ((clsPosEntryMode)objInput).fixSize, ((clsPosEntryMode)objInput).GetType(), ((clsPosEntryMode)objInput).maxSize);
                       outT = ((clsPosEntryMode)objInput).FromByte<clsPosEntryMode>((clsPosEntryMode)objInput, fieldInfo, ResponseObj, oDetailField, bResponse, ref pos);
                       sException = ((clsPosEntryMode)objInput).exception;
                       break;
                   case "clsAuthCode":
                       oDetailField = getDetailField(((clsAuthCode)objInput).clsType, ((clsAuthCode)objInput).fixSize, ((clsAuthCode)objInput).GetType(), ((clsAuthCode)objInput).maxSize);
                       outT = ((clsAuthCode)objInput).FromByte<clsAuthCode>((clsAuthCode)objInput, fieldInfo, ResponseObj, oDetailField, bResponse, ref pos);
                       sException = ((clsAuthCode)objInput).exception;
                       break;
                   case "clsDspMessages":
                       oDetailField = getDetailField(((clsDspMessages)objInput).clsType, ((clsDspMessages)objInput).fixSize, ((clsDspMessages)objInput).GetType(), ((clsDspMessages)objInput).maxSize);
                       outT = ((clsDspMessages)objInput).FromByte<clsDspMessages>((clsDspMessages)objInput, fieldInfo, ResponseObj, oDetailField, bResponse, ref pos);
                       sException = ((clsDspMessages)objInput).exception;
                       break;
                   case "clsAdditionalData":
                       oDetailField = getDetailField(((clsAdditionalData)objInput).clsType, ((clsAdditionalData)objInput).fixSize, ((clsAdditionalData)objInput).GetType(), ((clsAdditionalData)objInput).maxSize);
                       outT = ((clsAdditionalData)objInput).FromByte<clsAdditionalData>((clsAdditionalData)objInput, fieldInfo, ResponseObj, oDetailField, bResponse, ref pos);
                       sException = ((clsAdditionalData)objInput).exception;
                       break;
                   case "clsSecurity":
                       oDetailField = getDetailField(((clsSecurity)objInput).clsType, ((clsSecurity)objInput).fixSize, ((clsSecurity)objInput).GetType(), ((clsSecurity)objInput).maxSize);
                       outT = ((clsSecurity)objInput).FromByte<clsSecurity>((clsSecurity)objInput, fieldInfo, ResponseObj, oDetailField, bResponse, ref pos);
                       sException = ((clsSecurity)objInput).exception;
                       break;
                   case "clsAdditionalAmounts":
                       oDetailField = getDetailField(((clsAdditionalAmounts)objInput).clsType, ((clsAdditionalAmounts)objInput).fixSize, ((clsAdditionalAmounts)objInput).GetType(), ((clsAdditionalAmounts)objInput).maxSize);
                       outT = ((clsAdditionalAmounts)objInput).FromByte<clsAdditionalAmounts>((clsAdditionalAmounts)objInput, fieldInfo, ResponseObj, oDetailField, bResponse, ref pos);
                       sException = ((clsAdditionalAmounts)objInput).exception;
                       break;
                   case "clsCreditTerms":
                       oDetailField = getDetailField(((clsCreditTerms)objInput).clsType, ((clsCreditTerms)objInput).fixSize, ((clsCreditTerms)objInput).GetType(), ((clsCreditTerms)objInput).maxSize);
                       outT = ((clsCreditTerms)objInput).FromByte<clsCreditTerms>((clsCreditTerms)objInput, fieldInfo, ResponseObj, oDetailField, bResponse, ref pos);
                       sException = ((clsCreditTerms)objInput).exception;
                       break;
                   case "clsSpecialPaymentTerms":
                       oDetailField = getDetailField(((clsSpecialPaymentTerms)objInput).clsType, ((clsSpecialPaymentTerms)objInput).fixSize, ((clsSpecialPaymentTerms)objInput).GetType(), ((clsSpecialPaymentTerms)objInput).maxSize);
                       outT = ((clsSpecialPaymentTerms)objInput).FromByte<clsSpecialPaymentTerms>((clsSpecialPaymentTerms)objInput, fieldInfo, ResponseObj, oDetailField, bResponse, ref pos);
                       sException = ((clsSpecialPaymentTerms)objInput).exception;
                       break;
                   case "clsMessageSpecs":
                       oDetailField = getDetailField(((clsMessageSpecs)objInput).clsType, ((clsMessageSpecs)objInput).fixSize, ((clsMessageSpecs)objInput).GetType(), ((clsMessageSpecs)objInput).maxSize);
                       outT = ((clsMessageSpecs)objInput).FromByte<clsMessageSpecs>((clsMessageSpecs)objInput, fieldInfo, ResponseObj, oDetailField, bResponse, ref pos);
                       sException = ((clsMessageSpecs)objInput).exception;
                       break;
                   case "clsPosData":
                       oDetailField = getDetailField(((clsPosData)objInput).clsType, ((clsPosData)objInput).fixSize, ((clsPosData)objInput).GetType(), ((clsPosData)objInput).maxSize);
                       outT = ((clsPosData)objInput).FromByte<clsPosData>((clsPosData)objInput, fieldInfo, ResponseObj, oDetailField, bResponse, ref pos);
                       sException = ((clsPosData)objInput).exception;
                       break;
                   case "clsOriginalData":
                       oDetailField = getDetailField(((clsOriginalData)objInput).clsType, ((clsOriginalData)objInput).fixSize, ((clsOriginalData)objInput).GetType(), ((clsOriginalData)objInput).maxSize);
                       outT = ((clsOriginalData)objInput).FromByte<clsOriginalData>((clsOriginalData)objInput, fieldInfo, ResponseObj, oDetailField, bResponse, ref pos);
                       sException = ((clsOriginalData)objInput).exception;
                       break;
                   case "clsRavSapakMutav":
                       oDetailField = getDetailField(((clsRavSapakMutav)objInput).clsType, ((clsRavSapakMutav)objInput).fixSize, ((clsRavSapakMutav)objInput).GetType(), ((clsRavSapakMutav)objInput).maxSize);
                       outT = ((clsRavSapakMutav)objInput).FromByte<clsRavSapakMutav>((clsRavSapakMutav)objInput, fieldInfo, ResponseObj, oDetailField, bResponse, ref pos);
                       sException = ((clsRavSapakMutav)objInput).exception;
                       break;
                   case "clsSpecialInfo":
                       oDetailField = getDetailField(((clsSpecialInfo)objInput).clsType, ((clsSpecialInfo)objInput).fixSize, ((clsSpecialInfo)objInput).GetType(), ((clsSpecialInfo)objInput).maxSize);
                       outT = ((clsSpecialInfo)objInput).FromByte<clsSpecialInfo>((clsSpecialInfo)objInput, fieldInfo, ResponseObj, oDetailField, bResponse, ref pos);
                       sException = ((clsSpecialInfo)objInput).exception;
                       break;
                   case "clsSoftwareDetails":
                       oDetailField = getDetailField(((clsSoftwareDetails)objInput).clsType, ((clsSoftwareDetails)objInput).fixSize, ((clsSoftwareDetails)objInput).GetType(), ((clsSoftwareDetails)objInput).maxSize);
                       outT = ((clsSoftwareDetails)objInput).FromByte<clsSoftwareDetails>((clsSoftwareDetails)objInput, fieldInfo, ResponseObj, oDetailField, bResponse, ref pos);
                       sException = ((clsSoftwareDetails)objInput).exception;
                       break;
                   case "clsTestFields":
                       oDetailField = getDetailField(((clsTestFields)objInput).clsType, ((clsTestFields)objInput).fixSize, ((clsTestFields)objInput).GetType(), ((clsTestFields)objInput).maxSize);
                       outT = ((clsTestFields)objInput).FromByte<clsTestFields>((clsTestFields)objInput, fieldInfo, ResponseObj, oDetailField, bResponse, ref pos);
                       sException = ((clsTestFields)objInput).exception;
                       break;
                   case "clsAvs":
                       oDetailField = getDetailField(((clsAvs)objInput).clsType, ((clsAvs)objInput).fixSize, ((clsAvs)objInput).GetType(), ((clsAvs)objInput).maxSize);
                       outT = ((clsAvs)objInput).FromByte<clsAvs>((clsAvs)objInput, fieldInfo, ResponseObj, oDetailField, bResponse, ref pos);
                       sException = ((clsAvs)objInput).exception;
                       break;
                   case "clsPetrol":
                       oDetailField = getDetailField(((clsPetrol)objInput).clsType, ((clsPetrol)objInput).fixSize, ((clsPetrol)objInput).GetType(), ((clsPetrol)objInput).maxSize);
                       outT = ((clsPetrol)objInput).FromByte<clsPetrol>((clsPetrol)objInput, fieldInfo, ResponseObj, oDetailField, bResponse, ref pos);
                       sException = ((clsPetrol)objInput).exception;
                       break;
               }
               // A null slice from FromByte becomes a GeneralError here, and checkResponseObj then
               // returns null for the whole message.
               if (outT == null)
               {
                   status = ErrorGlobal.GeneralError;
                   // FieldNumber formats as its member name, so the appended text reads like " in
                   // field number _35".
                   sException += " in field number " + fieldIndex;
               }
           }
           catch (Exception ex)
           {
               status = ErrorGlobal.GeneralError;
               // Replaces sException instead of appending to it, so any member text set before the
               // exception is lost.
               sException = ex.Message + " in field number " + fieldIndex;
           }
           return outT;
       }
       /*
      *@brief ------------  Function objective: ------------
      *             create a ultra clsDetailField with the data fields
      *              
      *--------------------
      * @param t FieldType - field type - Number , Alpahabetic ...
      * @param bFixSize FixSize - fix or variable length
      * @param tCls Type - the type of the field - what class it as
      * @param maxSize maxSize- maximum length
      * 
      * Return Value: clsDetailField -with the fields
      *
      */

        //==========================================================================
        //                     getDetailField
        //==========================================================================
       private clsDetailField getDetailField(FieldType t, FixSize bFixSize, Type tCls, int maxSize)
       {
           clsDetailField oDetailField = new clsDetailField();
           try
           {
               oDetailField.fType = t;
               oDetailField.fFixSize = bFixSize;
               oDetailField.fClsType = tCls;
               oDetailField.fMaxSize = maxSize;
           }
           catch (Exception ex)
           {
               status = ErrorGlobal.GeneralError;
               sException = ex.Message;
               // Records the error and rethrows; getField's catch then replaces sException with
               // the message plus the field number.
               throw;
           }
           return oDetailField;
       }

       

        #endregion
    }
}
