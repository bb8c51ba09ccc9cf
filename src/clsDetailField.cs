/*
 * Holds type, sizing mode and maximum length describing a field, which FromByte reads to size a
 * group's data when the field is not a single Field. fClsType is kept alongside but is not read by
 * General. The defaults describe a fixed-size BCD field of length 0.
 */
namespace EmvTran
{
    using ModelData;
    using System;

    [Serializable]
    public class clsDetailField
    {
        private FieldType _fType;
        private FixSize _fFixSize;
        private Type _fClsType;
        /// <summary>
        /// For fixed fields, this is the digit or character count; for variable fields, a value
        /// above 99 means a two-byte length prefix.
        /// </summary>
        private int _fMaxSize;

        public clsDetailField()
        {
            this._fType = FieldType.BCD;
            this._fFixSize = FixSize.BYTE;
            this._fClsType = typeof(int);
            this._fMaxSize = 0;
        }

        public int fMaxSize
        {
            get
            {
                return this._fMaxSize;
            }
            set
            {
                this._fMaxSize = value;
            }
        }

        public Type fClsType
        {
            get
            {
                return this._fClsType;
            }
            set
            {
                this._fClsType = value;
            }
        }

        public FixSize fFixSize
        {
            get
            {
                return this._fFixSize;
            }
            set
            {
                this._fFixSize = value;
            }
        }

        public FieldType fType
        {
            get
            {
                return this._fType;
            }
            set
            {
                this._fType = value;
            }
        }
    }
}
