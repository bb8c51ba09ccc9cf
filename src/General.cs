/*
 * Converts between objects whose members are private Field values and packed byte buffers, using
 * reflection over nonpublic instance fields. ToByte validates and encodes a single Field or a
 * group of subfields: InitArrayField orders subfield names by fieldIndex, IsSameType checks fixed
 * groups, and getLen measures the result against maxSize. FromByte reads data back: getLenToRead
 * consumes any length prefix and readByteFromArray unpacks nibbles, and both advance the shared
 * iPos cursor. Errors do not escape; each method stores the message in exception and a code in
 * result, which the same instance keeps until the next call that sets it.
 */
namespace EmvTran
{
    using ModelData;
    using System;
    using System.Collections;
    using System.Collections.Concurrent;
    using System.Linq;
    using System.Reflection;

    [Serializable]
    public class General
    {
        /// <summary>
        /// Message from the last caught exception, or the text of a short-buffer error from
        /// readByteFromArray.
        /// </summary>
        private string _exception;
        /// <summary>
        /// Status of the last call: 0 success, -2 duplicate subfield index, -3 mixed subfield
        /// types, -4 buffer too short, 100 caught exception.
        /// </summary>
        private int _result;
        /// <summary>
        /// Name of the subfield that caused a -2 or -3 result; AddErrorTagByInt puts it in the
        /// error text.
        /// </summary>
        private string _subFieldName;
        private FieldNumber _fieldIndex;
        private FixSize _fixSize;
        /// <summary>
        /// Length limit that ToByte checks against; above 99 it also selects a four-digit length
        /// prefix instead of two.
        /// </summary>
        private int _maxSize;
        /// <summary>
        /// Set by isEmpty; stays true only when no Field member reports bIsExist.
        /// </summary>
        private bool _bAllFieldNotExist;
        private bool _bIsExist;
        /// <summary>
        /// Group type handed to getLen; BINARY makes a group's length count bytes instead of
        /// characters.
        /// </summary>
        private FieldType _clsType;

        public General()
        {
            this._exception = "";
            this._result = 0;
            this._subFieldName = "";
            this._fieldIndex = FieldNumber.ISO_SELF_BITMAP;
            this._fixSize = FixSize.BYTE;
            this._maxSize = 0;
            this.bAllFieldNotExist = false;
            this._bIsExist = true;
            this._clsType = FieldType.BCD;
        }


        public string subFieldName
        {
            get
            {
                return this._subFieldName;
            }
            set
            {
                this._subFieldName = value;
            }
        }

        public int result
        {
            get
            {
                return this._result;
            }
            set
            {
                this._result = value;
            }
        }

        public string exception
        {
            get
            {
                return this._exception;
            }
            set
            {
                this._exception = value;
            }
        }

        public FieldNumber fieldIndex
        {
            get
            {
                return this._fieldIndex;
            }
            set
            {
                this._fieldIndex = value;
            }
        }

        public FixSize fixSize
        {
            get
            {
                return this._fixSize;
            }
            set
            {
                this._fixSize = value;
            }
        }

        public int maxSize
        {
            get
            {
                return this._maxSize;
            }
            set
            {
                this._maxSize = value;
            }
        }

        public bool bIsExist
        {
            get
            {
                return this._bIsExist;
            }
            set
            {
                this._bIsExist = value;
            }
        }

        public FieldType clsType
        {
            get
            {
                return this._clsType;
            }
            set
            {
                this._clsType = value;
            }
        }

        public bool bAllFieldNotExist
        {
            get
            {
                return this._bAllFieldNotExist;
            }
            set
            {
                this._bAllFieldNotExist = value;
            }
        }

        /// <summary>
        /// Clears the list and fills it with size copies of defaultValue, so callers can assign any
        /// index from 0 to size-1 directly.
        /// </summary>
        public void initArrayList(ref ArrayList al, int size, string defaultValue)
        {
            al.Clear();
            for (int i = 0; i < size; i++)
                al.Insert(i, defaultValue);
        }

        /// <summary>
        /// Reads each subfield named in al, in order, from O and compares its type with the first
        /// non-blank entry. Blank entries are gaps in the index sequence and are skipped. On the
        /// first mismatch it returns -3 and records that name. A single Field has no subfields, so
        /// it passes at once. A failed lookup or cast is caught and reported as 100.
        /// </summary>
        public int IsSameType<T>(T O, Type c, ArrayList al) where T: class
        {
            this._result = 0;
            try
            {
                FieldType type = FieldType.NONE;
                if (c.Equals(typeof(Field)))
                    return this._result;
                for (int i = 0; i < al.Count; i++)
                {
                    if (!al[i].ToString().Equals(""))
                    {
                        Field field = (Field)c.GetField(al[i].ToString().Trim(), BindingFlags.NonPublic | BindingFlags.Instance).GetValue(O);
                        if (type.Equals(FieldType.NONE))
                            type = field.type;
                        if (!type.Equals(field.type))
                        {
                            this._result = -3;
                            this._subFieldName = al[i].ToString().Trim();
                            break;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                this._exception = exception.Message;
                this._result = 100;
            }
            return this._result;
        }

        /// <summary>
        /// Maps each nonpublic instance member of tField, read from O, to its maxSize, keyed by
        /// fieldIndex; TryAdd keeps the first entry when two members share an index. A member that
        /// fails the lookup or the cast stops the loop, sets result to 100, and the dictionary is
        /// returned as filled so far.
        /// </summary>
        public ConcurrentDictionary<FieldNumber, int> getSubFieldDictionary<T>(T O, Type tField) where T: class
        {
            ConcurrentDictionary<FieldNumber, int> sublen_dic = new ConcurrentDictionary<FieldNumber, int>();
            try
            {
                Field field;
                foreach (FieldInfo info in tField.GetFields(BindingFlags.NonPublic | BindingFlags.Instance))
                {
                    field = (Field)tField.GetField(info.Name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(O);
                    sublen_dic.TryAdd(field.fieldIndex, field.maxSize);
                }
            }
            catch (Exception exception)
            {
                this._exception = exception.Message;
                this._result = 100;
            }
            return sublen_dic;
        }

        /// <summary>
        /// Builds a list with one slot per nonpublic instance member and places each Field member's
        /// name at fieldIndex - 1. For example, subfields with indexes 1 and 3 give ["a", "", "c",
        /// ...]. A second name for an occupied slot returns -2 and records that name. An index
        /// beyond the member count throws, and the exception is reported as 100.
        /// </summary>
        public int InitArrayField<T>(T O, Type c, FieldInfo fieldInfo, ref ArrayList al) where T: class
        {
            this._result = 0;
            try
            {
                Field field;
                FieldInfo[] fields = c.GetFields(BindingFlags.NonPublic | BindingFlags.Instance);
                this.initArrayList(ref al, fields.Length, "");
                foreach (FieldInfo info in fields)
                {
                    if (info.FieldType.Equals(typeof(Field)))
                    {
                        field = (Field)c.GetField(info.Name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(O);
                        if (al[(int)field.fieldIndex - 1].ToString().Equals(""))
                        {
                            al[(int)field.fieldIndex - 1] = info.Name;
                            continue;
                        }
                        this._result = -2;
                        this._subFieldName = info.Name;
                        break;
                    }
                }
            }
            catch (Exception exception)
            {
                this._exception = exception.Message;
                this._result = 100;
            }
            return this._result;
        }

        /// <summary>
        /// Returns the logical length in digits or characters, and sets size to the number of bytes
        /// to consume. On a fixed field, a BCD maxSize of 5 packs into 3 bytes and the method
        /// returns 5. On a variable field, the prefix byte is read as two BCD digits, so 0x25 gives
        /// 25 and iPos moves past it. bIsCompress is only ever set to true here, so callers start
        /// it at false.
        /// </summary>
        public int getLenToRead(byte[] bResponse, FixSize bFixSize, FieldType t, int maxSize, FieldKind kind, ref int size, ref bool bIsCompress, ref int iPos)
        {
            int len = 0;
            try
            {
                if (bFixSize.Equals(FixSize.BYTE))
                {
                    if (t.Equals(FieldType.BCD))
                    {
                        if ((maxSize % 2) == 0)
                            size = maxSize / 2;
                        else
                            size = (maxSize + 1) / 2;
                        bIsCompress = true;
                    }
                    else
                        size = maxSize;
                    len = maxSize;
                }
                else
                {
                    // High nibble times ten plus low nibble: 0x25 gives 2*10+5 = 25.
                    int prefixLen = ((bResponse[iPos] / 0x10) * 10) + (bResponse[iPos] % 0x10);
                    iPos++;
                    // A maxSize above 99 uses a second prefix byte. For example, 0x01 0x23 gives
                    // 1*100 + 23 = 123.
                    if (maxSize > 99)
                    {
                        prefixLen *= 100;
                        prefixLen += ((bResponse[iPos] / 0x10) * 10) + (bResponse[iPos] % 0x10);
                        iPos++;
                    }
                    // Two digits fit in one byte, so an odd count rounds up: 25 digits need 13
                    // bytes.
                    if (t.Equals(FieldType.BCD) || kind.Equals(FieldKind.COMPRESS1))
                    {
                        if ((prefixLen % 2) == 1)
                            size = (prefixLen + 1) / 2;
                        else
                            size = prefixLen / 2;
                    }
                    else
                        size = prefixLen;
                    if (t.Equals(FieldType.BCD) || kind.Equals(FieldKind.COMPRESS1) || kind.Equals(FieldKind.COMPRESS2))
                        bIsCompress = true;
                    // COMPRESS2 text doubles the logical length, but size is not doubled.
                    if (kind.Equals(FieldKind.COMPRESS2) && (t.Equals(FieldType.ASC) || t.Equals(FieldType.CP1255) || t.Equals(FieldType.CP862)))
                        prefixLen *= 2;
                    // Only the array reads above can throw, and they do so before this assignment,
                    // so a failure returns 0 with result 100.
                    len = prefixLen;
                }
            }
            catch (Exception exception)
            {
                this._exception = exception.Message;
                this._result = 100;
            }
            return len;
        }

        /// <summary>
        /// Copies size bytes from bResponse into a new array of arrLen entries and advances iPos.
        /// Bounds are checked first; a short buffer gives -4 and null. In compressed mode, each
        /// input byte is split into its high and low nibble, one nibble per output entry.
        /// </summary>
        public byte[] readByteFromArray(byte[] bResponse, bool bIsCompress, int size, int arrLen, FieldKind kind, ref int iPos)
        {
            byte[] bArray = null;
            try
            {
                bArray = new byte[arrLen];
                int index = 0;
                int i;
                if (bResponse.Length < (iPos + size))
                {
                    this._exception = "error in position " + iPos.ToString() + " the program have to read more " + size.ToString() + " bytes (total byte array is " + bResponse.Length.ToString() + ")";
                    this._result = -4;
                    return null;
                }
                if (bIsCompress)
                {
                    for (i = 0; i < size; i++, iPos++)
                    {
                        // With odd arrLen and PLAIN kind, the high nibble of the first byte is
                        // padding and is skipped: arrLen 3 and bytes 0x01 0x23 give 1,2,3.
                        if (i > 0 || (arrLen % 2) == 0 || kind.Equals(FieldKind.COMPRESS1) || kind.Equals(FieldKind.COMPRESS2))
                            bArray[index++] = (byte)(bResponse[iPos] / 0x10);
                        // With COMPRESS1 or COMPRESS2 kind and odd arrLen, the padding is the low
                        // nibble of the last byte, which is dropped: 0x12 0x30 gives 1,2,3. The
                        // break skips the loop increment, so iPos is moved here.
                        if ((i == (size - 1)) && (kind.Equals(FieldKind.COMPRESS1) || kind.Equals(FieldKind.COMPRESS2)) && (arrLen % 2) != 0)
                        {
                            iPos++;
                            break;
                        }
                        bArray[index++] = (byte)(bResponse[iPos] % 0x10);
                    }
                }
                else
                {
                    i = 0;
                    while (i < size)
                    {
                        bArray[index++] = bResponse[iPos];
                        i++;
                        iPos++;
                    }
                }
            }
            catch (Exception exception)
            {
                this._exception = exception.Message;
                this._result = 100;
                bArray = null;
            }
            return bArray;
        }

        /// <summary>
        /// Reads one field from bResponse at iPos. A plain Field uses its own type, size and kind.
        /// A group uses objDetailField: a fixed group is read as one block, and a variable group is
        /// parsed as tagged subfields. It returns null when any read runs past the buffer. On an
        /// exception, it returns whatever it had built so far.
        /// </summary>
        public byte[] FromByte<T>(T O, FieldInfo fieldInfo, clsISO RequestObj, clsDetailField objDetailField, byte[] bResponse, ref int iPos) where T: class
        {
            byte[] buffer = new byte[0];
            Field field = new Field();
            int maxSize = 0;
            int size = 0;
            bool bIsCompress = false;
            try
            {
                if (fieldInfo.FieldType.Equals(typeof(Field)))
                {
                    field = (Field)fieldInfo.GetValue(RequestObj);
                    // The return value is the output length, while maxSize receives the byte count
                    // to read; the two are passed to readByteFromArray in that order.
                    size = this.getLenToRead(bResponse, objDetailField.fFixSize, field.type, field.maxSize, field.kind, ref maxSize, ref bIsCompress, ref iPos);
                    buffer = this.readByteFromArray(bResponse, bIsCompress, maxSize, size, field.kind, ref iPos);
                    return buffer;
                }
                size = this.getLenToRead(bResponse, objDetailField.fFixSize, objDetailField.fType, objDetailField.fMaxSize, FieldKind.PLAIN, ref maxSize, ref bIsCompress, ref iPos);
                if (objDetailField.fFixSize.Equals(FixSize.BYTE))
                {
                    buffer = this.readByteFromArray(bResponse, bIsCompress, maxSize, size, FieldKind.PLAIN, ref iPos);
                    return buffer;
                }
                // Subfield definitions are looked up by tagName, so tags in the buffer that match
                // no member are skipped.
                ConcurrentDictionary<string, Field> dic = new ConcurrentDictionary<string, Field>();
                foreach (FieldInfo info in fieldInfo.FieldType.GetFields(BindingFlags.NonPublic | BindingFlags.Instance))
                {
                    field = (Field)fieldInfo.FieldType.GetField(info.Name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(O);
                    dic.TryAdd(field.tagName, field);
                }
                // Subfields are read until the prefix-declared length is used up.
                int end = iPos + size;
                while (iPos < end)
                {
                    // Each subfield header is two bytes, unpacked into four nibbles: two for the
                    // tag key and two for a decimal length.
                    byte[] tagHeader = this.readByteFromArray(bResponse, true, 2, 4, FieldKind.PLAIN, ref iPos);
                    if (tagHeader == null)
                    {
                        return null;
                    }
                    string key = System.Convert.ToChar(tagHeader[0] + 0x37).ToString() + tagHeader[1].ToString();
                    // The last two nibbles form the length as two decimal digits: nibbles 1 and 2
                    // give 12.
                    int subFieldLen = (System.Convert.ToInt32(tagHeader[2]) * 10) + System.Convert.ToInt32(tagHeader[3]);
                    if (dic.TryGetValue(key, out field))
                    {
                        if (field.type.Equals(FieldType.BCD))
                            bIsCompress = true;
                        else
                            bIsCompress = false;
                        byte[] subFieldValue = this.readByteFromArray(bResponse, bIsCompress, subFieldLen, field.maxSize, FieldKind.PLAIN, ref iPos);
                        if (subFieldValue == null)
                        {
                            return null;
                        }
                        // The header's length digits are rewritten to the subfield's maxSize, so
                        // the output reports the defined width rather than the received one.
                        tagHeader[2] = System.Convert.ToByte(field.maxSize / 10);
                        tagHeader[3] = System.Convert.ToByte(field.maxSize % 10);
                        buffer = buffer.Concat(tagHeader).ToArray();
                        buffer = buffer.Concat(subFieldValue).ToArray();
                        continue;
                    }
                    // Unknown tags are skipped by their declared length.
                    iPos += subFieldLen;
                }
                return buffer;
            }
            catch (Exception exception)
            {
                this._exception = exception.Message;
                this._result = 100;
            }
            return buffer;
        }

        /// <summary>
        /// Turns the validation codes -4, -3 and -2 into text messages. Any other code gives an
        /// empty string.
        /// </summary>
        public static string AddErrorTagByInt(int iError, string sParameteValue1, string sParameteValue2)
        {
            try
            {
                string msg = "";
                switch (iError)
                {
                    case -4:
                        msg = "Len of field " + sParameteValue1 + " not proper ,it should be " + sParameteValue2;
                        break;

                    case -3:
                        msg = "In field " + sParameteValue1 + " not all subFied have the same type";
                        break;

                    case -2:
                        msg = "In Field " + sParameteValue1 + " there is SubField " + sParameteValue2 + " that have duplicate index.";
                        break;
                }
                return msg;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Encodes a single Field or a group of subfields into bytes. sStrValue receives the text
        /// form, with a decimal length prefix when the size is variable, or an error message when
        /// validation fails, in which case the method returns null. It uses this instance's maxSize
        /// and clsType, so the caller sets those before the call.
        /// </summary>
        public byte[] ToByte<T>(T O, Type c, FieldInfo fieldInfo, clsISO RequestObj, FixSize bFixSize, FieldType tGenaralFieldType, ref string sStrValue) where T: class
        {
            bool bIsCompress = false;
            ArrayList al = new ArrayList();
            Field field = new Field();
            byte[] b = null;
            byte[] sourceArray = new byte[0];
            int prefixLength = 0;
            string s = "";
            sStrValue = "";
            try
            {
                if (!this.InitArrayField<T>(O, c, fieldInfo, ref al).Equals(0))
                {
                    sStrValue = AddErrorTagByInt(this._result, O.GetType().Name.Trim(), this._subFieldName);
                    return null;
                }
                // Only fixed groups must share one type, because their values are joined into one
                // string and converted together with tGenaralFieldType.
                if (bFixSize.Equals(FixSize.BYTE) && !this.IsSameType<T>(O, c, al).Equals(0))
                {
                    sStrValue = AddErrorTagByInt(this._result, O.GetType().Name.Trim(), this._subFieldName);
                    return null;
                }
                if (c.Equals(typeof(Field)))
                {
                    bIsCompress = false;
                    field = (Field)fieldInfo.GetValue(RequestObj);
                    // COMPRESS2 values get their own BCD length prefix, and prefixLength records
                    // its byte size so getLen can subtract it.
                    if (field.kind.Equals(FieldKind.COMPRESS2))
                    {
                        sourceArray = field.toByte(true, bIsCompress, FixSize.BYTE);
                        string sLen;
                        if (this._maxSize > 99)
                        {
                            sLen = sourceArray.Length.ToString().PadLeft(4, '0');
                            prefixLength = 2;
                        }
                        else
                        {
                            sLen = sourceArray.Length.ToString().PadLeft(2, '0');
                            prefixLength = 1;
                        }
                        // The byte count is written as BCD digits in front of the data: 7 bytes
                        // become "07", or "0007" when maxSize is above 99.
                        sourceArray = field.convertToByteArr("", "", sLen, FieldType.BCD).Concat(sourceArray).ToArray();
                    }
                    else
                    {
                        sourceArray = field.toByte(true, bIsCompress, bFixSize);
                    }
                    s = field.value;
                }
                else
                {
                    // Subfields are taken in fieldIndex order from al, and only those that exist
                    // and have a non-blank value are used.
                    bIsCompress = true;
                    for (int i = 0; i < al.Count; i++)
                    {
                        if (!al[i].ToString().Equals(""))
                        {
                            field = (Field)c.GetField(al[i].ToString().Trim(), BindingFlags.NonPublic | BindingFlags.Instance).GetValue(O);
                            if (field.bIsExist && !field.value.Trim().Equals(""))
                            {
                                if (bFixSize.Equals(FixSize.BYTE))
                                {
                                    s = s + field.value;
                                }
                                else
                                {
                                    b = field.toByte(true, bIsCompress, bFixSize);
                                    sourceArray = sourceArray.Concat(b).ToArray();
                                    s = s + field.value;
                                }
                            }
                        }
                    }
                    // After the loop, field holds the last subfield read, and its converter
                    // encodes the whole group.
                    if (bFixSize.Equals(FixSize.BYTE))
                    {
                        // An odd digit count gets a leading "0" so that it packs into whole bytes:
                        // "123" becomes "0123". s keeps "123", so the length check still counts 3.
                        if ((s.Length % 2) == 1)
                        {
                            sourceArray = field.convertToByteArr("", "", "0" + s, tGenaralFieldType);
                        }
                        else
                        {
                            sourceArray = field.convertToByteArr("", "", s, tGenaralFieldType);
                        }
                    }
                    else
                    {
                        string sLen;
                        if (this._maxSize > 99)
                        {
                            sLen = sourceArray.Length.ToString().PadLeft(4, '0');
                            prefixLength = 2;
                        }
                        else
                        {
                            sLen = sourceArray.Length.ToString().PadLeft(2, '0');
                            prefixLength = 1;
                        }
                        sourceArray = field.convertToByteArr("", "", sLen, FieldType.BCD).Concat(sourceArray).ToArray();
                    }
                }
                // The _fieldIndex is read from c's base type by reflection and is used only in the
                // error message.
                int fieldIndex = (int)c.BaseType.GetField("_fieldIndex", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(O);
                // prefixLength is nonzero only on paths where getLen counts bytes, so subtracting
                // it removes the length prefix from that count.
                int len = this.getLen(c, field.type, this.clsType, sourceArray, s, field.kind, bFixSize) - prefixLength;
                // A fixed field must match maxSize exactly; a variable field may be shorter but
                // not longer.
                if (bFixSize.Equals(FixSize.BYTE))
                {
                    if (len != this._maxSize)
                    {
                        sStrValue = AddErrorTagByInt(-4, O.GetType().Name.Trim() + "(Field " + fieldIndex.ToString().Trim() + ") " + len.ToString(), this._maxSize.ToString());
                        return null;
                    }
                }
                else
                {
                    if (len > this._maxSize)
                    {
                        sStrValue = AddErrorTagByInt(-4, O.GetType().Name.Trim() + "(Field " + fieldIndex.ToString().Trim() + ") " + len.ToString(), this._maxSize.ToString());
                        return null;
                    }
                    // The text form gets the character count as a prefix: "ABC" with a maxSize of
                    // 50 becomes "03ABC", and "0003ABC" above 99.
                    if (this._maxSize > 99)
                    {
                        s = s.Length.ToString().PadLeft(4, '0') + s;
                    }
                    else
                    {
                        s = s.Length.ToString().PadLeft(2, '0') + s;
                    }
                }
                sStrValue = s;
            }
            catch (Exception exception)
            {
                this._exception = exception.Message;
                this._result = 100;
                sourceArray = null;
            }
            return sourceArray;
        }

        /// <summary>
        /// Returns the text length s.Length unless byte length is what matters: a BINARY Field, a
        /// group whose clsType is BINARY, any COMPRESS2 field, or a variable group. In those cases
        /// it returns bCollect.Length.
        /// </summary>
        public int getLen(Type c, FieldType tField, FieldType clsType, byte[] bCollect, string s, FieldKind kField, FixSize bFixSize)
        {
            if ((!c.Equals(typeof(Field)) || !tField.Equals(FieldType.BINARY))
                && (c.Equals(typeof(Field)) || !clsType.Equals(FieldType.BINARY))
                && !kField.Equals(FieldKind.COMPRESS2)
                && (c.Equals(typeof(Field)) || !bFixSize.Equals(FixSize.VARIABLE)))
            {
                return s.Length;
            }
            return bCollect.Length;
        }

        /// <summary>
        /// Returns true when any existing Field member reports isEmpty, stopping at the first one.
        /// It also sets bAllFieldNotExist, which ends up true only if no member exists. An
        /// exception also counts as empty.
        /// </summary>
        public bool isEmpty<T>(T O, Type c) where T: class
        {
            bool bEmpty = false;
            this.bAllFieldNotExist = true;
            try
            {
                foreach (FieldInfo info in c.GetFields(BindingFlags.NonPublic | BindingFlags.Instance))
                {
                    if (info.FieldType.Equals(typeof(Field)))
                    {
                        Field field = (Field)c.GetField(info.Name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(O);
                        if (field.bIsExist.Equals(true))
                        {
                            this.bAllFieldNotExist = false;
                            if (field.isEmpty())
                            {
                                bEmpty = true;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                this._exception = exception.Message;
                this._result = 100;
                bEmpty = true;
            }
            return bEmpty;
        }
    }
}
