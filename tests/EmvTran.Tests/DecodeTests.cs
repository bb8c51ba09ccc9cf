using System;
using System.Linq;
using EmvTran;
using Xunit;

/// <summary>Raw messages, written byte by byte, decoded by clsConvertToISO.</summary>
public class DecodeTests
{
    static readonly byte[] Mti = { 0x01, 0x00 };
    static readonly byte[] Pan = { 0x16, 0x45, 0x80, 0x12, 0x34, 0x56, 0x78, 0x90, 0x12 };
    static readonly byte[] Amount = { 0x00, 0x00, 0x00, 0x00, 0x15, 0x00 };
    static readonly byte[] PosEntryMode = { 0x00, 0x51 };
    static readonly byte[] MessageSpecs = { 0x12, 0x31, 0x23, 0x45, 0x67, 0x89, 0x01, 0x23, 0x45, 0x67, 0x89, 0x01, 0x23 };
    // A0 = 1, A3 = 12, A8 = 7
    static readonly byte[] PosData = { 0x09, 0xA0, 0x01, 0x01, 0xA3, 0x01, 0x12, 0xA8, 0x01, 0x07 };

    /// <summary>A message of MTI, a 16-byte bitmap (its first byte and byte 7 given) and the fields.</summary>
    static byte[] Message(byte bitmap0, byte bitmap7, params byte[][] fields)
    {
        byte[] bitmap = new byte[16];
        bitmap[0] = bitmap0;
        bitmap[7] = bitmap7;
        return Mti.Concat(bitmap).Concat(fields.SelectMany(f => f)).ToArray();
    }

    static clsISO Decode(byte[] message, bool expected = true)
    {
        clsISO iso = new clsISO();
        Assert.Equal(expected, new clsConvertToISO().convertToIso(ref message, ref iso));
        return iso;
    }

    [Fact]
    public void ARawMessageDecodesIntoItsValues()
    {
        // Secondary bitmap, fields 2 and 4; byte 2 holds field 22, byte 7 fields 59 and 61.
        byte[] message = Message(0xD0, 0x28, Pan, Amount, PosEntryMode, MessageSpecs, PosData);
        message[4] = 0x04;
        clsISO iso = new clsISO();
        // A tag that the caller's object knows and the decoder does not is noted, not fatal.
        iso.posData_61.ppStatus.tagName = "A8";
        clsConvertToISO converter = new clsConvertToISO();
        Assert.True(converter.convertToIso(ref message, ref iso));
        Assert.Contains("FIELD_61 - tag A8", converter.sException);
        Assert.Equal("0100", iso.mti_00.value);
        Assert.Equal("4580123456789012", iso.pan_02.value);
        Assert.Equal("000000001500", iso.transAmount_04.value);
        Assert.Equal("05", iso.posEntryMode_22.panEntryMode.value);
        Assert.Equal("1", iso.posEntryMode_22.pinEntryMode.value);
        Assert.Equal("1", iso.messageSpecs_59.brand.value);
        Assert.Equal("2", iso.messageSpecs_59.solek.value);
        Assert.Equal("3", iso.messageSpecs_59.manpik.value);
        Assert.Equal("12345678901234567890123", iso.messageSpecs_59.uid.value);
        Assert.Equal("1", iso.posData_61.selfServiceTrans.value);
        Assert.Equal("12", iso.posData_61.ashTermType.value);
        Assert.False(iso.conversionAmount_06.bIsExist);
        Assert.False(iso.posData_61.catLevel.isNumerical());

        // A record that is not encrypted reaches the same decoder, and its card number is masked.
        clsTran tran = new clsTran();
        byte[] bytes = null;
        Assert.Equal(0, tran.convertTranRecord(Convert.ToBase64String(message), ref bytes, ref iso));
        Assert.Equal("458012******9012", iso.pan_02.value);
        Assert.Equal("12", iso.posData_61.ashTermType.value);
    }

    [Fact]
    public void AMessageWithoutField59HasNone()
    {
        clsISO iso = Decode(Message(0xD0, 0x00, Pan, Amount));
        Assert.False(iso.messageSpecs_59.bIsExist);
        Assert.Equal("000000001500", iso.transAmount_04.value);
    }

    [Fact]
    public void AMessageWithOnlyThePrimaryBitmapIsRead()
    {
        byte[] message = Mti.Concat(new byte[] { 0x50, 0, 0, 0, 0, 0, 0, 0 }).Concat(Pan).Concat(Amount).ToArray();
        clsISO iso = Decode(message);
        Assert.Equal("4580123456789012", iso.pan_02.value);
        Assert.Equal("000000001500", iso.transAmount_04.value);
    }

    [Fact]
    public void FieldsTheDecoderDoesNotKeepAreDropped()
    {
        // Field 5 has no member: its bit is cleared and no bytes are taken for it.
        byte[] message = Message(0x98, 0x00, Amount);
        Assert.Equal("000000001500", Decode(message).transAmount_04.value);
        Assert.Equal(0x90, message[2]);

        // A message of type x5xx drops field 119.
        message = Message(0x80, 0x00);
        message[1] = 0x00;
        message[0] = 0x05;
        message[2 + 14] = 0x02;
        clsISO iso = Decode(message);
        Assert.False(iso.phaseRequest_119.bIsExist);
        Assert.Equal(0, message[2 + 14]);
    }

    [Fact]
    public void AMessageCutShortDoesNotDecode()
    {
        clsISO iso = new clsISO();
        byte[] message = Message(0xD0, 0x00, Pan, Amount.Take(3).ToArray());
        clsConvertToISO converter = new clsConvertToISO();
        Assert.False(converter.convertToIso(ref message, ref iso));
        Assert.Contains("in field number", converter.sException);
        // A message too short for its MTI.
        Decode(new byte[] { 0x01 }, false);
    }
}
