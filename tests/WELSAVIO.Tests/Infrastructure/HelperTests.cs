using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Reflection.Emit;
using System.Resources;
using System.Threading;
using System.Web;
using System.Xml;
using SYNETOR.Infrastructure.Basic;
using SYNETOR.Infrastructure.Xml;
using Xunit;

namespace WELSAVIO.Tests.Infrastructure
{
    public class HelperTests
    {
        [Fact]
        public void RaiseAsync_HandsTheReturnValueOrTheExceptionToTheCallback()
        {
            var results = new List<EventResult<int>>();
            var done = new CountdownEvent(2);
            EventCallBack<int> callback = r => { lock (results) results.Add(r); done.Signal(); };
            Func<int> ok = () => 42;
            Func<int> fails = () => { throw new InvalidOperationException("boom"); };

            EventUtils.RaiseAsync<Func<int>, int>(ok, d => d(), callback);
            EventUtils.RaiseAsync<Func<int>, int>(fails, d => d(), callback);
            Func<int> none = null;
            EventUtils.RaiseAsync<Func<int>, int>(none, d => d(), callback);

            Assert.True(done.Wait(10000));
            Assert.Contains(results, r => r.EventException == null && r.ReturnValue == 42);
            Assert.Contains(results, r => r.EventException is InvalidOperationException && r.ReturnValue == 0);
            Thread.Sleep(100);
            Assert.Equal(2, results.Count);
        }

        [Fact]
        public void AccessingPage_IgnoresQueryAndCase_AndDecodesEscapes()
        {
            var context = new HttpContext(new HttpRequest("", "http://localhost/app/My+Page.aspx", "id=1"), new HttpResponse(new StringWriter()));
            Assert.True(HttpUtilities.AccessingPage(context, "/APP/my+page.aspx?id=3"));
            Assert.True(HttpUtilities.AccessingPage(context, "/app/My%2BPage.aspx"));
            Assert.False(HttpUtilities.AccessingPage(context, "/app/Other.aspx"));
            Assert.False(HttpUtilities.AccessingPage(context, ""));
        }

        [Fact]
        public void HugeInteger_AddsBeyondLongWithCarry()
        {
            HugeInteger a = "99999999999999999999";
            HugeInteger b = 1;
            Assert.Equal("100000000000000000000", (a + b).ToString());
            Assert.Equal("102", ((HugeInteger)95 + 7).ToString());
            Assert.Equal("0007", ((HugeInteger)"7").ToString(4));
            Assert.Throws<ArgumentOutOfRangeException>(() => HugeInteger.Parse("12a"));
        }

        [Fact]
        public void MathUtils_DividesARangeIntoEqualNeighbours()
        {
            var parts = MathUtils.DivideRange(new Range<double>(0.0, 10.0), 4);
            Assert.Equal(new[] { 0.0, 2.5, 5.0, 7.5 }, parts.Select(r => r.Start));
            Assert.Equal(new[] { 2.5, 5.0, 7.5, 10.0 }, parts.Select(r => r.End));
            Assert.True(MathUtils.InRange(10, 0, 10));
            Assert.False(MathUtils.InRange(11, 0, 10));
            Assert.Equal('b', MathUtils.IntToHex(11));
            Assert.Equal(11, MathUtils.HexToInt('B'));
            Assert.Equal(-1, MathUtils.HexToInt('g'));
        }

        [Fact]
        public void IPAddressUtils_MatchesWithZeroBytesAsWildcards()
        {
            Assert.True(IPAddressUtils.Match(IPAddress.Parse("192.168.1.5"), IPAddress.Parse("192.168.0.0")));
            Assert.False(IPAddressUtils.Match(IPAddress.Parse("192.169.1.5"), IPAddress.Parse("192.168.0.0")));
            Assert.False(IPAddressUtils.Match(IPAddress.Parse("192.168.1.5"), IPAddress.IPv6Any));
            Assert.True(IPAddressUtils.IsLocal("127.0.0.1", "10.0.0.1"));
            Assert.False(IPAddressUtils.IsLocal("10.1.2.3", "10.0.0.1"));
            Assert.False(IPAddressUtils.IsValid("300.1.1.1"));
        }

        [Fact]
        public void XmlExtensions_ReadTypedNodeValues()
        {
            var doc = new XmlDocument();
            doc.LoadXml("<a xmlns:p='urn:p'><n>12</n><d>1.5</d><s>abc</s><p:q>7</p:q></a>");
            Assert.Equal(12, doc.GetNodeValue<int>("/a/n"));
            Assert.Equal(1.5, doc.GetNodeValue<double>("/a/d"));
            Assert.Equal(-1, doc.GetNodeValue("/a/s", -1));
            Assert.Equal(-1, doc.GetNodeValue("/a/missing", -1));
            Assert.Throws<ArgumentOutOfRangeException>(() => doc.GetNodeValue<int>("/a/["));
            var ns = new XmlNamespaceManager(doc.NameTable);
            ns.AddNamespace("x", "urn:p");
            Assert.Equal(7, doc.GetNodeValue<int>(ns, "/a/x:q"));
            Assert.Equal("<IdList><Item Id=\"1\" /><Item Id=\"2\" /></IdList>", new[] { 1, 2 }.ToIntIdListXml().Replace("\r\n", "").Replace("\n", "").Replace("  ", ""));
        }

        [Fact]
        public void XmlResourceResolver_ServesResourceUrisFromTheAssembly()
        {
            var dir = Path.Combine(Path.GetTempPath(), "res-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            var name = new AssemblyName("ResAsm" + Guid.NewGuid().ToString("N"));
            var ab = AppDomain.CurrentDomain.DefineDynamicAssembly(name, AssemblyBuilderAccess.Save, dir);
            var mb = ab.DefineDynamicModule(name.Name, name.Name + ".dll");
            mb.DefineResource("Schemas.resources", "", ResourceAttributes.Public).AddResource("inc.xml", "<b>包含</b>");
            ab.Save(name.Name + ".dll");
            var resolver = new XmlResourceResolver(Assembly.LoadFrom(Path.Combine(dir, name.Name + ".dll")));

            using (var reader = (XmlReader)resolver.GetEntity(new Uri("resource:inc.xml"), null, typeof(XmlReader)))
            {
                reader.MoveToContent();
                Assert.Equal("包含", reader.ReadElementContentAsString());
            }

            var file = Path.Combine(dir, "f.xml");
            File.WriteAllText(file, "<c/>");
            using (var stream = (Stream)resolver.GetEntity(new Uri(file), null, typeof(Stream)))
            {
                Assert.Equal("<c/>", new StreamReader(stream).ReadToEnd());
            }
            using (var stream = (Stream)resolver.GetEntity(resolver.ResolveUri(new Uri(file), "res:inc.xml"), null, typeof(Stream)))
            {
                Assert.Equal("<b>包含</b>", new StreamReader(stream).ReadToEnd());
            }
            Assert.Throws<ArgumentNullException>(() => new XmlResourceResolver(null));
        }
    }
}
