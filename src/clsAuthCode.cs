/*
 * Splits a two-digit composite field into two one-digit numeric parts, whose widths of 1 and 1 add
 * up to the composite's maxSize of 2. Each part starts as "0" and carries no tag, and the getters
 * normalise each part before handing it out.
 */
using System;
using System.Linq;
using ModelData;


namespace EmvTran
{
    [Serializable]
    public class clsAuthCode : General
    {
        private Field _authCodeSolek;
        private Field _authCodeManpik;

        public clsAuthCode(FixSize bFixSize,
                      FieldNumber curIndex,
                      FieldType t)
        {
            fieldIndex = curIndex;
            fixSize = bFixSize;
            clsType = t;
            maxSize = 2;
            exception = "";

            // This Init overload sets no tag, so toByte adds no tag for these parts.
            _authCodeSolek = new Field().Init(1,
                                               "0",
                                               FieldType.Num,
                                               true,
                                               FieldNumber.First);

            _authCodeManpik = new Field().Init(1,
                                                "0",
                                                FieldType.Num,
                                                true,
                                                FieldNumber.Second);

        }


        /// <summary>
        /// Leaves both parts null, so either getter throws until the parts are assigned.
        /// </summary>
        public clsAuthCode()
        {

        }
        public Field authCodeSolek
        {
            get
            {
                // Trims, then left-pads with '0' to maxSize, storing each step through the Field
                // setter; a blank value reads as "0".
                _authCodeSolek.value = _authCodeSolek.value.Trim();
                _authCodeSolek.value = _authCodeSolek.value.PadLeft(_authCodeSolek.maxSize, '0');
                return _authCodeSolek;
            }

            set { _authCodeSolek = value; }

        }

        public Field authCodeManpik
        {
            get
            {

                _authCodeManpik.value = _authCodeManpik.value.Trim();
                _authCodeManpik.value = _authCodeManpik.value.PadLeft(_authCodeManpik.maxSize, '0');
                return _authCodeManpik;
            }

            set { _authCodeManpik = value; }

        }
    }
}
