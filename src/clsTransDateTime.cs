/*
 * Splits a ten-digit composite into a four-digit date in month-day form and a six-digit time in
 * 24-hour hour-minute-second form, widths that add up to maxSize 10. Both parts are filled from
 * the local clock in the constructor and zero-filled to full width when read.
 */
using System;
using System.Linq;
using ModelData;



namespace EmvTran
{
    [Serializable]
    public class clsTransDateTime : General
    {
        private Field _transDate;
        private Field _transTime;

        public clsTransDateTime(FixSize bFixSize,
                       FieldNumber curIndex,
                       FieldType t)
        {
            fieldIndex = curIndex;
            fixSize = bFixSize;
            clsType = t;
            maxSize = 10;
            exception = "";

            // Both parts are filled from one reading of the local clock at construction time, not
            // at sending time.
            DateTime now = DateTime.Now;
            _transDate = new Field().Init(4,
                                           now.ToString("MMdd"),
                                           FieldType.Num,
                                           true,
                                           FieldNumber.First);

            // "HH" is the 24-hour hour, so a reading at five past two in the afternoon with seven
            // seconds gives "140507".
            _transTime = new Field().Init(6,
                                            now.ToString("HHmmss"),
                                            FieldType.Num,
                                            true,
                                            FieldNumber.Second);

        }

        /// <summary>
        /// Leaves both parts null and reads no clock, so either getter throws until the parts are
        /// assigned.
        /// </summary>
        public clsTransDateTime()
        {

        }

        public Field transTime
        {
            get
            {
                // Pads with '0' and stores back; constructor values are already full width, so
                // this only changes values set later, e.g. "90000" becomes "090000".
                _transTime.value = _transTime.value.PadLeft(_transTime.maxSize, '0');
                return _transTime;
            }

            set { _transTime = value; }

        }




        public Field transDate
        {
            get
            {
                _transDate.value = _transDate.value.PadLeft(_transDate.maxSize, '0');
                return _transDate;
            }

            set { _transDate = value; }

        }
    }
}
