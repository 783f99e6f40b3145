using System.IO;
using SelteRio;
using Xunit;

namespace VPTPlus.Tests
{
    public class JobTests
    {
        [Fact]
        public void Login_ShowsNameCreditAndMessages()
        {
            Kiosk.Run(k =>
            {
                k.Login();
                Assert.Contains("Tabaccheria Rossi", k.Label("lbGInfoTit"));
                Assert.Equal("Credito: 1523,45", k.Label("lbCredito"));
                Assert.NotNull(k.View<vwMessages>());
            });
        }
    }
}
