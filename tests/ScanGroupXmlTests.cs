using Quest.Tuning.Oracle.Common;
using Xunit;

namespace Quest.Tuning.Oracle.Common.Tests
{
    public class ScanGroupXmlTests
    {
        [Fact]
        public void Placeholder()
        {
            Assert.NotNull(new CommonScanGroup());
        }
    }
}
