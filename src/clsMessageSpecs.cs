/*
 * Describes field 59 as a General of four untagged sub-fields with indexes First to Fourth, which
 * the example program fills one by one after marking the item present. Unlike the tagged items,
 * clsISO builds it fixed and BCD.
 */
using System;
using ModelData;

namespace EmvTran
{
    /// <summary>
    /// Message specification of 26 digits: brand, solek and manpik of one digit each, then the
    /// 23-digit uid that keys the record's encryption.
    /// </summary>
    [Serializable]
    public class clsMessageSpecs : General
    {
        private Field _brand;
        private Field _solek;
        private Field _manpik;
        private Field _uid;

        public Field brand { get => _brand; set => _brand = value; }
        public Field solek { get => _solek; set => _solek = value; }
        public Field manpik { get => _manpik; set => _manpik = value; }
        public Field uid { get => _uid; set => _uid = value; }

        public clsMessageSpecs(FixSize bFixSize,
                FieldNumber curIndex,
                FieldType t)
        {
            fieldIndex = curIndex;
            fixSize = bFixSize;
            clsType = t;
            // 26 is the sum of the sub-field lengths, 1 + 1 + 1 + 23, so with every sub-field at
            // full length the item fills its maximum exactly.
            maxSize = 26;

            _brand = new Field().Init(1,
                                      "",
                                      FieldType.Num,
                                      true,
                                      FieldNumber.First);

            _solek = new Field().Init(1,
                                      "",
                                      FieldType.Num,
                                      true,
                                      FieldNumber.Second);

            _manpik = new Field().Init(1,
                                       "",
                                       FieldType.Num,
                                       true,
                                       FieldNumber.Third);

            _uid = new Field().Init(23,
                                    "",
                                    FieldType.Num,
                                    true,
                                    FieldNumber.Fourth);
        }

        /// <summary>
        /// Leaves the four sub-fields null; brand and the others give null until they are set
        /// through the properties.
        /// </summary>
        public clsMessageSpecs()
        {

        }
    }
}
