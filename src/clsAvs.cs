/*
 * Describes field 120, address verification, as a General with five tagged sub-fields, A0 to A4,
 * indexed First to Fifth, so each tag's digit is one less than its index. The two one-digit
 * sub-fields are numeric and the three address parts are ANS.
 */
using System;
using ModelData;

namespace EmvTran
{
    /// <summary>
    /// Address verification, tagged sub-fields A0 to A4, inside a variable item of at most 99.
    /// </summary>
    [Serializable]
    public class clsAvs : General
    {
        /// <summary>
        /// Each field backs the property of the same name below.
        /// </summary>
        private Field _mustAvs;
        private Field _zip;
        private Field _addr;
        private Field _city;
        private Field _responseAvs;

        public Field mustAvs { get => _mustAvs; set => _mustAvs = value; }
        public Field zip { get => _zip; set => _zip = value; }
        public Field addr { get => _addr; set => _addr = value; }
        public Field city { get => _city; set => _city = value; }
        public Field responseAvs { get => _responseAvs; set => _responseAvs = value; }

        /// <summary>
        /// clsISO calls this with VARIABLE and BINARY, which the enums define as the same values as
        /// unFix and Bin.
        /// </summary>
        public clsAvs(FixSize bFixSize,
                FieldNumber curIndex,
                FieldType t)
        {
            fieldIndex = curIndex;
            fixSize = bFixSize;
            clsType = t;
            // The sub-field lengths add to 61 characters, 1 + 9 + 30 + 20 + 1, before tags or any
            // other overhead.
            maxSize = 99;

            _mustAvs = new Field().Init(1,
                                        "",
                                        FieldType.Num,
                                        true,
                                        "A0",
                                        FieldNumber.First);

            _zip = new Field().Init(9,
                                    "",
                                    FieldType.ANS,
                                    true,
                                    "A1",
                                    FieldNumber.Second);

            _addr = new Field().Init(30,
                                     "",
                                     FieldType.ANS,
                                     true,
                                     "A2",
                                     FieldNumber.Third);

            _city = new Field().Init(20,
                                     "",
                                     FieldType.ANS,
                                     true,
                                     "A3",
                                     FieldNumber.Fourth);

            _responseAvs = new Field().Init(1,
                                            "",
                                            FieldType.Num,
                                            true,
                                            "A4",
                                            FieldNumber.Fifth);
        }

        /// <summary>
        /// Leaves the five sub-fields null and the General members at their defaults; zip and the
        /// others give null until they are set.
        /// </summary>
        public clsAvs()
        {

        }
    }
}
