using UnityEngine;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void StartShowsTheMenuWithMusicOneAndLowGraphics()
	{
		Assert.True(Get<scMenu>().panelMainMenu.activeSelf);
		Assert.Contains("plays music1", lines);
		Assert.Contains("quality level 1", lines);
	}
}
