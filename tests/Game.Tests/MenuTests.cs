using admob;
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void BootPanelHidesAndOpensTheMainMenuAfterThreeSeconds()
	{
		Admob.Instance().showBannerRelative(new AdSize(300, 250), AdPosition.TOP_CENTER, 0, "large");
		GameObject panel = Make("LoadingPanel", "LoadingPanel");
		panel.AddComponent<LoadingPanel>();

		EngineHost.Run(2.9f);
		Assert.True(panel.activeSelf);
		Assert.False(InScene("MainMenu(Clone)"));

		EngineHost.Run(0.2f);
		Assert.False(panel.activeSelf);
		Assert.True(InScene("MainMenu(Clone)"));
		Assert.Equal(new[] { "banner" }, Admob.Instance().banners.Keys);
		Assert.Equal("320x50 at TOP_LEFT", Admob.Instance().banners["banner"]);
	}
}
