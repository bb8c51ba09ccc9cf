/*
 * Describes field 127 as a General with two tagged numeric sub-fields: tidluk of five digits under
 * A0 and gasolineType of two under A1.
 */
using System;
using ModelData;

namespace EmvTran
{
    /// <summary>
    /// Fuel sale details, tagged sub-fields A0 and A1, inside a variable item of at most 99.
    /// </summary>
    [Serializable]
    public class clsPetrol : General
    {
        private Field _tidluk;
        private Field _gasolineType;

        public Field tidluk { get => _tidluk; set => _tidluk = value; }
        public Field gasolineType { get => _gasolineType; set => _gasolineType = value; }

        public clsPetrol(FixSize bFixSize,
                FieldNumber curIndex,
                FieldType t)
        {
            fieldIndex = curIndex;
            fixSize = bFixSize;
            clsType = t;
            // The two sub-fields add to 7 characters, well under the 99 allowed for the whole
            // item.
            maxSize = 99;

            // Tags start at A0 for index First, as in clsAvs.
            _tidluk = new Field().Init(5,
                                       "",
                                       FieldType.Num,
                                       true,
                                       "A0",
                                       FieldNumber.First);

            _gasolineType = new Field().Init(2,
                                             "",
                                             FieldType.Num,
                                             true,
                                             "A1",
                                             FieldNumber.Second);
        }

        /// <summary>
        /// Leaves tidluk and gasolineType null until they are set through the properties.
        /// </summary>
        public clsPetrol()
        {

        }
    }
}
