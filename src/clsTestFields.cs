/*
 * Describes a fixed 21-digit composite split into two untagged numeric sub-fields, built in order
 * with indexes First and Second.
 */
using System;
using ModelData;

namespace EmvTran
{
    /// <summary>
    /// Test fields of 21 digits: a 14-digit ashtsi and a 7-digit ashtvr.
    /// </summary>
    [Serializable]
    public class clsTestFields : General
    {
        private Field _ashtsi;
        private Field _ashtvr;

        public Field ashtsi { get => _ashtsi; set => _ashtsi = value; }
        public Field ashtvr { get => _ashtvr; set => _ashtvr = value; }

        public clsTestFields(FixSize bFixSize,
                FieldNumber curIndex,
                FieldType t)
        {
            fieldIndex = curIndex;
            fixSize = bFixSize;
            clsType = t;
            // The sub-field sizes, 14 and 7, add up to this maxSize of 21.
            maxSize = 21;

            _ashtsi = new Field().Init(14,
                                       "",
                                       FieldType.Num,
                                       true,
                                       FieldNumber.First);

            _ashtvr = new Field().Init(7,
                                       "",
                                       FieldType.Num,
                                       true,
                                       FieldNumber.Second);
        }

        /// <summary>
        /// Leaves both sub-fields null, so they must be assigned before use.
        /// </summary>
        public clsTestFields()
        {

        }
    }
}
