using UnityEngine;
using Xunit;

public class BootTests
{
	[Fact]
	public void TheLogoPlaysThenTheStartupSceneLoads()
	{
		EngineHost.Reset();
		bool startupBuilt = false;
		EngineHost.RegisterScene("Startup", () => startupBuilt = true);
		EngineHost.Build(() => new GameObject("Bootstrap").AddComponent<Bootstrap>());

		EngineHost.Frames(2);

		Assert.True(startupBuilt);
		Assert.Equal("Startup", Application.loadedLevelName);
		Assert.Null(GameObject.Find("Bootstrap"));
	}
}
