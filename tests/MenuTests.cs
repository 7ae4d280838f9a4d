using UnityEngine;
using Xunit;
using static Levels;

public class MenuTests
{
	[Fact]
	public void PlaySurvivalAndTheFirstMapLoadTraining()
	{
		Host.Reset();
		GameMode.isSurvival = false;
		MenuGUI menu = Menu();
		Host.Frame();
		Tap(menu.PlayR);
		Tap(menu.SurvivalR);
		Tap(menu.SurvivalR);
		Assert.True(GameMode.isSurvival);
		Assert.Equal("Training", Application.loadedLevelName);
	}
}
