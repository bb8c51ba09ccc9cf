/*
 * Splits an eight-digit composite into fileNo (2 digits), termNo (3) and termSeq (3), widths that
 * add up to maxSize 8. Each part starts as "0" and carries no tag. The getters zero-fill to full
 * width on every read, and termSeq also falls back to "1" when its text is not all digits.
 */
using System;
using System.Linq;
using ModelData;


namespace EmvTran
{
    [Serializable]
    public class clsSystemTraceNo : General
    {
        private Field _fileNo;
        private Field _termNo;
        private Field _termSeq;

        public clsSystemTraceNo(FixSize bFixSize,
                      FieldNumber curIndex,
                      FieldType t)
        {
            fieldIndex = curIndex;
            fixSize = bFixSize;
            clsType = t;
            maxSize = 8;

            _fileNo = new Field().Init(2,
                                         "0",
                                         FieldType.Num,
                                         true,
                                         FieldNumber.First);

            _termNo = new Field().Init(3,
                                        "0",
                                        FieldType.Num,
                                        true,
                                        FieldNumber.Second);

            _termSeq = new Field().Init(3,
                                         "0",
                                        FieldType.Num,
                                        true,
                                        FieldNumber.Third);

        }


        /// <summary>
        /// Leaves all three parts null, so each getter throws until the parts are assigned.
        /// </summary>
        public clsSystemTraceNo()
        {

        }
        public Field fileNo
        {
            get
            {
                // Stored back through the Field setter, so "7" reads as "07" from then on.
                _fileNo.value = _fileNo.value.PadLeft(_fileNo.maxSize, '0');
                return _fileNo;
            }

            set { _fileNo = value; }

        }

        public Field termSeq
        {
            get
            {

                _termSeq.value = _termSeq.value.PadLeft(_termSeq.maxSize, '0');

                // Any non-digit text is replaced by "1" after padding, e.g. "X" pads to "00X" and
                // becomes "1", which the next read pads to "001"; an empty value pads to "000" and
                // is kept.
                if (!_termSeq.isNumerical())
                    _termSeq.value = "1";

                return _termSeq;
            }

            set { _termSeq = value; }

        }

        public Field termNo
        {
            get
            {
                _termNo.value = _termNo.value.PadLeft(_termNo.maxSize, '0');
                return _termNo;
            }

            set { _termNo = value; }

        }
    }
}
