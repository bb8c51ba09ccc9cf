/*
 * Describes a tagged composite of nine numeric sub-fields. The constructor keeps the placement
 * values it receives and builds each sub-field with an empty value, a size, a tag and an index.
 * Indexes run First to Ninth in declaration order, while the tags skip A1, A4, A8 and B0, so the
 * second sub-field carries A2 and the ninth carries B2.
 */
using System;
using ModelData;

namespace EmvTran
{
    /// <summary>
    /// Special payment terms, tagged sub-fields A0 to B2, inside a variable item of at most 99.
    /// </summary>
    [Serializable]
    public class clsSpecialPaymentTerms : General
    {
        private Field _deferMonths;
        private Field _ipayAmount;
        private Field _ipayNumber;
        private Field _offerCode;
        private Field _dueDate;
        private Field _ipayCode;
        private Field _moadonCheck;
        private Field _ipayPercent;
        private Field _productCode;

        public Field deferMonths { get => _deferMonths; set => _deferMonths = value; }
        public Field ipayAmount { get => _ipayAmount; set => _ipayAmount = value; }
        public Field ipayNumber { get => _ipayNumber; set => _ipayNumber = value; }
        public Field offerCode { get => _offerCode; set => _offerCode = value; }
        public Field dueDate { get => _dueDate; set => _dueDate = value; }
        public Field ipayCode { get => _ipayCode; set => _ipayCode = value; }
        public Field moadonCheck { get => _moadonCheck; set => _moadonCheck = value; }
        public Field ipayPercent { get => _ipayPercent; set => _ipayPercent = value; }
        public Field productCode { get => _productCode; set => _productCode = value; }

        public clsSpecialPaymentTerms(FixSize bFixSize,
                FieldNumber curIndex,
                FieldType t)
        {
            fieldIndex = curIndex;
            fixSize = bFixSize;
            clsType = t;
            // Sub-field sizes total 2 + 12 + 2 + 3 + 6 + 2 + 1 + 5 + 3 = 36, well under this
            // maxSize of 99.
            maxSize = 99;

            _deferMonths = new Field().Init(2,
                                            "",
                                            FieldType.Num,
                                            true,
                                            "A0",
                                            FieldNumber.First);

            // Tag A2 takes the second index because no sub-field uses A1.
            _ipayAmount = new Field().Init(12,
                                           "",
                                           FieldType.Num,
                                           true,
                                           "A2",
                                           FieldNumber.Second);

            _ipayNumber = new Field().Init(2,
                                           "",
                                           FieldType.Num,
                                           true,
                                           "A3",
                                           FieldNumber.Third);

            // Tag A5 follows A3 with A4 unassigned, yet the index moves on by one, to Fourth.
            _offerCode = new Field().Init(3,
                                          "",
                                          FieldType.Num,
                                          true,
                                          "A5",
                                          FieldNumber.Fourth);

            // Six digits, numeric like every sub-field of this composite.
            _dueDate = new Field().Init(6,
                                        "",
                                        FieldType.Num,
                                        true,
                                        "A6",
                                        FieldNumber.Fifth);

            _ipayCode = new Field().Init(2,
                                         "",
                                         FieldType.Num,
                                         true,
                                         "A7",
                                         FieldNumber.Sixth);

            // Tag A9 follows A7 directly; A8 is not assigned, and B0 is skipped before B1.
            _moadonCheck = new Field().Init(1,
                                            "",
                                            FieldType.Num,
                                            true,
                                            "A9",
                                            FieldNumber.Seventh);

            _ipayPercent = new Field().Init(5,
                                            "",
                                            FieldType.Num,
                                            true,
                                            "B1",
                                            FieldNumber.Eighth);

            _productCode = new Field().Init(3,
                                            "",
                                            FieldType.Num,
                                            true,
                                            "B2",
                                            FieldNumber.Ninth);
        }

        /// <summary>
        /// Leaves all nine sub-fields null, so they must be assigned before use.
        /// </summary>
        public clsSpecialPaymentTerms()
        {

        }
    }
}
