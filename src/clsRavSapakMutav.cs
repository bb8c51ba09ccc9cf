/*
 * Describes a fixed 10-digit composite as two numeric sub-fields, which the constructor builds in
 * order with indexes First and Second and no tag.
 */
using System;
using ModelData;

namespace EmvTran
{
    /// <summary>
    /// Beneficiary supplier of 10 digits: a 1-digit flag and a 9-digit number.
    /// </summary>
    [Serializable]
    public class clsRavSapakMutav : General
    {
        private Field _sapakMutav;
        private Field _sapakMutavNo;

        public Field sapakMutav { get => _sapakMutav; set => _sapakMutav = value; }
        public Field sapakMutavNo { get => _sapakMutavNo; set => _sapakMutavNo = value; }

        public clsRavSapakMutav(FixSize bFixSize,
                FieldNumber curIndex,
                FieldType t)
        {
            fieldIndex = curIndex;
            fixSize = bFixSize;
            clsType = t;
            // The two sub-field sizes, 1 and 9, add up to this maxSize of 10, so a change to
            // either size has to be matched here.
            maxSize = 10;

            _sapakMutav = new Field().Init(1,
                                           "",
                                           FieldType.Num,
                                           true,
                                           FieldNumber.First);

            _sapakMutavNo = new Field().Init(9,
                                             "",
                                             FieldType.Num,
                                             true,
                                             FieldNumber.Second);
        }

        /// <summary>
        /// Leaves both sub-fields null, so a caller must assign them before reading them.
        /// </summary>
        public clsRavSapakMutav()
        {

        }
    }
}
