using System.Linq;
using System.Net;
using System.Windows.Forms;
using lorranix;
using lorranix.Util;
using Xunit;
using static ResCatcher.Tests.App;

namespace ResCatcher.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartShowsVersionColumnsCourseAndListens()
        {
            Assert.Equal("MeTeL高职资源采集工具 2020.10.24", Get(() => Window.Text));
            var columns = Get(() => List.Columns.Cast<ColumnHeader>().Select(c => c.Text).ToArray());
            Assert.Equal("_status," + lorranix.Util.Config.getValue("table.resource.field.list"), string.Join(",", columns));
            Assert.Equal("用户=u-metel[metel]", Get(() => Label("tsslUser")));
            Assert.Equal("端口=18088", Get(() => Label("tsslPort")));
            Assert.Equal("rno=course-a", Get(() => Label("tsslWorkSpace")));
        }
    }
}
