using EmvTran;
using Xunit;

public class SmokeTests
{
    [Fact]
    public void Retailer()
    {
        string r = "1234567";
        Assert.True(GeneralFunction.checkRetailerNumber(ref r));
        Assert.Equal("1234567013", r);
    }
}
