using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

public class StringTableTests
{
    [Fact]
    public void AnIdWithNoTextIsAnErrorNamingTheId()
    {
        var error = Assert.Throws<KeyNotFoundException>(() => StringTable.aij(-1));
        Assert.Contains("-1", error.Message);
    }
}
