using System.Linq;
using UnityEngine;
using Xunit;

public class RadarOffscreenTests : GameTest
{
	[Fact]
	public void ArrowsPointAtTaggedObjectsAsSoonAsTheyAreRefreshedAndNavRefreshLeavesEnemiesOut()
	{
		var world = new CombatWorld();
		IndicatorPanel panel = world.Mission.OffscreenIndicators.GetComponent<IndicatorPanel>();
		GameObject nav = CombatWorld.Obj("NavPoint1", "NavPoint");
		GameObject raider = CombatWorld.Obj("Raider", "Enemy");
		GameObject ring = CombatWorld.Obj("Ring1", "Ring");
		CombatWorld.Obj("Rock");
		Host.Run(1);

		world.Manager.UpdateOffScreenArrows();
		Assert.Equal(new[] { nav, raider, ring }, panel.indicated);

		// A cleared ring loses its tag and drops out at the next refresh, while a new enemy comes in.
		ring.tag = "Untagged";
		GameObject bomber = CombatWorld.Obj("Bomber", "Enemy");
		world.Manager.UpdateOffScreenArrows();
		Assert.Equal(new[] { nav, raider, bomber }, panel.indicated);

		world.Manager.UpdateOffScreenNav();
		Assert.Equal(new[] { nav }, panel.indicated);
		PlayerKit.NoErrors();
	}
}
