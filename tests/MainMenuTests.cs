using UnityEngine;
using Xunit;

public class MainMenuTests : GameTest
{
	[Fact]
	public void PlayGoesToTheGarage ()
	{
		Open (0);
		Get<MainMenuController> ().Play ();
		Frames (2);
		Assert.Equal (1, Scene);
		Assert.NotNull (Get<VehicleSelection> ());
	}
}
