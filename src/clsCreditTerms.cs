/*
 * Groups eleven numeric sub-fields of one composite message field. Each is a Field with its own
 * two-character tag (A0, B0 to B2, C0, D1, E0 to E3 and E5) and a FieldNumber giving its order.
 * The constructor sets the composite's index, size mode, type and a maxSize of 99, and builds
 * every part through the tagged Init chain with an empty starting value. Every getter returns its
 * part as stored, with no trimming or padding on read.
 */
using System;
using System.Linq;
using ModelData;

namespace EmvTran
{
    [Serializable]
    public class clsCreditTerms : General
    {
        private Field _creditTerms;
        private Field _firstPayment;
        private Field _notFirstPayment;
        private Field _noPayments;


        private Field _creditNoPayments;
        private Field _indxPayment;



        private Field _stndOrdrNo;
        private Field _stndOrdrTotalNo; 
        private Field _stndOrdrTotalSum;
        private Field _stndOrdrUniqueRef; 
        private Field _stndOrdrFreq;
        


        public clsCreditTerms(FixSize bFixSize,
               FieldNumber curIndex,
               FieldType t)
        {
            // The index and size mode come from the caller and apply to the composite only; the
            // parts keep their own settings.
            fieldIndex = curIndex;
            fixSize = bFixSize;
            clsType = t;
            maxSize = 99;

            // The tagged Init overload gives the parts no size mode, so the Field length check and
            // padding follow whatever fixSize each part already has.
            _creditTerms = new Field().Init(1,
                                            "",
                                            FieldType.Num,
                                            true,
                                            "A0",
                                            FieldNumber.First);

            // All parts start empty, so isEmpty is true for each of them until a value is set.
            _firstPayment = new Field().Init(12,
                                             "",
                                             FieldType.Num,
                                             true,
                                             "B0",
                                             FieldNumber.Second);

            _notFirstPayment = new Field().Init(12,
                                              "",
                                              FieldType.Num,
                                              true,
                                              "B1",
                                              FieldNumber.Third);

            _noPayments = new Field().Init(3,
                                              "",
                                              FieldType.Num,
                                              true,
                                              "B2",
                                              FieldNumber.Fourth);




            _creditNoPayments = new Field().Init(3,
                                "",
                                FieldType.Num,
                                true,
                                "C0",
                                FieldNumber.Fifth);

            _indxPayment = new Field().Init(1,
                                     "",
                                    FieldType.Num,
                                    true,
                                    "D1",
                                    FieldNumber.Sixth);

            

            // The five parts from here on share the E tag prefix and take positions Seventh to
            // Eleventh.
            _stndOrdrNo = new Field().Init(3,
                                "",
                                FieldType.Num,
                                true,
                                "E0",
                                FieldNumber.Seventh);

            _stndOrdrTotalNo = new Field().Init(3,
                                     "",
                                    FieldType.Num,
                                    true,
                                    "E1",
                                    FieldNumber.Eighth);

            // stndOrdrTotalSum allows twelve digits, the same width as firstPayment and
            // notFirstPayment.
            _stndOrdrTotalSum = new Field().Init(12,
                                "",
                                FieldType.Num,
                                true,
                                "E2",
                                FieldNumber.Ninth);

            _stndOrdrUniqueRef = new Field().Init(10,
                                     "",
                                    FieldType.Num,
                                    true,
                                    "E3",
                                    FieldNumber.Tenth);

            _stndOrdrFreq = new Field().Init(2,
                                           "",
                                          FieldType.Num,
                                          true,
                                          "E5",
                                          FieldNumber.Eleventh);
        }



        /// <summary>
        /// Leaves all eleven parts null; because the getters only return the stored reference,
        /// reading them yields null instead of throwing.
        /// </summary>
        public clsCreditTerms()
        {

        }

        public Field indxPayment
        {
            get
            {
                return _indxPayment;
            }

            set { _indxPayment = value; }

        }


        /// <summary>
        /// noPayments allows up to three digits; in fixed or unfixed mode, a longer value written
        /// through the Field setter becomes the "null" marker.
        /// </summary>
        public Field noPayments
        {
            get
            {
                return _noPayments;
            }

            set { _noPayments = value; }

        }

        public Field creditNoPayments
        {
            get
            {
                return _creditNoPayments;
            }

            set { _creditNoPayments = value; }

        }



        public Field notFirstPayment
        {
            get
            {
                return _notFirstPayment;
            }

            set { _notFirstPayment = value; }

        }

        public Field firstPayment
        {
            get
            {
                return _firstPayment;
            }

            set { _firstPayment = value; }

        }


        public Field CreditTerms
        {
            get
            {
                return _creditTerms;
            }

            set { _creditTerms = value; }

        }





        public Field stndOrdrFreq
        {
            get
            {
                return _stndOrdrFreq;
            }

            set { _stndOrdrFreq = value; }

        }

        public Field stndOrdrUniqueRef
        {
            get
            {
                return _stndOrdrUniqueRef;
            }

            set { _stndOrdrUniqueRef = value; }

        }

        public Field stndOrdrTotalSum
        {
            get
            {
                return _stndOrdrTotalSum;
            }

            set { _stndOrdrTotalSum = value; }

        }

        public Field stndOrdrTotalNo
        {
            get
            {
                return _stndOrdrTotalNo;
            }

            set { _stndOrdrTotalNo = value; }

        }

        public Field stndOrdrNo
        {
            get
            {
                return _stndOrdrNo;
            }

            set { _stndOrdrNo = value; }

        }



    }
}
