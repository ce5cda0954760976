/*
 * Checks that Convert returns the default value when the code is not in the table or the column
 * index lies past the names in its row.
 */
using Xunit;

namespace OddsComp.Tests
{
    public class CodeConverterTests
    {
        [Fact]
        public void CodeOrColumnNotInTableGivesDefault()
        {
            CodeConverter cc = CodeConverter.GetInstance();

            Assert.Equal("☆", cc.Convert("2303", "1", 0, "?"));
            Assert.Equal("?", cc.Convert("2303", "0", 0, "?"));
            Assert.Equal("?", cc.Convert("2303", "1", 1, "?"));
        }
    }
}
