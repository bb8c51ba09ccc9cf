/*
 * Splits a three-digit composite into a two-digit panEntryMode and a one-digit pinEntryMode,
 * widths that add up to maxSize 3. Both parts start as "0", carry no tag, and are zero-filled to
 * full width each time they are read.
 */
using System;
using System.Linq;
using ModelData;


namespace EmvTran
{
    [Serializable]
    public class clsPosEntryMode : General
    {
        private Field _panEntryMode;
        private Field _pinEntryMode;

        public clsPosEntryMode(FixSize bFixSize,
                      FieldNumber curIndex,
                      FieldType t)
        {
            fieldIndex = curIndex;
            fixSize = bFixSize;
            clsType = t;
            maxSize = 3;

            _panEntryMode = new Field().Init(2,
                                               "0",
                                               FieldType.Num,
                                               true,
                                               FieldNumber.First);

            _pinEntryMode = new Field().Init(1,
                                               "0",
                                               FieldType.Num,
                                               true,
                                               FieldNumber.Second);

        }


        /// <summary>
        /// Leaves both parts null, so either getter throws until the parts are assigned.
        /// </summary>
        public clsPosEntryMode()
        {

        }
        public Field pinEntryMode
        {
            get
            {
                // Pads with '0' and stores the result through the Field setter, without trimming
                // first.
                _pinEntryMode.value = _pinEntryMode.value.PadLeft(_pinEntryMode.maxSize, '0');
                return _pinEntryMode;
            }

            set { _pinEntryMode = value; }

        }

        public Field panEntryMode
        {
            get
            {
                // A two-digit width makes "5" read back as "05"; the padded text stays stored.
                _panEntryMode.value = _panEntryMode.value.PadLeft(_panEntryMode.maxSize, '0');
                return _panEntryMode;
            }

            set { _panEntryMode = value; }

        }
    }
}
