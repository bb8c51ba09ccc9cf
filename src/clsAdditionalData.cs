/*
 * Groups thirteen sub-fields of one composite message field, each a Field with a two-character tag
 * from B0 to D2 and a FieldNumber giving its position. Eleven are numeric, conversionProvider is
 * AN of up to 25 characters, and solekAuthNo is ANS of up to 7. The constructor builds every part
 * with the tagged Init chain and sets the composite's index, size mode, type and a maxSize of 99.
 * Properties hand out the parts, and three of them trim on read.
 */
using System;
using System.Linq;
using ModelData;


namespace EmvTran
{
    [Serializable]
    public class clsAdditionalData : General
    {
        private Field _mustCvv;
        private Field _cvv2Number;
        private Field _flagCvv2;
        private Field _responseCvv2;
        private Field _mustTz;
        private Field _flagId;
        private Field _idNumber;
        private Field _responseId;
        private Field _authValidation;
        private Field _specialProjectCode;
        private Field _specialProjectInfo1;
        private Field _conversionProvider;
        private Field _solekAuthNo;



        public clsAdditionalData(FixSize bFixSize,
                FieldNumber curIndex,
                FieldType t)
        {
            fieldIndex = curIndex;
            fixSize = bFixSize;
            clsType = t;
            maxSize = 99;

            // This Init overload gives the parts no size mode, so the Field setter's length check
            // and the getter's padding follow whatever fixSize each part already has.
            _mustCvv = new Field().Init(1,
                                       "",
                                       FieldType.Num,
                                       true,
                                       "B0",
                                       FieldNumber.First);

            _cvv2Number = new Field().Init(4,
                                          "",
                                          FieldType.Num,
                                          true,
                                          "B1",
                                          FieldNumber.Second);

            // flagCvv2 is the only numeric part here that starts with a value, "0"; the others
            // start empty, so isEmpty is true for them until they are set.
            _flagCvv2 = new Field().Init(1,
                                     "0",
                                     FieldType.Num,
                                     true,
                                     "B2",
                                     FieldNumber.Third);

            _responseCvv2 = new Field().Init(1,
                                     "",
                                     FieldType.Num,
                                     true,
                                     "B3",
                                     FieldNumber.Fourth);

            _mustTz = new Field().Init(1,
                                       "",
                                       FieldType.Num,
                                       true,
                                       "B4",
                                       FieldNumber.Fifth);

            _flagId = new Field().Init(1,
                                         "",
                                         FieldType.Num,
                                         true,
                                         "B5",
                                         FieldNumber.Sixth);

            // idNumber allows up to nine digits; in fixed or unfixed mode, a longer value written
            // through the Field setter becomes the "null" marker.
            _idNumber = new Field().Init(9,
                                       "",
                                       FieldType.Num,
                                       true,
                                       "B6",
                                       FieldNumber.Seventh);

            _responseId = new Field().Init(1,
                                           "",
                                           FieldType.Num,
                                           true,
                                           "B7",
                                           FieldNumber.Eighth);

            _authValidation = new Field().Init(1,
                                               "",
                                               FieldType.Num,
                                               true,
                                               "B8",
                                               FieldNumber.Ninth);

            _specialProjectCode = new Field().Init(2,
                                               "",
                                               FieldType.Num,
                                               true,
                                               "C0",
                                               FieldNumber.Tenth);

            _specialProjectInfo1 = new Field().Init(10,
                                                   "",
                                                   FieldType.Num,
                                                   true,
                                                   "C1",
                                                   FieldNumber.Eleventh);

            // Starts as a single space, which its getter trims to empty.
            _conversionProvider = new Field().Init(25,
                                                   " ",
                                                   FieldType.AN,
                                                   true,
                                                   "D1",
                                                   FieldNumber.Twelvth);
            
            _solekAuthNo = new Field().Init(7,
                                                   "",
                                                   FieldType.ANS,
                                                   true,
                                                   "D2",
                                                   FieldNumber.Thirteenth);
            
        }



        /// <summary>
        /// Leaves every part null; the solekAuthNo, conversionProvider and mustCvv getters then
        /// throw on read, while the others return null.
        /// </summary>
        public clsAdditionalData()
        {
            
        }
        public Field solekAuthNo
        {
            get
            {
                // Trims and writes back through the Field setter, so in fixed or unfixed mode a
                // value over seven characters reads back as the "null" marker.
                _solekAuthNo.value = _solekAuthNo.value.Trim();
                return _solekAuthNo;
            }

            set { _solekAuthNo = value; }

        }


        public Field conversionProvider
        {
            get
            {
              
               // The trimmed text is stored back, so later toByte and sToString calls see it
               // without surrounding spaces.
               _conversionProvider.value = _conversionProvider.value.Trim();
                return _conversionProvider;
            }

            set { _conversionProvider = value; }

        }

        public Field specialProjectInfo1
        {
            get
            {
                // Returned as stored, without the trim-and-store step that the solekAuthNo,
                // conversionProvider and mustCvv getters apply.
                return _specialProjectInfo1;
            }

            set { _specialProjectInfo1 = value; }

        }

        public Field specialProjectCode
        {
            get
            {
                return _specialProjectCode;
            }

            set { _specialProjectCode = value; }

        }

        public Field authValidation
        {
            get
            {
                return _authValidation;
            }

            set { _authValidation = value; }

        }

        public Field responseId
        {
            get
            {
                return _responseId;
            }

            set { _responseId = value; }

        }

        public Field idNumber
        {
            get
            {
                return _idNumber;
            }

            set { _idNumber = value; }

        }

        public Field flagId
        {
            get
            {
                return _flagId;
            }

            set { _flagId = value; }

        }

        public Field mustTz
        {
            get
            {
                return _mustTz;
            }

            set { _mustTz = value; }

        }



        public Field responseCvv2
        {
            get
            {
                return _responseCvv2;
            }

            set { _responseCvv2 = value; }

        }

        public Field flagCvv2
        {
            get
            {
                return _flagCvv2;
            }

            set { _flagCvv2 = value; }

        }

        public Field cvv2Number
        {
            get
            {
                return _cvv2Number;
            }

            set { _cvv2Number = value; }

        }

        public Field mustCvv
        {
            get
            {
               // Same trim-and-store step as solekAuthNo, so reading mustCvv can change its stored
               // text.
               _mustCvv.value = _mustCvv.value.Trim();
                return _mustCvv;
            }

            set { _mustCvv = value; }

        }



    }
}
