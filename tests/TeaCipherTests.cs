using System;
using Xunit;

public class TeaCipherTests
{
	[Fact]
	public void TextSurvivesEncryptThenDecrypt()
	{
		TeaCipher cipher = new TeaCipher();
		string encrypted = cipher.Encrypt("Milk and bread", "key");
		Assert.NotEqual("Milk and bread", encrypted);
		Assert.Equal("Milk and bread", cipher.Decrypt(encrypted, "key"));
		Assert.Equal("odd", cipher.Decrypt(cipher.Encrypt("odd", "key"), "key"));
		Assert.Equal("Crème brûlée", cipher.Decrypt(cipher.Encrypt("Crème brûlée", "key"), "key"));
	}

	[Fact]
	public void EmptyTextOrKeyIsRefused()
	{
		TeaCipher cipher = new TeaCipher();
		Assert.Throws<ArgumentException>(() => cipher.Encrypt("", "key"));
		Assert.Throws<ArgumentException>(() => cipher.Encrypt("text", ""));
	}
}
