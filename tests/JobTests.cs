using UnityEngine;
using Xunit;

public class JobTests : Play
{
	[Fact]
	public void StartAGame()
	{
		Do("click PlayBtn", "wait 1");
		Assert.Equal(0, Application.loadedLevel);
		Do("wait 0.5");
		Assert.Equal("lvl1", Application.loadedLevelName);
		Assert.Equal(5.5f, Find("Ball").transform.position.y);
		Assert.Contains("Miscellaneous, Play Button, Home", GAHelper.Events);
	}
}
