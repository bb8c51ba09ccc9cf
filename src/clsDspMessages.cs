/*
 * Groups four sub-fields of one composite message field, tagged A2 to A5: two one-digit flags, a
 * 35-character ANS text and an eight-digit numeric part. The properties are plain pass-throughs,
 * and the constructor assigns the parts through them after setting the composite's index, size
 * mode, type and maxSize of 99.
 */
using System;
using System.Linq;
using ModelData;

namespace EmvTran
{
    [Serializable]
    public class clsDspMessages : General
    {
        private Field _addDspBalance;
        private Field _addDspF111;
        private Field _zData;
        private Field _dspBalance;

        /// <summary>
        /// Pass-through accessors with no trimming or padding on read; after the parameterless
        /// constructor they return null.
        /// </summary>
        public Field addDspBalance { get => _addDspBalance; set => _addDspBalance = value; }
        public Field addDspF111 { get => _addDspF111; set => _addDspF111 = value; }
        public Field zData { get => _zData; set => _zData = value; }
        public Field dspBalance { get => _dspBalance; set => _dspBalance = value; }

        //Constructor
        public clsDspMessages(FixSize bFixSize,
                FieldNumber curIndex,
                FieldType t)
        {
            fieldIndex = curIndex;
            fixSize = bFixSize;
            clsType = t;
            maxSize = 99;

            // The tagged Init overload leaves each part's size mode as it was, so Field's length
            // check follows that existing fixSize.
            addDspBalance = new Field().Init(1,
                                      "",
                                      FieldType.Num,
                                      true,
                                      "A2",
                                      FieldNumber.First);

            // Built second and given FieldNumber.Second, though declared last among the fields.
            dspBalance = new Field().Init(35,
                                          "",
                                          FieldType.ANS,
                                          true,
                                          "A3",
                                          FieldNumber.Second);

            addDspF111 = new Field().Init(1,
                                     "",
                                     FieldType.Num,
                                     true,
                                     "A4",
                                     FieldNumber.Third);
            zData = new Field().Init(8,
                                     "",
                                     FieldType.Num,
                                     true,
                                     "A5",
                                     FieldNumber.Fourth);
           

        }



        //Constructor
        public clsDspMessages()
        {
            
        }
        
            
    }
}
