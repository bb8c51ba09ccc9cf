/*
 * Splits an eight-character composite into a one-digit decimalInd and a seven-digit changeRate,
 * widths of 1 and 7 that add up to maxSize 8. Both parts are built with an empty tag. Their
 * getters zero-fill non-blank values to full width and keep blank ones blank.
 */
using System;
using System.Linq;
using ModelData;


namespace EmvTran
{
    [Serializable]
    public class clsConversionRate : General
    {
        private Field _decimalInd;
        private Field _changeRate;

        public clsConversionRate(FixSize bFixSize,
                       FieldNumber curIndex,
                       FieldType t)
        {
            fieldIndex = curIndex;
            fixSize = bFixSize;
            clsType = t;
            maxSize = 8;


            // An empty tag means toByte never adds a tag prefix for this part, only a length when
            // its bFixSize is unFix.
            _decimalInd = new Field().Init(1,
                                             "",
                                             FieldType.Num,
                                             true,
                                             "",
                                             FieldNumber.First);

            _changeRate = new Field().Init(7,
                                             "",
                                             FieldType.Num,
                                             true,
                                             "",
                                             FieldNumber.Second);

        }


        /// <summary>
        /// Leaves both parts null, so either getter throws until the parts are assigned.
        /// </summary>
        public clsConversionRate()
        {

        }
        public Field changeRate
        {
            get
            {

                // Blank becomes "", and anything else is left-padded with '0', e.g. "12345"
                // becomes "0012345"; the result is written back through the Field setter.
                if (_changeRate.value.Trim().Equals(""))
                    _changeRate.value = "";
                else
                    _changeRate.value = _changeRate.value.PadLeft(_changeRate.maxSize, '0');

                return _changeRate;
            }

            set { _changeRate = value; }

        }




        public Field decimalInd
        {
            get
            {

                // Same rule with width 1: a blank value stays empty instead of reading as "0".
                if (_decimalInd.value.Trim().Equals(""))
                    _decimalInd.value = "";
                else
                    _decimalInd.value = _decimalInd.value.PadLeft(_decimalInd.maxSize, '0');

                return _decimalInd;
            }

            set { _decimalInd = value; }

        }



    }
}
