using Xunit;
public class SmokeTests { [Fact] public void Runs() { Assert.Equal("x", new SelteRio.csUtils().Decrypt(new SelteRio.csUtils().Encrypt("x"))); } }
