using System.IO;
using EmvTran;
using Xunit;

/// <summary>The transaction file's name comes from the "TRAN" configuration entry.</summary>
public class ConfigTests
{
    [Fact]
    public void TheFileNameComesFromTheConfiguration()
    {
        clsTran tran = new clsTran();
        Assert.Equal(Directory.GetCurrentDirectory() + "\\", tran.folderName);
        Assert.Equal("configured.txt", tran.fileName);
        Assert.Equal("configured.txt", new clsTran("/tmp").fileName);
        // A path whose last segment holds a '.' names the file itself.
        tran = new clsTran("/tmp\\trans.dat");
        Assert.Equal("/tmp", tran.folderName);
        Assert.Equal("trans.dat", tran.fileName);
    }
}
