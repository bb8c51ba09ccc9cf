/*
 * Describes a tagged composite of eight sub-fields, six numeric and two text. The constructor
 * stores the placement values it is given and builds the sub-fields in order, each with an empty
 * value, a size, a type, a tag and an index from First to Eighth. Tags run A1 to A5 and then jump
 * to B0, so index order and tag order agree but the tags are not consecutive.
 */
using System;
using ModelData;

namespace EmvTran
{
    /// <summary>
    /// Special information, tagged sub-fields A1 to B2, inside a variable item of at most 99.
    /// </summary>
    [Serializable]
    public class clsSpecialInfo : General
    {
        private Field _infoRequest;
        private Field _cardName;
        private Field _moadonNumber;
        private Field _cardType;
        private Field _currencyAlfaCode;
        private Field _exchangeRateTimestamp;
        private Field _dccOfferValidity;
        private Field _dccMarginRatePercentange;

        public Field infoRequest { get => _infoRequest; set => _infoRequest = value; }
        public Field cardName { get => _cardName; set => _cardName = value; }
        public Field moadonNumber { get => _moadonNumber; set => _moadonNumber = value; }
        public Field cardType { get => _cardType; set => _cardType = value; }
        public Field currencyAlfaCode { get => _currencyAlfaCode; set => _currencyAlfaCode = value; }
        public Field exchangeRateTimestamp { get => _exchangeRateTimestamp; set => _exchangeRateTimestamp = value; }
        public Field dccOfferValidity { get => _dccOfferValidity; set => _dccOfferValidity = value; }
        public Field dccMarginRatePercentange { get => _dccMarginRatePercentange; set => _dccMarginRatePercentange = value; }

        public clsSpecialInfo(FixSize bFixSize,
                FieldNumber curIndex,
                FieldType t)
        {
            fieldIndex = curIndex;
            fixSize = bFixSize;
            clsType = t;
            // Sub-field sizes total 1 + 20 + 9 + 2 + 3 + 12 + 12 + 5 = 64, under this maxSize of
            // 99.
            maxSize = 99;

            // The tags start at A1; no sub-field here uses A0.
            _infoRequest = new Field().Init(1,
                                            "",
                                            FieldType.Num,
                                            true,
                                            "A1",
                                            FieldNumber.First);

            // The only ANS sub-field and the widest, at 20 characters.
            _cardName = new Field().Init(20,
                                         "",
                                         FieldType.ANS,
                                         true,
                                         "A2",
                                         FieldNumber.Second);

            _moadonNumber = new Field().Init(9,
                                             "",
                                             FieldType.Num,
                                             true,
                                             "A3",
                                             FieldNumber.Third);

            _cardType = new Field().Init(2,
                                         "",
                                         FieldType.Num,
                                         true,
                                         "A4",
                                         FieldNumber.Fourth);

            // The only sub-field of type AN, three characters long.
            _currencyAlfaCode = new Field().Init(3,
                                                 "",
                                                 FieldType.AN,
                                                 true,
                                                 "A5",
                                                 FieldNumber.Fifth);

            // From here the tags move to the B range, B0 to B2, while the indexes continue at
            // Sixth.
            _exchangeRateTimestamp = new Field().Init(12,
                                                      "",
                                                      FieldType.Num,
                                                      true,
                                                      "B0",
                                                      FieldNumber.Sixth);

            // Same size and type as the previous sub-field; only the tag and index differ.
            _dccOfferValidity = new Field().Init(12,
                                                 "",
                                                 FieldType.Num,
                                                 true,
                                                 "B1",
                                                 FieldNumber.Seventh);

            _dccMarginRatePercentange = new Field().Init(5,
                                                         "",
                                                         FieldType.Num,
                                                         true,
                                                         "B2",
                                                         FieldNumber.Eighth);
        }

        /// <summary>
        /// Leaves all eight sub-fields null, so they must be assigned before use.
        /// </summary>
        public clsSpecialInfo()
        {

        }
    }
}
