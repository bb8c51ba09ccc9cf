/*
 * Describes a tagged composite of seven text sub-fields. The constructor first records the
 * placement values it is given, then builds each sub-field with an empty value, a size, a type, a
 * tag and an index. Indexes run First to Seventh in declaration order, while the tags skip A4, so
 * the fifth sub-field carries tag A5.
 */
using System;
using ModelData;

namespace EmvTran
{
    /// <summary>
    /// Terminal and pinpad software details, tagged sub-fields A0 to A7 (A4 is not used), inside a
    /// variable item of at most 99.
    /// </summary>
    [Serializable]
    public class clsSoftwareDetails : General
    {
        private Field _manufId;
        private Field _manufUse;
        private Field _termSerialNumber;
        private Field _ashVersion;
        private Field _pinpadSerialNumber;
        private Field _pinpadSoftwareVersion;
        private Field _pinpadConfigHash;

        public Field manufId { get => _manufId; set => _manufId = value; }
        public Field manufUse { get => _manufUse; set => _manufUse = value; }
        public Field termSerialNumber { get => _termSerialNumber; set => _termSerialNumber = value; }
        public Field ashVersion { get => _ashVersion; set => _ashVersion = value; }
        public Field pinpadSerialNumber { get => _pinpadSerialNumber; set => _pinpadSerialNumber = value; }
        public Field pinpadSoftwareVersion { get => _pinpadSoftwareVersion; set => _pinpadSoftwareVersion = value; }
        public Field pinpadConfigHash { get => _pinpadConfigHash; set => _pinpadConfigHash = value; }

        public clsSoftwareDetails(FixSize bFixSize,
                FieldNumber curIndex,
                FieldType t)
        {
            fieldIndex = curIndex;
            fixSize = bFixSize;
            clsType = t;
            // The sub-field sizes add up to 2 + 10 + 12 + 10 + 12 + 10 + 16 = 72, within this
            // maxSize of 99.
            maxSize = 99;

            // Only this sub-field uses type AN; the other six use ANS.
            _manufId = new Field().Init(2,
                                        "",
                                        FieldType.AN,
                                        true,
                                        "A0",
                                        FieldNumber.First);

            _manufUse = new Field().Init(10,
                                         "",
                                         FieldType.ANS,
                                         true,
                                         "A1",
                                         FieldNumber.Second);

            _termSerialNumber = new Field().Init(12,
                                                 "",
                                                 FieldType.ANS,
                                                 true,
                                                 "A2",
                                                 FieldNumber.Third);

            _ashVersion = new Field().Init(10,
                                           "",
                                           FieldType.ANS,
                                           true,
                                           "A3",
                                           FieldNumber.Fourth);

            // The index follows declaration order, not the tag: Fifth goes with A5 because no
            // sub-field takes A4.
            _pinpadSerialNumber = new Field().Init(12,
                                                   "",
                                                   FieldType.ANS,
                                                   true,
                                                   "A5",
                                                   FieldNumber.Fifth);

            _pinpadSoftwareVersion = new Field().Init(10,
                                                      "",
                                                      FieldType.ANS,
                                                      true,
                                                      "A6",
                                                      FieldNumber.Sixth);

            // At 16 characters this is the widest sub-field, and it is the last one built.
            _pinpadConfigHash = new Field().Init(16,
                                                 "",
                                                 FieldType.ANS,
                                                 true,
                                                 "A7",
                                                 FieldNumber.Seventh);
        }

        /// <summary>
        /// Leaves all seven sub-fields null; only the three-argument constructor builds them.
        /// </summary>
        public clsSoftwareDetails()
        {

        }
    }
}
