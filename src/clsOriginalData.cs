/*
 * Describes field 90, the original-transaction item, as a General with nine tagged sub-fields that
 * clsISO builds variable and binary with a maximum of 99. Here each tag's digit equals its index,
 * A1 for First up to A9 for Ninth. In clsAvs, clsPetrol and clsPosData, by contrast, the tags
 * start at A0 for First.
 */
using System;
using ModelData;

namespace EmvTran
{
    /// <summary>
    /// Data of the original transaction, tagged sub-fields A1 to A9, inside a variable item of at
    /// most 99.
    /// </summary>
    [Serializable]
    public class clsOriginalData : General
    {
        /// <summary>
        /// Each field backs the property of the same name and is set only by the constructor with
        /// arguments or by a setter.
        /// </summary>
        private Field _uid;
        private Field _tranDate;
        private Field _tranTime;
        private Field _amount;
        private Field _authorizedAmount;
        private Field _authNum;
        private Field _authCode;
        private Field _pinkIncrAuth;
        private Field _authSolekNum;

        public Field uid { get => _uid; set => _uid = value; }
        public Field tranDate { get => _tranDate; set => _tranDate = value; }
        public Field tranTime { get => _tranTime; set => _tranTime = value; }
        public Field amount { get => _amount; set => _amount = value; }
        public Field authorizedAmount { get => _authorizedAmount; set => _authorizedAmount = value; }
        public Field authNum { get => _authNum; set => _authNum = value; }
        public Field authCode { get => _authCode; set => _authCode = value; }
        public Field pinkIncrAuth { get => _pinkIncrAuth; set => _pinkIncrAuth = value; }
        public Field authSolekNum { get => _authSolekNum; set => _authSolekNum = value; }

        public clsOriginalData(FixSize bFixSize,
                FieldNumber curIndex,
                FieldType t)
        {
            fieldIndex = curIndex;
            fixSize = bFixSize;
            clsType = t;
            // The nine sub-field lengths add to 74 characters, 23 + 4 + 6 + 12 + 12 + 7 + 2 + 1 +
            // 7, before tags or any other overhead.
            maxSize = 99;

            // 23 digits, the same length as the uid sub-field of clsMessageSpecs.
            _uid = new Field().Init(23,
                                    "",
                                    FieldType.Num,
                                    true,
                                    "A1",
                                    FieldNumber.First);

            _tranDate = new Field().Init(4,
                                         "",
                                         FieldType.Num,
                                         true,
                                         "A2",
                                         FieldNumber.Second);

            _tranTime = new Field().Init(6,
                                         "",
                                         FieldType.Num,
                                         true,
                                         "A3",
                                         FieldNumber.Third);

            // Both amounts take 12 digits, the length of transAmount_04 in clsISO.
            _amount = new Field().Init(12,
                                       "",
                                       FieldType.Num,
                                       true,
                                       "A4",
                                       FieldNumber.Fourth);

            _authorizedAmount = new Field().Init(12,
                                                 "",
                                                 FieldType.Num,
                                                 true,
                                                 "A5",
                                                 FieldNumber.Fifth);

            // authNum and authSolekNum are both ANS of 7 characters; authNum matches the length of
            // authorizationNo_38, which clsISO declares AN.
            _authNum = new Field().Init(7,
                                        "",
                                        FieldType.ANS,
                                        true,
                                        "A6",
                                        FieldNumber.Sixth);

            // authCode here is a two-digit Field, not the clsAuthCode type that clsISO uses for
            // field 43.
            _authCode = new Field().Init(2,
                                         "",
                                         FieldType.Num,
                                         true,
                                         "A7",
                                         FieldNumber.Seventh);

            _pinkIncrAuth = new Field().Init(1,
                                             "",
                                             FieldType.Num,
                                             true,
                                             "A8",
                                             FieldNumber.Eighth);

            _authSolekNum = new Field().Init(7,
                                             "",
                                             FieldType.ANS,
                                             true,
                                             "A9",
                                             FieldNumber.Ninth);
        }

        /// <summary>
        /// Leaves all nine sub-fields null; reading one through its property gives null until it is
        /// set.
        /// </summary>
        public clsOriginalData()
        {

        }
    }
}
