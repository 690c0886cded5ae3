/*
 * Builds the levels scene, simulates mouse drags and checks where SwipeControl's smoothValue
 * settles and how the SwipeManager's five level transforms move and rise.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelsTests
{
	readonly Transform[] levels;

	public LevelsTests ()
	{
		Host.Build ("levels");
		levels = (Object.FindObjectOfType (typeof(SwipeManager)) as SwipeManager).obj;
	}

	[Fact]
	public void DragLeftMovesTheRowToTheNextLevel ()
	{
		// partWidth is 240 pixels
		Host.Drag (600, 400, 360, 400);
		Host.Wait (1);
		Assert.Equal (1, SwipeControl.SharedInstance.smoothValue, 2);
		// After one step each level sits 28.75 further left, and the selected one, level 1, is
		// raised to y 1.
		Assert.Equal (new[] { -28.75, 0, 28.75, 57.5, 86.25 }, levels.Select (l => System.Math.Round (l.position.x, 2)));
		Assert.Equal (new[] { 0, 1, 0, 0, 0.0 }, levels.Select (l => System.Math.Round (l.position.y, 2)));
	}

	[Fact]
	public void DragPastTheLastLevelStopsAtMaxValue ()
	{
		Host.Drag (1000, 400, 0, 400);
		Host.Drag (1000, 400, 0, 400);
		Host.Wait (1);
		// Two full-width drags overshoot, yet the value stops at 4, the last of five levels.
		Assert.Equal (4, SwipeControl.SharedInstance.smoothValue, 2);
	}

	[Fact]
	public void DragFromOutsideTheMouseRectChangesNothing ()
	{
		Host.Drag (600, 100, 300, 400);
		Host.Wait (1);
		Assert.Equal (0, SwipeControl.SharedInstance.smoothValue);
		Assert.Equal (1, levels[0].position.y);
	}
}
