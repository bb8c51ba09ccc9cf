/*
 * Groups three 12-digit numeric amounts, tagged A0, A1 and A2, into one composite message field.
 * The constructor sets the composite's index, size mode, type and a maxSize of 43. Each part is a
 * Field built through the tagged Init chain, and callers reach the parts through the properties.
 */
using System;
using System.Linq;
using ModelData;


namespace EmvTran
{
    [Serializable]
    public class clsAdditionalAmounts : General
    {
        private Field _cashbackAmount;
        private Field _tip;
        private Field _commission;

        public clsAdditionalAmounts(FixSize bFixSize,
               FieldNumber curIndex,
               FieldType t)
        {
            // The index and size mode set here belong to the composite; the parts keep their own
            // settings.
            fieldIndex = curIndex;
            fixSize = bFixSize;
            clsType = t;
            maxSize = 43;

            _cashbackAmount = new Field().Init(12,
                                               "",
                                               FieldType.Num,
                                               true,
                                               "A0",
                                               FieldNumber.First);

            _tip = new Field().Init(12,
                                     "",
                                     FieldType.Num,
                                     true,
                                     "A1",
                                     FieldNumber.Second);

            _commission = new Field().Init(12,
                                       "",
                                       FieldType.Num,
                                       true,
                                       "A2",
                                       FieldNumber.Third);

        }



        /// <summary>
        /// Leaves all three parts null, so the tip and cashbackAmount getters, which read a part's
        /// value, throw until the parts are assigned.
        /// </summary>
        public clsAdditionalAmounts()
        {

        }

        public Field commission
        {
            get
            {
                return _commission;
            }

            set { _commission = value; }

        }


        public Field tip
        {
            get
            {

                // Each read trims the stored value and writes it back through the Field setter, so
                // the length check runs again every time; commission has no such step.
                _tip.value = _tip.value.Trim();
                return _tip;
            }

            set { _tip = value; }

        }

        public Field cashbackAmount
        {
            get
            {
                _cashbackAmount.value = _cashbackAmount.value.Trim();
                return _cashbackAmount;
            }

            set { _cashbackAmount = value; }

        }



    }
}
