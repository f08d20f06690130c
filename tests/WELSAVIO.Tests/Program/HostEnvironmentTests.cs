using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using WELSAVIO.Base.JSB;
using WELSAVIO.Base.Util;
using Xunit;

namespace WELSAVIO.Tests.Program
{
    /// <summary>J3: the values a page reads from its window: its own first, then the defaults built on the server setting.</summary>
    public class HostEnvironmentTests
    {
        [Fact]
        public void WindowValues_ComeBeforeTheDefaults_WhichAreBuiltOnTheServerSetting()
        {
            var environment = new HostEnvironment(new Dictionary<string, object> { { "server", "http://127.0.0.1:1" }, { "data", 3 } });

            Assert.Equal("http://127.0.0.1:1", environment.GetPropertyNoSerialize("server"));
            Assert.Equal("3", environment.GetProperty("data"));
            Assert.Equal(AppConfig.GetServer() + "/api/user/login", environment.GetPropertyNoSerialize("login"));
            Assert.Equal("\"" + AppConfig.GetServer() + "/api/user/login\"", HostEnvironment.Instance.GetProperty("login"));
            Assert.Null(environment.GetPropertyNoSerialize("missing"));

            var keys = JArray.Parse(environment.PropertyKeys()).ToObject<List<string>>();
            Assert.Equal("server", keys[0]);
            Assert.Contains("ClientFingerprint", keys);
        }
    }
}
