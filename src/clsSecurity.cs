/*
 * Groups eight tagged sub-fields of one composite message field: six numeric parts and two ANS
 * parts, cavvUcaf of up to 34 characters and xid of up to 20, both starting as "0". The
 * constructor sets the composite's index, size mode, type and maxSize of 99 and builds each part
 * through the tagged Init chain. Getters return parts as stored, except infoTranCode, which is
 * trimmed and written back on each read.
 */
using System;
using System.Linq;
using ModelData;


namespace EmvTran
{
    [Serializable]
    public class clsSecurity : General
    {
        private Field _eci;
        private Field _cavvUcaf; 
        private Field _xid; 
        private Field _cavvUcafResult; 
        private Field _otp;
        private Field _capDpa; 
        private Field _capResults; 
        private Field _infoTranCode; 
       

        public clsSecurity(FixSize bFixSize,
               FieldNumber curIndex,
               FieldType t)
        {
            fieldIndex = curIndex;
            fixSize = bFixSize;
            clsType = t;
            maxSize = 99;

            // The tagged Init overload gives the parts no size mode, so the Field length check and
            // padding follow whatever fixSize each part already has.
            _eci = new Field().Init(1,
                                       "",
                                       FieldType.Num,
                                       true,
                                       "C0",
                                       FieldNumber.First);

            // Starts as "0", so isEmpty is false for this part from construction on, unlike the
            // empty numeric parts.
            _cavvUcaf = new Field().Init(34,
                                          "0",
                                          FieldType.ANS,
                                          true,
                                          "C1",
                                          FieldNumber.Second);

            // xid also starts as "0"; any later value over 20 characters becomes the "null" marker
            // in fixed or unfixed mode.
            _xid = new Field().Init(20,
                                     "0",
                                     FieldType.ANS,
                                     true,
                                     "C3",
                                     FieldNumber.Third);

            _cavvUcafResult = new Field().Init(1,
                                     "",
                                     FieldType.Num,
                                     true,
                                     "C4",
                                     FieldNumber.Fourth);

            _otp = new Field().Init(4,
                                       "",
                                       FieldType.Num,
                                       true,
                                       "D0",
                                       FieldNumber.Fifth);

            _capDpa = new Field().Init(10,
                                         "",
                                         FieldType.Num,
                                         true,
                                         "E0",
                                         FieldNumber.Sixth);

            _capResults = new Field().Init(1,
                                       "",
                                       FieldType.Num,
                                       true,
                                       "E1",
                                       FieldNumber.Seventh);

            _infoTranCode = new Field().Init(1,
                                                   "",
                                                   FieldType.Num,
                                                   true,
                                                   "E3",
                                                   FieldNumber.Eighth);

        }



        /// <summary>
        /// Leaves all parts null; the infoTranCode getter then throws, and the others return null.
        /// </summary>
        public clsSecurity()
        {

        }


        public Field capResults
        {
            get
            {
                return _capResults;
            }

            set { _capResults = value; }

        }

        public Field capDpa
        {
            get
            {
                return _capDpa;
            }

            set { _capDpa = value; }

        }

        public Field cavvUcafResult
        {
            get
            {
                return _cavvUcafResult;
            }

            set { _cavvUcafResult = value; }

        }

        public Field xid
        {
            get
            {
                return _xid;
            }

            set { _xid = value; }

        }



        public Field cavvUcaf
        {
            get
            {
                return _cavvUcaf;
            }

            set { _cavvUcaf = value; }

        }



        public Field eci
        {
            get
            {
                return _eci;
            }

            set { _eci = value; }

        }

        public Field otp
        {
            get
            {
                return _otp;
            }

            set { _otp = value; }

        }
        
        
        public Field infoTranCode
        {
            get
            {

                // Trims and stores through the Field setter, so the one-digit length check runs
                // again on each read.
                _infoTranCode.value = _infoTranCode.value.Trim();
                return _infoTranCode;
            }

            set { _infoTranCode = value; }

        }

    }
}
