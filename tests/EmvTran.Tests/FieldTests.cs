/*
 * Tests retailer-number validation and the byte forms produced by single fields and by composites.
 * Each test builds a value, renders or checks it, and asserts the exact bytes, strings or flags.
 * The expected arrays show how digits pack two to a byte, with a length prefix or padding
 * depending on the field.
 */
using System.Reflection;
using EmvTran;
using ModelData;
using Xunit;

/// <summary>Retailer numbers, and one field or composite rendered.</summary>
public class FieldTests
{
    [Fact]
    public void ARetailerNumberIsPaddedAndChecked()
    {
        // Seven digits come back as ten, with 013 appended, and the result passes; the same ten
        // digits pass as given, while changing the last two digits to 18 fails.
        string retailer = "1234567";
        Assert.True(GeneralFunction.checkRetailerNumber(ref retailer));
        Assert.Equal("1234567013", retailer);
        retailer = "1234567013";
        Assert.True(GeneralFunction.checkRetailerNumber(ref retailer));
        retailer = "1234567018";
        Assert.False(GeneralFunction.checkRetailerNumber(ref retailer));
    }

    [Fact]
    public void RetailerNumbersOfOtherLengthsAndForms()
    {
        // Eight and nine digits are padded to ten, then their check digit is verified.
        string retailer = "12345671";
        Assert.True(GeneralFunction.checkRetailerNumber(ref retailer));
        Assert.Equal("0012345671", retailer);
        retailer = "12345672";
        Assert.False(GeneralFunction.checkRetailerNumber(ref retailer));
        // Four digits fail, and so does a letter among seven digits.
        retailer = "0099";
        Assert.False(GeneralFunction.checkRetailerNumber(ref retailer));
        retailer = "12a4567";
        Assert.False(GeneralFunction.checkRetailerNumber(ref retailer));
    }

    [Fact]
    public void AFieldRendersItself()
    {
        // Fixed size 6: 123 is padded with leading zeros to 000123 and packed two digits per byte,
        // giving 00 01 23.
        Field amount = new Field().Init(6, "123", FieldType.Num, FieldNumber._3, FixSize.fix);
        Assert.Equal(new byte[] { 0x00, 0x01, 0x23 }, amount.toByte(true, false, FixSize.fix));
        // Variable field: a length byte of 05 counts the five digits, then 12345 gets a leading
        // zero to 012345 and packs to 01 23 45; sToString(true) shows the same bytes as hex.
        Field pan = new Field().Init(19, "12345", FieldType.Num, FieldNumber._2, FixSize.unFix);
        Assert.Equal(new byte[] { 0x05, 0x01, 0x23, 0x45 }, pan.toByte(true, false, FixSize.unFix));
        Assert.Equal("05012345", pan.sToString(true));
        Assert.False(pan.isEmpty());
        Assert.True(pan.isNumerical());
        pan.bIsExist = false;
        Assert.Equal("", pan.sToString(true));

        // A composite is empty when a present sub-field is.
        clsPetrol petrol = new clsPetrol(FixSize.VARIABLE, FieldNumber._127, FieldType.BINARY);
        petrol.tidluk.value = "12345";
        // tidluk is filled but gasolineType is still empty, so the composite counts as empty.
        Assert.True(petrol.isEmpty(petrol, typeof(clsPetrol)));
        petrol.gasolineType.value = "95";
        Assert.False(petrol.isEmpty(petrol, typeof(clsPetrol)));
        petrol.tidluk.bIsExist = petrol.gasolineType.bIsExist = false;
        // With both sub-fields absent, isEmpty is false and bAllFieldNotExist is true.
        Assert.False(petrol.isEmpty(petrol, typeof(clsPetrol)));
        Assert.True(petrol.bAllFieldNotExist);
    }

    [Fact]
    public void PackingRulesOfTaggedTrack2AndTextFields()
    {
        // A tagged numeric sub-field counts its packed bytes.
        Field tagged = new Field().Init(4, "123", FieldType.Num, true, "B1", FieldNumber.First);
        // Unlike the variable field above, the length after tag B1 is 02, the packed byte count of
        // 0123, not the digit count.
        Assert.Equal(new byte[] { 0xB1, 0x02, 0x01, 0x23 }, tagged.toByte(true, true, FixSize.unFix));
        // Track 2 packs its separator as a nibble and pads on the right.
        Field track2 = new Field().Init(37, "1234D", FieldType.Num, FieldNumber._35, FixSize.unFix, FieldKind.Track2);
        // Length 05 counts five characters; 1234D packs as 12 34 and then D0, the separator nibble
        // followed by a zero pad.
        Assert.Equal(new byte[] { 0x05, 0x12, 0x34, 0xD0 }, track2.toByte(true, false, FixSize.unFix));
        // Track 2 may hold twice its maxSize; a longer fixed value becomes "null".
        track2.value = new string('1', 74);
        Assert.Equal(74, track2.value.Length);
        Field rrn = new Field().Init(4, "", FieldType.AN, FieldNumber._37, FixSize.fix);
        rrn.value = "ab";
        // Fixed AN of size 4: ab is padded on the left with spaces, while abcde, one character
        // over, is replaced by null.
        Assert.Equal("  ab", rrn.value);
        rrn.value = "abcde";
        Assert.Equal("null", rrn.value);
        Assert.True(new Field().Init(4, "-1", FieldType.Num, FieldNumber._14, FixSize.unFix).isEmpty());
        // A binary value given as byte values takes one byte a value, with or without a trailing comma.
        Field bytes = new Field().Init(3, "", FieldType.Bin, FieldNumber._1, FixSize.fix);
        bytes.value = "1,2,3";
        Assert.Equal(new byte[] { 1, 2, 3 }, bytes.toByte(false, false, FixSize.fix));
        bytes.value = "1,2,";
        // The trailing comma adds no byte, and two values in a size-3 field give two bytes, not
        // three.
        Assert.Equal(new byte[] { 1, 2 }, bytes.toByte(false, false, FixSize.fix));
    }

    [Fact]
    public void AFixedCompositeRefusesDuplicateIndexesAndMixedTypes()
    {
        clsISO iso = new clsISO();
        FieldInfo member = typeof(clsISO).GetField("_posEntryMode_22", BindingFlags.NonPublic | BindingFlags.Instance);
        clsPosEntryMode mode = iso.posEntryMode_22;
        string text = "";
        mode.panEntryMode.value = "05";
        mode.pinEntryMode.value = "1";
        // 05 and 1 join to 051, which is padded to 0051 and packed as 00 51 under FixSize.BYTE and
        // BCD.
        Assert.Equal(new byte[] { 0x00, 0x51 }, mode.ToByte(mode, typeof(clsPosEntryMode), member, iso, FixSize.BYTE, FieldType.BCD, ref text));
        mode.pinEntryMode.type = FieldType.AN;
        // A sub-field of another type makes ToByte return null and report the reason through text.
        Assert.Null(mode.ToByte(mode, typeof(clsPosEntryMode), member, iso, FixSize.BYTE, FieldType.BCD, ref text));
        Assert.Contains("not all subFied have the same type", text);
        mode.pinEntryMode.fieldIndex = FieldNumber.First;
        // Index First clashes with another sub-field, and ToByte again returns null.
        Assert.Null(mode.ToByte(mode, typeof(clsPosEntryMode), member, iso, FixSize.BYTE, FieldType.BCD, ref text));
        Assert.Contains("duplicate index", text);
    }
}
