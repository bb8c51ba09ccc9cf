/*
 * Tests the whole path of a record. A clsISO message is filled through reflection, packed to a
 * record string by convertFromIso, and appended to a transaction file in a temporary folder with
 * addRecord. It is then read back with openR, readAndConvert and closeR, or from a ';'-separated
 * string. Reading needs retailerNum set to the retailer number the message carried; another number
 * fails with -16. Return codes are checked throughout: 0 for success, 1 at the end of the records
 * or for a blank record, and negative values for failures.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using EmvTran;
using ModelData;
using Xunit;

/// <summary>
/// Records packed by convertFromIso, kept in a transaction file through the encryption
/// stand-in, and read back into clsISO objects.
/// </summary>
public class RecordTests : IDisposable
{
    const string Retailer = "1234567013";
    const string Pan = "4580123456789012";
    const string Track2 = "4580123456789012D25121011234567";
    /// <summary>
    /// Each instance gets a new folder name; xUnit creates one instance per test, so tests do not
    /// share a file, and Dispose deletes the folder with its contents.
    /// </summary>
    readonly string folder = Path.Combine(Path.GetTempPath(), "emvtran-" + Guid.NewGuid().ToString("N"));

    public RecordTests() { Directory.CreateDirectory(folder); }

    public void Dispose() { Directory.Delete(folder, true); }

    /// <summary>Every Field of the message, sub-fields of the composites included, with its path.</summary>
    static (string path, Field field)[] Fields(clsISO iso)
    {
        // Walks the public properties of clsISO. A Field property yields itself; any other value
        // yields its own Field-typed properties with a dotted path such as
        // posEntryMode_22.panEntryMode, and properties of other types inside a composite are
        // skipped.
        return typeof(clsISO).GetProperties().SelectMany(p =>
        {
            object member = p.GetValue(iso);
            if (member is Field f)
                return new[] { (p.Name, f) };
            return member.GetType().GetProperties().Where(q => q.PropertyType == typeof(Field))
                .Select(q => (p.Name + "." + q.Name, (Field)q.GetValue(member)));
        }).ToArray();
    }

    /// <summary>A message with every member and sub-field filled, Hebrew text included.</summary>
    static clsISO Full()
    {
        clsISO iso = new clsISO();
        int n = 0;
        foreach (var (path, f) in Fields(iso))
        {
            if (f.type == FieldType.Num)
                f.value = string.Concat(Enumerable.Range(n++, f.fixSize == FixSize.fix ? f.maxSize : Math.Min(f.maxSize, 15)).Select(i => (char)('0' + i % 10)));
            else if (f.type == FieldType.ANS)
                f.value = ("שלום " + path).Substring(0, Math.Min(f.maxSize, 5 + path.Length));
            else if (f.type == FieldType.AN)
                f.value = "AB12CD34EF56789".Substring(0, Math.Min(f.maxSize, 15));
        }
        // Members that need a valid form are overwritten after the loop: the MTI, card number,
        // track 2, EMV data, a retailer number that passes checkRetailerNumber, and a 23-digit
        // uid.
        iso.mti_00.value = "0100";
        iso.pan_02.value = Pan;
        iso.track2Data_35.value = Track2;
        iso.emvData_55.value = "9F2608A1B2C3D4E5F60718";
        iso.retailer_41.value = Retailer;
        iso.messageSpecs_59.uid.value = "12345678901234567890123";
        return iso;
    }

    /// <summary>A message with MTI, card number, amount, retailer number and field 59 only.</summary>
    static clsISO Few(string amount)
    {
        clsISO iso = new clsISO();
        foreach (PropertyInfo p in typeof(clsISO).GetProperties())
            ((General)p.GetValue(iso)).bIsExist = false;
        foreach (General g in new General[] { iso.mti_00, iso.pan_02, iso.transAmount_04, iso.retailer_41, iso.messageSpecs_59 })
            g.bIsExist = true;
        iso.mti_00.value = "0100";
        iso.pan_02.value = Pan;
        iso.transAmount_04.value = amount;
        iso.retailer_41.value = Retailer;
        iso.messageSpecs_59.brand.value = "1";
        iso.messageSpecs_59.solek.value = "2";
        iso.messageSpecs_59.manpik.value = "3";
        iso.messageSpecs_59.uid.value = "00000000000000000000042";
        return iso;
    }

    static string Pack(clsISO iso)
    {
        clsTran tran = new clsTran();
        string record = "";
        // 0 means the message packed, and a non-empty record means something was written.
        Assert.Equal(0, tran.convertFromIso(iso, ref record));
        Assert.NotEqual("", record);
        return record;
    }

    void Append(string record)
    {
        // The last path segment holds a dot, so clsTran takes trans.dat as the file name and the
        // part before it as the folder.
        clsTran tran = new clsTran(folder + "\\trans.dat");
        tran.strRecord = record;
        tran.addRecord();
        // Status 0 means the record was appended.
        Assert.Equal(0, tran.status);
    }

    clsTran Reader()
    {
        clsTran reader = new clsTran(folder + "\\trans.dat");
        // Decoding depends on this number, which matches Retailer, the value put into field 41.
        reader.retailerNum = Retailer;
        return reader;
    }

    [Fact]
    public void FullMessageRoundTripsThroughTheFile()
    {
        clsISO sent = Full();
        Append(Pack(sent));
        clsTran reader = Reader();
        reader.openR();
        string record = "";
        byte[] bytes = null;
        clsISO got = new clsISO();
        Assert.Equal(0, reader.readAndConvert(ref record, ref bytes, ref got));
        var expected = Fields(sent);
        var actual = Fields(got);
        for (int i = 0; i < expected.Length; i++)
        {
            // The card number comes back with its middle six digits starred; in track 2 the same
            // masking applies before D, and all 14 characters after D become stars.
            string want = expected[i].path == "pan_02" ? "458012******9012"
                : expected[i].path == "track2Data_35" ? "458012******9012D" + new string('*', 14) : expected[i].field.value;
            // Compares by position, relying on Fields listing members in the same order for both
            // objects.
            Assert.True(want == actual[i].field.value, expected[i].path + ": " + want + " != " + actual[i].field.value);
        }
        Assert.StartsWith("שלום", got.addendum1Settl_104.value);
        // Only one record was written, so a second read returns 1.
        Assert.Equal(1, reader.readAndConvert(ref record, ref bytes, ref got));
        reader.closeR();
    }

    [Fact]
    public void RecordsAreAppendedAndReadBackInOrder()
    {
        Append(Pack(Few("1500")));
        Append(Pack(Few("2500")));
        // Each appended record takes one line of the file.
        Assert.Equal(2, File.ReadAllLines(Path.Combine(folder, "trans.dat")).Length);
        clsTran reader = Reader();
        reader.openR();
        string record = "";
        byte[] bytes = null;
        clsISO iso = new clsISO();
        Assert.Equal(0, reader.readAndConvert(ref record, ref bytes, ref iso));
        Assert.Equal("000000001500", iso.transAmount_04.value);
        Assert.Equal("458012******9012", iso.pan_02.value);
        // Few turned track 2 off, and the decoded message keeps it absent.
        Assert.False(iso.track2Data_35.bIsExist);
        // A caller object whose ashReason_60 has maxSize 0 gets the card number whole.
        iso.ashReason_60.maxSize = 0;
        // The same reader moves on to the second line; masking follows the caller's object, not
        // the record.
        Assert.Equal(0, reader.readAndConvert(ref record, ref bytes, ref iso));
        Assert.Equal("000000002500", iso.transAmount_04.value);
        Assert.Equal(Pan, iso.pan_02.value);
        Assert.Equal(1, reader.readAndConvert(ref record, ref bytes, ref iso));
        reader.closeR();
    }

    [Fact]
    public void RecordsAreReadFromAString()
    {
        clsTran reader = Reader();
        // With encodStr set, records come from the string, split at ';', and no file is opened.
        reader.encodStr = Pack(Few("1500")) + ";" + Pack(Few("2500"));
        string record = "";
        byte[] bytes = null;
        clsISO iso = new clsISO();
        Assert.Equal(0, reader.readAndConvert(ref record, ref bytes, ref iso));
        Assert.Equal("000000001500", iso.transAmount_04.value);
        Assert.Equal(0, reader.readAndConvert(ref record, ref bytes, ref iso));
        Assert.Equal("000000002500", iso.transAmount_04.value);
        // The string holds two records, so the third call returns 1.
        Assert.Equal(1, reader.readAndConvert(ref record, ref bytes, ref iso));
    }

    [Fact]
    public void OneRecordIsDecodedOrRefused()
    {
        string record = Pack(Few("1500"));
        clsTran reader = Reader();
        byte[] bytes = null;
        // iso starts null; convertTranRecord supplies the object, which is read on the next line.
        clsISO iso = null;
        Assert.Equal(0, reader.convertTranRecord(record, ref bytes, ref iso));
        Assert.Equal("00000000000000000000042", iso.messageSpecs_59.uid.value);
        // A blank record gives 1 rather than an error code.
        Assert.Equal(1, reader.convertTranRecord(" ", ref bytes, ref iso));
        // Not encrypted (its first bytes are not digits), and cut off inside the bitmap.
        Assert.Equal(-13, reader.convertTranRecord(Convert.ToBase64String(new byte[] { 1, 0, 0xC0, 0 }), ref bytes, ref iso));
        reader.retailerNum = "1234567021";
        // The same record read with another retailer number fails with -16.
        Assert.Equal(-16, reader.convertTranRecord(record, ref bytes, ref iso));
        Assert.StartsWith("record does not decrypt", reader.sException);
    }

    [Fact]
    public void ReadingFailsOnAMissingFileOrAnotherRetailer()
    {
        clsTran reader = Reader();
        reader.openR();
        // No record has been appended yet, so the file is missing and openR sets status -6.
        Assert.Equal(-6, reader.status);

        Append(Pack(Few("1500")));
        reader = Reader();
        reader.retailerNum = "1234567021";
        reader.openR();
        string record = "";
        byte[] bytes = null;
        clsISO iso = new clsISO();
        // The file exists this time, but the other retailer number makes the first read fail with
        // -16.
        Assert.Equal(-16, reader.readAndConvert(ref record, ref bytes, ref iso));
        reader.closeR();
    }

    [Fact]
    public void AppendingToAMissingFolderFails()
    {
        clsTran tran = new clsTran(folder + "\\trans.dat");
        tran.strRecord = Pack(Few("1500"));
        tran.addRecord();
        Assert.Equal(0, tran.status);
        // The same object, after a record went in, reports the failure too.
        tran.folderName = Path.Combine(folder, "missing");
        tran.addRecord();
        // A folder that does not exist gives status -4.
        Assert.Equal(-4, tran.status);
    }

    [Fact]
    public void AMessageWithoutAnMtiKeepsItsLastField()
    {
        clsISO iso = Few("1500");
        byte[] whole = null, noMti = null;
        // decryptRecord returns the record's raw bytes, which start with the MTI when one is
        // present.
        Assert.True(Reader().decryptRecord(Pack(iso), ref whole));
        iso.mti_00.bIsExist = false;
        Assert.True(Reader().decryptRecord(Pack(iso), ref noMti));
        // The same bitmap but its secondary-bitmap bit, and the same fields.
        Assert.Equal(whole.Skip(3), noMti.Skip(1));
    }

    [Fact]
    public void PackingStopsAtAPresentFieldOfTheWrongLength()
    {
        clsTran tran = new clsTran();
        string record = "";
        clsISO iso = Few("1500");
        iso.transAmount_04.value = "";
        // A present fixed field with an empty value stops packing with -1.
        Assert.Equal(-1, tran.convertFromIso(iso, ref record));
        Assert.StartsWith("Error in", tran.sException);

        // A fixed composite must hold all its digits.
        iso = Few("1500");
        iso.messageSpecs_59.uid.value = "";
        // An empty uid stops packing too, even though the composite's other sub-fields are filled.
        Assert.Equal(-1, tran.convertFromIso(iso, ref record));
    }
}
