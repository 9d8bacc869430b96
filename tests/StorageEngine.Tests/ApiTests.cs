using System.Collections.Generic;
using StorageEngineApi;
using Xunit;

namespace StorageEngine.Tests
{
    [Collection("StorageEngine")]
    public class ApiTests
    {
        private readonly StorageEngineFixture m_se;

        public ApiTests(StorageEngineFixture se)
        {
            m_se = se;
        }

        [Fact]
        public void CallRoutesParametersAndParsesTheBody()
        {
            Api api = m_se.Api;
            Assert.Equal("Success", api.Call("inituser", "ann@api.test"));
            string file = Api.CreateParameterFile(new List<string> { "Projects", "mail" });
            Assert.Equal("Success", api.Call("addfolder", "ann@api.test", file));
            Assert.Equal("true", api.Call("checkmailbox", "ann@api.test", "Projects"));
            Assert.Equal("false", api.Call("checkmailbox", "ann@api.test", "Missing Folder"));
            Assert.Equal(7, int.Parse(api.Call("getfolderscount", "ann@api.test", "all")));
        }

        [Fact]
        public void ErrorRepliesRaiseStorageEngineExceptionWithTheReason()
        {
            StorageEngineException ex = Assert.Throws<StorageEngineException>(
                () => m_se.Api.Call("getfolderscount", "nobody@api.test", "all"));
            Assert.Equal("Unknown account", ex.Message);
            m_se.Api.Call("inituser", "bea@api.test");
            ex = Assert.Throws<StorageEngineException>(() => m_se.Api.Call("countcontact", "bea@api.test", "No Such Book"));
            Assert.Equal("Folder not found", ex.Message);
        }
    }
}
