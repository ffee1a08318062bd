using UnityEngine;
using Xunit;

public class MainTests {

	[Fact]
	public void removeZerosNamesTheUnitOfLargeNumbers() {
		main game = new GameObject().AddComponent<main>();
		Assert.Equal("1.234 Mil", game.removeZeros(1234567f));
		Assert.Equal("1.234 Bil", game.removeZeros(1234567890f));
		Assert.Equal("1.234 Tr", game.removeZeros(1234567890123f));
		Assert.Equal("12.345 Qdr", game.removeZeros(12345678901234567f));
		Assert.Equal("123456", game.removeZeros(123456f));
	}
}
