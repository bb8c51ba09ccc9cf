/*
 * Holds one field of a transaction message as a string value with a field type, an optional
 * two-character tag and a kind, and turns it into wire form. Fields are built with new Field()
 * followed by one of the chained Init overloads, and every chain ends in the four-argument Init
 * that stores size, value, type and index. The value property enforces the length limit on writes
 * and pads with zeros or spaces on reads when the field is fixed-size. toByte adds an optional tag
 * and length prefix and hands the text to convertToByteArr, which packs digits two per byte or
 * re-encodes text; sToString builds the same layout as text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ModelData;

namespace EmvTran
{
    [Serializable]
    public class Field : General
    {
        //Class variables
        private string _value;
        private FieldType _type;
        private string _tagName;
        /// <summary>
        /// Track2 and KeyExchangeRes kinds change the setter's length limit, the padding side in
        /// toByte and the packing toByte chooses.
        /// </summary>
        private FieldKind _kind;




        //Constract
        public Field()
        {
            _value = "";
            _type = FieldType.AN;
            _tagName = "";
 			_kind = FieldKind.String;

        }


        //Constract
        public Field(int iSize,
                      string sValue,
                       FieldType tType)
            : this()
        {
            // Assigns maxSize and _value directly, so neither the Bin padding in Init nor the
            // value setter's length check runs here.
            maxSize = iSize;
            _value = sValue;
            _type = tType;
        }


        //Constract
        public Field(int iSize,
                      string sValue,
                       FieldType tType,
                      bool bExist,
                      string sTagName)
            : this(iSize, sValue, tType)
        {
            // sToString returns an empty string while this flag is false.
            bIsExist = bExist;
            _tagName = sTagName;
        }


        //For EmvStruct
        public Field Init(int iSize,
                           string sValue,
                           FieldType tType,
                           bool bExist,
                           string sTagName,
                           FieldNumber curIndex,
                           FixSize bFixSize)
        {

            // The value is stored before fixSize is assigned, and it is not re-checked against the
            // new size mode.
            Init(iSize, sValue, tType, bExist, sTagName, curIndex);
            fixSize = bFixSize;
            return this;
        }

        public Field Init(int iSize,
                          string sValue,
                          FieldType tType,
                          bool bExist,
                          string sTagName,
                          FieldNumber curIndex,
                          FieldKind iKind)
        {

            Init(iSize, sValue, tType, bExist, sTagName, curIndex);
            // _kind is set after the value is stored, so the Track2 length rule is not applied to
            // the initial value.
            _kind = iKind;
            return this;

        }

        public Field Init(int iSize,
                           string sValue,
                           FieldType tType,
                           bool bExist,
                           string sTagName,
                           FieldNumber curIndex)
        {

            Init(iSize, sValue, tType, bExist, curIndex);
            _tagName = sTagName;
            return this;
        }


        //For EmvStruct
        public Field Init(int iSize,
                         string sValue,
                          FieldType tType,
                          bool bExist,
                          FieldNumber curIndex,
                          FixSize bFixSize)
        {

            Init(iSize, sValue, tType, bExist, curIndex);
            fixSize = bFixSize;
            return this;
        }



        //For Emvpacket
        public Field Init(int iSize,
                           string sValue,
                           FieldType tType,
                           bool bExist,
                           FieldNumber curIndex)
        {

            Init(iSize, sValue, tType, curIndex);
            bIsExist = bExist;

            return this;
        }



        public Field Init(int iSize,
                          string sValue,
                          FieldType tType,
                          FieldNumber curIndex,
                          FixSize bFixSize)
        {
            Init(iSize, sValue, tType, curIndex);
            fixSize = bFixSize;
            return this;
        }


        public Field Init(int iSize,
                          string sValue,
                          FieldType tType,
                          FieldNumber curIndex,
                          FixSize bFixSize,
                          FieldKind iKind)
        {
            // Unlike the overloads that take bExist, this one leaves bIsExist and the tag
            // untouched.
            Init(iSize, sValue, tType, curIndex, bFixSize);
            kind = iKind;
            return this;
        }



        //For OtherClass
        public Field Init(int iSize,
                           string sValue,
                           FieldType tType,
                           FieldNumber curIndex)
        {
            // Every Init chain ends here. It writes _value directly, bypassing the setter's length
            // check, and keeps whatever tag, kind and bIsExist the object already had.
            maxSize = iSize;
            _type = tType;
            // Bin values are left-padded with '0' to iSize, e.g. iSize 4 and "12" give "0012";
            // other types keep the text as given.
            if (tType.Equals(FieldType.Bin))
                _value = sValue.PadLeft(iSize, '0');
            else
                _value = sValue;

            fieldIndex = curIndex;
            return this;
        }




        public string tagName
        {
            get
            {
                // Reads are trimmed, so toByte and sToString always see the tag without
                // surrounding spaces.
                return _tagName.Trim();
            }
            set
            {
                _tagName = value;
            }
        }





        public FieldType type
        {
            get
            {
                return _type;
            }
            set
            {
                _type = value;

            }

        }




        public string value
        {
            get
            {
                // In fixed mode each read pads and writes the padded text back into _value, e.g.
                // Num with maxSize 6 and "42" reads "000042" and AN reads "    42". Text longer
                // than maxSize is not cut, the "null" marker is returned as is, and a blank value
                // comes back unchanged with its spaces; other modes return trimmed text.
                if (fixSize.Equals(FixSize.fix) && !_value.Trim().Equals("null"))
                {
                    if (_type.Equals(FieldType.Num))
                    {
                        if (!_value.Trim().Equals(""))
                            _value = _value.Trim().PadLeft(maxSize, '0');
                    }
                    else
                    {
                        if (!_value.Trim().Equals(""))
                            _value = _value.Trim().PadLeft(maxSize, ' ');
                    }

                    return _value;
                }
                else
                    return _value.Trim();



            }

            set
            {

                // Stores first, then swaps in the "null" marker when the text exceeds the limit,
                // e.g. maxSize 4 and "12345" store "null". Bin values are never checked, and the
                // check uses whatever fixSize holds at the moment of the write.
                _value = value;


                if (fixSize.Equals(FixSize.fix) && !_type.Equals(FieldType.Bin))
                {

                    if (maxSize < _value.Length)

                        _value = "null";
                }



                if (fixSize.Equals(FixSize.unFix) && !_type.Equals(FieldType.Bin))
                {
                    // Track2 values may be up to twice maxSize characters, e.g. maxSize 19 allows
                    // 38.
                    if (_kind.Equals(FieldKind.Track2))
                    {
                        if (maxSize * 2 < _value.Length)
                            _value = "null";
                    }
                    else
                    {
                        if (maxSize < _value.Length)
                            _value = "null";
                    }



                }

            }

        }


        /// <summary>
        /// Returns true for every type except Num text with a character Convert.ToInt32 cannot
        /// parse; that parse throws and the catch turns it into false, e.g. "12A" gives false and
        /// "" gives true.
        /// </summary>
        private bool checkTypeField()
        {
            bool bRet = true;
            int ix = 0;
            try
            {
                switch (_type)
                {
                    case (FieldType.AN):
                        break;

                    case (FieldType.ANS):
                        break;

                    case (FieldType.AS):
                        break;

                    case (FieldType.Bin):
                        break;

                    case (FieldType.Num):
                        ix = 0;
                        for (; ix < _value.Length; ix++)
                        {
                            if (Convert.ToInt32(_value.Substring(ix, 1)) < 0
                                   && Convert.ToInt32(_value.Substring(ix, 1)) > 9)
                            {
                                bRet = false;
                                break;
                            }

                        }
                        break;

                    case (FieldType.Tram):
                        break;

                    default:
                        break;



                }




            }
            catch (Exception)
            {
                return false;
            }
            return bRet;
        }


        public FieldKind kind
        {
            get
            {
                return _kind;
            }
            set
            {
                _kind = value;
            }
        }





        /// <summary>
        /// Returns null on any exception. bFixSize decides the tag and length prefix, while the
        /// field's own fixSize still drives the getter's padding and the odd-length test below.
        /// </summary>
        public byte[] toByte(bool bCheckNumSize, bool bIsStruct, FixSize bFixSize)
        {
            byte[] bRet = null;
            string sTag = "";
            string sLen = "";
            int tmpLen = 0;
            string newValue = value;
            try
            {

                // tmpLen keeps the length before padding, so the length prefix counts the original
                // characters except in the tagged Num case below.
                tmpLen = value.Length;
                //Check len

                if (!(!(type.Equals(FieldType.Num)
                       && bCheckNumSize)
                       && !kind.Equals(FieldKind.Track2)
                       && !kind.Equals(FieldKind.KeyExchangeRes))
                    )
                {

                    // Reached for Num with bCheckNumSize set, or for kind Track2 or
                    // KeyExchangeRes. The odd test uses maxSize in fixed mode and the current
                    // length otherwise, so an unfixed "12345" becomes "012345" and packs into
                    // three bytes.
                    if ((fixSize.Equals(FixSize.fix) && maxSize % 2 == 1)
                          || (fixSize.Equals(FixSize.unFix) && value.Length % 2 == 1))
                    {
                        // Track2 and KeyExchangeRes pad on the right, "123" becoming "1230";
                        // everything else pads on the left, giving "0123".
                        if (kind.Equals(FieldKind.Track2) || kind.Equals(FieldKind.KeyExchangeRes))
                            newValue += "0";
                        else
                            newValue = "0" + newValue; // Check if the input length is odd and if it is add one 0
                    }


                }


                // A tag is emitted only for struct output in unfixed mode with a non-empty tag; a
                // one-character tag gets a leading '0'.
                if (bIsStruct
                      && bFixSize.Equals(FixSize.unFix))
                {

                    if (!tagName.Equals(""))
                        sTag = tagName.PadLeft(2, '0');


                }

                // A length goes out with any tag or whenever bFixSize is unFix: four digits when
                // maxSize exceeds 99, two otherwise, e.g. 7 becomes "0007" or "07".
                if (!sTag.Trim().Equals("")
                      || bFixSize.Equals(FixSize.unFix))
                {


                    if (maxSize > 99)
                        sLen = tmpLen.ToString().PadLeft(4, '0');
                    else
                        sLen = tmpLen.ToString().PadLeft(2, '0');


                    // Tagged Num fields carry the packed byte count instead: "12345" padded to
                    // "012345" gives "03".
                    if (!sTag.Trim().Equals("")
                         && type.Equals(FieldType.Num))
                        sLen = (newValue.Length / 2).ToString().PadLeft(2, '0');


                }




                // Bin values get no tag or length prefix; the array built here is the result.
                if (type.Equals(FieldType.Bin))
                {
                    int ix = 0;
                    string[] tmpStrings = newValue.Split(',');

                    // Comma-separated input gives one byte per part, parsed as a decimal number,
                    // e.g. "10,200" gives {10, 200}; a part above 255 or not numeric throws, and
                    // the method returns null.
                    if (tmpStrings.Length > 1)
                    {
                        // One slot per part, less a trailing comma's empty part, e.g. "1,2," and
                        // "1,2" both give two bytes.
                        bRet = new byte[tmpStrings.Length - (tmpStrings[tmpStrings.Length - 1].Trim().Equals("") ? 1 : 0)];
                        foreach (string tmpString in tmpStrings)
                        {
                            if (tmpString.Trim().Equals(""))
                            {
                                // The first blank part ends the loop, leaving the remaining slots
                                // at 0.
                                break;
                            }
                            else
                            {
                                if (!tmpString.Equals("0"))
                                    bRet[ix] = Convert.ToByte(tmpString);
                                ix++;
                            }
                        }

                    }
                    else
                    {
                        // Without commas each character becomes one byte holding that single
                        // digit, e.g. "102" gives {1, 0, 2}; a blank character stops the loop and
                        // leaves the rest 0.
                        bRet = new byte[newValue.Length];
                        for (ix = 0; ix < newValue.Length; ix++)
                        {
                            if (newValue.Substring(ix, 1).Trim().Equals(""))
                            {
                                break;
                            }
                            else
                            {
                                if (!newValue.Substring(ix, 1).Equals("0"))
                                    bRet[ix] = Convert.ToByte(newValue.Substring(ix, 1));
                                else
                                    bRet[ix] = 0;
                            }



                        }



                    }






                }




                //Convert To Byte




                if (type.Equals(FieldType.AN) || type.Equals(FieldType.ANS) || type.Equals(FieldType.Num) || type.Equals(FieldType.AS))

                {
                    // Track2 and KeyExchangeRes are always packed as digits two per byte, whatever
                    // their type. Types outside this list other than Bin, such as Tram, leave the
                    // result null.
                    if (kind.Equals(FieldKind.Track2) || kind.Equals(FieldKind.KeyExchangeRes))
                        bRet = convertToByteArr(sTag, sLen, newValue, FieldType.Num);
                    else
                        bRet = convertToByteArr(sTag, sLen, newValue, type);
                }






            }
            catch (Exception)
            {
                return null;
            }


            return bRet;

        }

        /// <summary>
        /// Turns tag plus length into bytes, two characters per byte read as hexadecimal nibbles,
        /// then appends the encoded value, e.g. tag "A0" with length "03" gives 0xA0 0x03. Text
        /// types are re-encoded from UTF-16 through code page 28598, and Num is packed in pairs
        /// like the prefix. Any exception yields null.
        /// </summary>
        public byte[] convertToByteArr(string sTag, string sLen, string s, FieldType t)
        {
            byte[] bRet = null;
            byte[] bByteTag = new byte[(sTag.Length + sLen.Length) / 2];
            int indx = 0;


            try
            {
                sTag = sTag + sLen;

                //Tag Convert
                if (!sTag.Trim().Equals(""))
                {
                    int iHigh = 0;
                    int iLow = 0;
                    for (int iTag = 0; iTag < sTag.Length - 1; iTag += 2)
                    {
                        iHigh = convertCharToInt32(sTag.Substring(iTag, 1));
                        iLow = convertCharToInt32(sTag.Substring(iTag + 1, 1));
                        bByteTag[indx++] = Convert.ToByte(iHigh * 16 + iLow);

                    }
                }


                if (t.Equals(FieldType.AN) || t.Equals(FieldType.ANS) || t.Equals(FieldType.AS))
                {
                    byte[] unicodeBytes = Encoding.Unicode.GetBytes(s);
                    bRet = Encoding.Convert(Encoding.Unicode, Encoding.GetEncoding(28598), unicodeBytes);
                }


                if (t.Equals(FieldType.Num))
                {
                    int iHigh = 0;
                    int iLow = 0;
                    int indx1 = 0;

                    // An odd-length s has no partner for its last character, which is dropped:
                    // "123" gives the single byte 0x12.
                    bRet = new byte[s.Length / 2];
                    for (int i = 0; i < s.Length - 1; i += 2)
                    {

                        iHigh = convertCharToInt32(s.Substring(i, 1));
                        iLow = convertCharToInt32(s.Substring(i + 1, 1));

                        bRet[indx1++] = Convert.ToByte(iHigh * 16 + iLow);
                    }



                }






                // indx counts the prefix bytes written; with no tag or length, the value bytes are
                // returned alone.
                if (indx > 0)
                {
                    bRet = bByteTag.Concat(bRet).ToArray();
                }





            }
            catch (Exception)
            {
                return null;
            }


            return bRet;


        }


        /// <summary>
        /// Maps one character to a nibble: '0' to '9' give 0 to 9, and any other character gives
        /// its code minus 'A' plus 10, so "C" gives 12 but "c" gives 44, which is not a nibble.
        /// Input that is not exactly one character throws, and the exception is rethrown.
        /// </summary>
        public Int32 convertCharToInt32(string s)
        {
            int bRet = 0;
            try
            {
                char cTemp = Convert.ToChar(s);
                if (cTemp >= '0' && cTemp <= '9')
                    bRet = Convert.ToInt32(s);
                else
                    bRet = Convert.ToInt32(Convert.ToChar(s)) - 'A' + 10;
            }
            catch (Exception)
            {
                throw;
            }

            return bRet;


        }




        /// <summary>
        /// Text form of the layout, driven by the field's own fixSize. An unfixed field gets its
        /// tag and its two-digit original length, e.g. tag "B1" with Num "123" and bCheckNumSize
        /// set gives "B1030123". A fixed field gives only the value, padded by the getter.
        /// </summary>
        public string sToString(bool bCheckNumSize)
        {
            string sRet = "";
            int len = value.Length;
            string newValue = value;
            if (!bIsExist)
                return sRet;

            if (type.Equals(FieldType.Num)
                 && len % 2 == 1
                 && bCheckNumSize)
                newValue = "0" + newValue;  // Check if the input length is odd and if it is add one 0


            if (fixSize.Equals(FixSize.unFix))
            {
                if (!tagName.Equals(""))
                    sRet = tagName.PadLeft(2, '0');
                sRet += len.ToString().PadLeft(2, '0');

            }



            sRet += newValue;


            return sRet;


        }

        /// <summary>
        /// Blank text and the string "-1" both count as empty.
        /// </summary>
        public bool isEmpty()
        {
            if (value.Trim().Equals("") || value.Equals((-1).ToString()))
                return true;
            else
                return false;

        }

        /// <summary>
        /// True only for non-empty trimmed text whose every character sorts from "0" to "9"; the
        /// "null" marker and "" give false.
        /// </summary>
        public bool isNumerical()
        {
            string tmp = value.Trim();
            if (tmp.Equals(""))
                return false;
            else
            {
                for (int i = 0; i < tmp.Length; i++)
                {
                    if (tmp.Substring(i, 1).CompareTo("0") < 0 || tmp.Substring(i, 1).CompareTo("9") > 0)
                        return false;
                }
                return true;
            }
        }




    }
}
