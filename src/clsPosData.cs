/*
 * Describes field 61, point-of-sale data, as a General with five numeric sub-fields tagged A0 to
 * A4 and indexed First to Fifth, so each tag's digit is one less than its index. clsISO builds it
 * variable and binary.
 */
using System;
using ModelData;

namespace EmvTran
{
    /// <summary>
    /// Point-of-sale data, tagged sub-fields A0 to A4, inside a variable item of at most 99.
    /// </summary>
    [Serializable]
    public class clsPosData : General
    {
        /// <summary>
        /// Each field backs the property of the same name and is assigned only by the constructor
        /// with arguments or by a setter.
        /// </summary>
        private Field _selfServiceTrans;
        private Field _ppStatus;
        private Field _catLevel;
        private Field _ashTermType;
        private Field _mposDeviceType;

        public Field selfServiceTrans { get => _selfServiceTrans; set => _selfServiceTrans = value; }
        public Field ppStatus { get => _ppStatus; set => _ppStatus = value; }
        public Field catLevel { get => _catLevel; set => _catLevel = value; }
        public Field ashTermType { get => _ashTermType; set => _ashTermType = value; }
        public Field mposDeviceType { get => _mposDeviceType; set => _mposDeviceType = value; }

        public clsPosData(FixSize bFixSize,
                FieldNumber curIndex,
                FieldType t)
        {
            fieldIndex = curIndex;
            fixSize = bFixSize;
            clsType = t;
            // The sub-field lengths add to 6 characters, 1 + 1 + 1 + 2 + 1, against a maximum of
            // 99 for the item.
            maxSize = 99;

            // Every sub-field here is FieldType.Num, unlike clsAvs, which mixes Num and ANS.
            _selfServiceTrans = new Field().Init(1,
                                                 "",
                                                 FieldType.Num,
                                                 true,
                                                 "A0",
                                                 FieldNumber.First);

            _ppStatus = new Field().Init(1,
                                         "",
                                         FieldType.Num,
                                         true,
                                         "A1",
                                         FieldNumber.Second);

            _catLevel = new Field().Init(1,
                                         "",
                                         FieldType.Num,
                                         true,
                                         "A2",
                                         FieldNumber.Third);

            // ashTermType is the only sub-field two digits long; the other four take one digit
            // each.
            _ashTermType = new Field().Init(2,
                                            "",
                                            FieldType.Num,
                                            true,
                                            "A3",
                                            FieldNumber.Fourth);

            _mposDeviceType = new Field().Init(1,
                                               "",
                                               FieldType.Num,
                                               true,
                                               "A4",
                                               FieldNumber.Fifth);
        }

        /// <summary>
        /// Leaves all five sub-fields null and the General members at their defaults until they are
        /// set.
        /// </summary>
        public clsPosData()
        {

        }
    }
}
