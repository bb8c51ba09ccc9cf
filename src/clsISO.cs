/*
 * Holds one transaction message as 51 members: 31 plain Field objects and 20 objects of item
 * classes, such as clsAvs, that derive from General and carry sub-fields. The constructor builds
 * each member with its length, encoding, field number and length style. The example program clears
 * every member's bIsExist by reflection, marks and fills the ones it needs, hands the object to
 * clsTran.convertFromIso, and passes it by ref to readAndConvert when reading. Field numbers with
 * no member, such as 5, 8, 10 or 125, cannot be carried by this object.
 */
using System;
using ModelData;

namespace EmvTran
{
    /// <summary>
    /// One message: a member per field, declared in ascending field number, which is the order
    /// convertFromIso writes them in. A new object has every member present; a caller marks what
    /// it does not fill with bIsExist = false.
    /// </summary>
    [Serializable]
    public class clsISO
    {
        /// <summary>
        /// Private backing fields, one per property below; the number after the underscore in each
        /// name is the FieldNumber the constructor passes for that member.
        /// </summary>
        private Field _mti_00;
        private Field _bitMap_01;
        private Field _pan_02;
        private Field _tranType_03;
        private Field _transAmount_04;
        private Field _conversionAmount_06;
        /// <summary>
        /// Members typed with an item class instead of Field hold their sub-fields as properties,
        /// such as messageSpecs_59.uid, which callers fill one by one.
        /// </summary>
        private clsTransDateTime _transDateTime_07;
        private clsConversionRate _conversionRate_09;
        private clsSystemTraceNo _systemTraceNo_11;
        private Field _expirationDate_14;
        private Field _mcc_18;
        private clsPosEntryMode _posEntryMode_22;
        private Field _cardSeqNumber_23;
        private Field _responseCode_25;
        private Field _track2Data_35;
        private Field _rrn_37;
        private Field _authorizationNo_38;
        private Field _f39Response_39;
        private Field _retailer_41;
        private Field _compRetailerNum_42;
        private clsAuthCode _authCode_43;
        private clsDspMessages _dspMessages_47;
        private clsAdditionalData _additionalData_48;
        private Field _currency_49;
        private Field _conversionCurrency_51;
        private clsSecurity _security_53;
        private clsAdditionalAmounts _additionalAmounts_54;
        private Field _emvData_55;
        private clsCreditTerms _creditTerms_57;
        private clsSpecialPaymentTerms _specialPaymentTerms_58;
        private clsMessageSpecs _messageSpecs_59;
        private Field _ashReason_60;
        private clsPosData _posData_61;
        private clsOriginalData _originalData_90;
        private Field _addendum1Settl_104;
        private Field _addendum1_111;
        private clsRavSapakMutav _ravSapakMutav_112;
        private Field _addendum2_113;
        private clsSpecialInfo _specialInfo_114;
        private clsSoftwareDetails _softwareDetails_115;
        private clsTestFields _testFields_116;
        private Field _specialPanEntryDesc_117;
        private Field _addendum2Settl_118;
        private Field _phaseRequest_119;
        private clsAvs _avs_120;
        private Field _addendumP2PE_121;
        private Field _addendum3Settl_122;
        private Field _addendum4Settl_123;
        private Field _ashraitDecision_124;
        private Field _addendum5Settl_126;
        private clsPetrol _petrol_127;

        /// <summary>
        /// Each property only reads or writes its backing field, and a setter accepts null or an
        /// object built with other settings. The example program's reflection loop casts and
        /// dereferences every property, so a null member makes it throw.
        /// </summary>
        public Field mti_00 { get => _mti_00; set => _mti_00 = value; }
        public Field bitMap_01 { get => _bitMap_01; set => _bitMap_01 = value; }
        public Field pan_02 { get => _pan_02; set => _pan_02 = value; }
        public Field tranType_03 { get => _tranType_03; set => _tranType_03 = value; }
        public Field transAmount_04 { get => _transAmount_04; set => _transAmount_04 = value; }
        public Field conversionAmount_06 { get => _conversionAmount_06; set => _conversionAmount_06 = value; }
        public clsTransDateTime transDateTime_07 { get => _transDateTime_07; set => _transDateTime_07 = value; }
        public clsConversionRate conversionRate_09 { get => _conversionRate_09; set => _conversionRate_09 = value; }
        public clsSystemTraceNo systemTraceNo_11 { get => _systemTraceNo_11; set => _systemTraceNo_11 = value; }
        public Field expirationDate_14 { get => _expirationDate_14; set => _expirationDate_14 = value; }
        public Field mcc_18 { get => _mcc_18; set => _mcc_18 = value; }
        public clsPosEntryMode posEntryMode_22 { get => _posEntryMode_22; set => _posEntryMode_22 = value; }
        public Field cardSeqNumber_23 { get => _cardSeqNumber_23; set => _cardSeqNumber_23 = value; }
        public Field responseCode_25 { get => _responseCode_25; set => _responseCode_25 = value; }
        public Field track2Data_35 { get => _track2Data_35; set => _track2Data_35 = value; }
        public Field rrn_37 { get => _rrn_37; set => _rrn_37 = value; }
        public Field authorizationNo_38 { get => _authorizationNo_38; set => _authorizationNo_38 = value; }
        public Field f39Response_39 { get => _f39Response_39; set => _f39Response_39 = value; }
        public Field retailer_41 { get => _retailer_41; set => _retailer_41 = value; }
        public Field compRetailerNum_42 { get => _compRetailerNum_42; set => _compRetailerNum_42 = value; }
        public clsAuthCode authCode_43 { get => _authCode_43; set => _authCode_43 = value; }
        public clsDspMessages dspMessages_47 { get => _dspMessages_47; set => _dspMessages_47 = value; }
        public clsAdditionalData additionalData_48 { get => _additionalData_48; set => _additionalData_48 = value; }
        public Field currency_49 { get => _currency_49; set => _currency_49 = value; }
        public Field conversionCurrency_51 { get => _conversionCurrency_51; set => _conversionCurrency_51 = value; }
        public clsSecurity security_53 { get => _security_53; set => _security_53 = value; }
        public clsAdditionalAmounts additionalAmounts_54 { get => _additionalAmounts_54; set => _additionalAmounts_54 = value; }
        public Field emvData_55 { get => _emvData_55; set => _emvData_55 = value; }
        public clsCreditTerms creditTerms_57 { get => _creditTerms_57; set => _creditTerms_57 = value; }
        public clsSpecialPaymentTerms specialPaymentTerms_58 { get => _specialPaymentTerms_58; set => _specialPaymentTerms_58 = value; }
        public clsMessageSpecs messageSpecs_59 { get => _messageSpecs_59; set => _messageSpecs_59 = value; }
        public Field ashReason_60 { get => _ashReason_60; set => _ashReason_60 = value; }
        public clsPosData posData_61 { get => _posData_61; set => _posData_61 = value; }
        public clsOriginalData originalData_90 { get => _originalData_90; set => _originalData_90 = value; }
        public Field addendum1Settl_104 { get => _addendum1Settl_104; set => _addendum1Settl_104 = value; }
        public Field addendum1_111 { get => _addendum1_111; set => _addendum1_111 = value; }
        public clsRavSapakMutav ravSapakMutav_112 { get => _ravSapakMutav_112; set => _ravSapakMutav_112 = value; }
        public Field addendum2_113 { get => _addendum2_113; set => _addendum2_113 = value; }
        public clsSpecialInfo specialInfo_114 { get => _specialInfo_114; set => _specialInfo_114 = value; }
        public clsSoftwareDetails softwareDetails_115 { get => _softwareDetails_115; set => _softwareDetails_115 = value; }
        public clsTestFields testFields_116 { get => _testFields_116; set => _testFields_116 = value; }
        public Field specialPanEntryDesc_117 { get => _specialPanEntryDesc_117; set => _specialPanEntryDesc_117 = value; }
        public Field addendum2Settl_118 { get => _addendum2Settl_118; set => _addendum2Settl_118 = value; }
        public Field phaseRequest_119 { get => _phaseRequest_119; set => _phaseRequest_119 = value; }
        public clsAvs avs_120 { get => _avs_120; set => _avs_120 = value; }
        public Field addendumP2PE_121 { get => _addendumP2PE_121; set => _addendumP2PE_121 = value; }
        public Field addendum3Settl_122 { get => _addendum3Settl_122; set => _addendum3Settl_122 = value; }
        public Field addendum4Settl_123 { get => _addendum4Settl_123; set => _addendum4Settl_123 = value; }
        public Field ashraitDecision_124 { get => _ashraitDecision_124; set => _ashraitDecision_124 = value; }
        public Field addendum5Settl_126 { get => _addendum5Settl_126; set => _addendum5Settl_126 = value; }
        public clsPetrol petrol_127 { get => _petrol_127; set => _petrol_127 = value; }

        /// <summary>
        /// Builds every member, so no property is null on a new object. Plain members use
        /// Field.Init with a length, an empty string, an encoding, a field number and a length
        /// style, with a FieldKind added for track 2 and EMV data. Each item class gets its length
        /// style, field number and encoding through its own constructor.
        /// </summary>
        public clsISO()
        {
            // The MTI is four fixed digits; the example program sets it to "0100".
            _mti_00 = new Field().Init(4, "", FieldType.Num, FieldNumber._0, FixSize.fix);
            // Declared fixed Bin of 16 like an ordinary member; the example program clears its
            // bIsExist with all the others and does not set it again.
            _bitMap_01 = new Field().Init(16, "", FieldType.Bin, FieldNumber._1, FixSize.fix);
            // pan is variable with at most 19 digits, while tranType_03 and transAmount_04 are
            // fixed at 6 and 12.
            _pan_02 = new Field().Init(19, "", FieldType.Num, FieldNumber._2, FixSize.unFix);
            _tranType_03 = new Field().Init(6, "", FieldType.Num, FieldNumber._3, FixSize.fix);
            // The amount is 12 fixed digits; the example passes its AMOUNT argument here as text,
            // and the amounts in clsOriginalData use the same length.
            _transAmount_04 = new Field().Init(12, "", FieldType.Num, FieldNumber._4, FixSize.fix);
            _conversionAmount_06 = new Field().Init(12, "", FieldType.Num, FieldNumber._6, FixSize.fix);
            // Item classes built with BYTE and BCD get the same enum values as fix and Num. Eight
            // members use this pair: 07, 09, 11, 22, 43, 59, 112 and 116.
            _transDateTime_07 = new clsTransDateTime(FixSize.BYTE, FieldNumber._7, FieldType.BCD);
            _conversionRate_09 = new clsConversionRate(FixSize.BYTE, FieldNumber._9, FieldType.BCD);
            _systemTraceNo_11 = new clsSystemTraceNo(FixSize.BYTE, FieldNumber._11, FieldType.BCD);
            _expirationDate_14 = new Field().Init(4, "", FieldType.Num, FieldNumber._14, FixSize.fix);
            _mcc_18 = new Field().Init(4, "", FieldType.Num, FieldNumber._18, FixSize.fix);
            _posEntryMode_22 = new clsPosEntryMode(FixSize.BYTE, FieldNumber._22, FieldType.BCD);
            _cardSeqNumber_23 = new Field().Init(3, "", FieldType.Num, FieldNumber._23, FixSize.fix);
            _responseCode_25 = new Field().Init(2, "", FieldType.Num, FieldNumber._25, FixSize.fix);
            // Track 2 is numeric and variable up to 37, packed as FieldKind.Track2 with two digits
            // a byte and right padding, so a full 37-character value needs 19 bytes.
            _track2Data_35 = new Field().Init(37, "", FieldType.Num, FieldNumber._35, FixSize.unFix, FieldKind.Track2);
            _rrn_37 = new Field().Init(12, "", FieldType.AN, FieldNumber._37, FixSize.fix);
            _authorizationNo_38 = new Field().Init(7, "", FieldType.AN, FieldNumber._38, FixSize.fix);
            _f39Response_39 = new Field().Init(2, "", FieldType.AN, FieldNumber._39, FixSize.fix);
            // The retailer number is fixed at 10 digits; the example stores here the value left by
            // checkRetailerNumber.
            _retailer_41 = new Field().Init(10, "", FieldType.Num, FieldNumber._41, FixSize.fix);
            _compRetailerNum_42 = new Field().Init(15, "", FieldType.AN, FieldNumber._42, FixSize.fix);
            _authCode_43 = new clsAuthCode(FixSize.BYTE, FieldNumber._43, FieldType.BCD);
            // Twelve item members use VARIABLE and BINARY, the same values as unFix and Bin: 47,
            // 48, 53, 54, 57, 58, 61, 90, 114, 115, 120 and 127.
            _dspMessages_47 = new clsDspMessages(FixSize.VARIABLE, FieldNumber._47, FieldType.BINARY);
            _additionalData_48 = new clsAdditionalData(FixSize.VARIABLE, FieldNumber._48, FieldType.BINARY);
            // Currency and conversion currency are three fixed digits; the example sets currency
            // to 376.
            _currency_49 = new Field().Init(3, "", FieldType.Num, FieldNumber._49, FixSize.fix);
            _conversionCurrency_51 = new Field().Init(3, "", FieldType.Num, FieldNumber._51, FixSize.fix);
            _security_53 = new clsSecurity(FixSize.VARIABLE, FieldNumber._53, FieldType.BINARY);
            _additionalAmounts_54 = new clsAdditionalAmounts(FixSize.VARIABLE, FieldNumber._54, FieldType.BINARY);
            // EMV data, AN up to 255, is the only member built with FieldKind.KeyExchangeRes,
            // which puts hex text two characters to a byte behind its own byte-count prefix.
            _emvData_55 = new Field().Init(255, "", FieldType.AN, FieldNumber._55, FixSize.unFix, FieldKind.KeyExchangeRes);
            _creditTerms_57 = new clsCreditTerms(FixSize.VARIABLE, FieldNumber._57, FieldType.BINARY);
            _specialPaymentTerms_58 = new clsSpecialPaymentTerms(FixSize.VARIABLE, FieldNumber._58, FieldType.BINARY);
            // Field 59 is built fixed and BCD; its four sub-fields, 1 + 1 + 1 + 23 digits, add up
            // to its maximum of 26.
            _messageSpecs_59 = new clsMessageSpecs(FixSize.BYTE, FieldNumber._59, FieldType.BCD);
            // Field 60 is variable ANS up to 99, the same maximum the tagged item classes set for
            // themselves.
            _ashReason_60 = new Field().Init(99, "", FieldType.ANS, FieldNumber._60, FixSize.unFix);
            _posData_61 = new clsPosData(FixSize.VARIABLE, FieldNumber._61, FieldType.BINARY);
            _originalData_90 = new clsOriginalData(FixSize.VARIABLE, FieldNumber._90, FieldType.BINARY);
            // Every plain Field from 104 on is variable ANS with a maximum of 999, far above the
            // 99 of field 60 and the tagged items.
            _addendum1Settl_104 = new Field().Init(999, "", FieldType.ANS, FieldNumber._104, FixSize.unFix);
            _addendum1_111 = new Field().Init(999, "", FieldType.ANS, FieldNumber._111, FixSize.unFix);
            // Field 112 sits between two 999-character addenda but is built fixed and BCD.
            _ravSapakMutav_112 = new clsRavSapakMutav(FixSize.BYTE, FieldNumber._112, FieldType.BCD);
            _addendum2_113 = new Field().Init(999, "", FieldType.ANS, FieldNumber._113, FixSize.unFix);
            _specialInfo_114 = new clsSpecialInfo(FixSize.VARIABLE, FieldNumber._114, FieldType.BINARY);
            _softwareDetails_115 = new clsSoftwareDetails(FixSize.VARIABLE, FieldNumber._115, FieldType.BINARY);
            _testFields_116 = new clsTestFields(FixSize.BYTE, FieldNumber._116, FieldType.BCD);
            _specialPanEntryDesc_117 = new Field().Init(999, "", FieldType.ANS, FieldNumber._117, FixSize.unFix);
            _addendum2Settl_118 = new Field().Init(999, "", FieldType.ANS, FieldNumber._118, FixSize.unFix);
            _phaseRequest_119 = new Field().Init(999, "", FieldType.ANS, FieldNumber._119, FixSize.unFix);
            // The AVS and petrol items set their own maximum of 99 in their constructors; only the
            // length style, number and encoding come from here.
            _avs_120 = new clsAvs(FixSize.VARIABLE, FieldNumber._120, FieldType.BINARY);
            _addendumP2PE_121 = new Field().Init(999, "", FieldType.ANS, FieldNumber._121, FixSize.unFix);
            _addendum3Settl_122 = new Field().Init(999, "", FieldType.ANS, FieldNumber._122, FixSize.unFix);
            _addendum4Settl_123 = new Field().Init(999, "", FieldType.ANS, FieldNumber._123, FixSize.unFix);
            _ashraitDecision_124 = new Field().Init(999, "", FieldType.ANS, FieldNumber._124, FixSize.unFix);
            _addendum5Settl_126 = new Field().Init(999, "", FieldType.ANS, FieldNumber._126, FixSize.unFix);
            _petrol_127 = new clsPetrol(FixSize.VARIABLE, FieldNumber._127, FieldType.BINARY);
        }
    }
}
