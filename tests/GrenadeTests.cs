/*
 * Drives the grenade scene frame by frame through Host and Engine and checks its timeline. The
 * grenade lands on its target, and a drawn countdown steps from 3 to 1 a second apart. The blast
 * then removes the grenade, spawns one effect, plays sounds, costs nearby hero health and shakes
 * the camera. xUnit builds a fresh instance per test, so each test starts from a newly built
 * scene. The health pickup fires on the first frame and raises 250 to 274.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class GrenadeTests
{
	readonly InGameController game;
	readonly Salman hero;

	public GrenadeTests ()
	{
		Host.Build ("grenade");
		game = InGameController.SharedInstance;
		hero = Salman.SharedInstance;
	}

	// MySound plays each clip from an object named after it
	static bool Sounds (string clip) => GameObject.Find (clip) != null;

	/// <summary>
	/// Steps at most 300 frames, so a grenade that never blasts ends the loop instead of hanging
	/// the test.
	/// </summary>
	static void UntilBlast ()
	{
		for (int i = 0; i < 300 && GameObject.Find ("Grenade") != null; i++)
			Engine.Step (Host.Frame);
	}

	[Fact]
	public void GrenadeLandsCountsDownAndBlasts ()
	{
		GameObject grenade = GameObject.Find ("Grenade"), camera = GameObject.Find ("Main Camera");
		Vector3 rest = camera.transform.position;
		Host.Wait (1.25f);
		Assert.True (grenade.transform.position == GameObject.Find ("Grenade Target").transform.position);
		Assert.Equal ("3", Engine.drawn.Single ().text);
		Host.Wait (1);
		Assert.Equal ("2", Engine.drawn.Single ().text);
		Assert.True (Sounds ("CLOCKTICK"));
		Host.Wait (1);
		Assert.Equal ("1", Engine.drawn.Single ().text);
		Host.Wait (1);
		// Unity's equality treats a destroyed object as null, so this shows the blast removed the
		// grenade.
		Assert.True (grenade == null);
		Assert.Empty (Engine.drawn);
		Assert.False (game.showBombTexture);
		Assert.Single (Object.FindObjectsOfType (typeof(AutoDestroyController)));
		Assert.True (Sounds ("DRUMEXPLODE") && Sounds ("SALMAN_HURT"));
		// The pickup raised 250 to 274 and the blast takes 10.
		Assert.Equal (264, hero.salmanHealth);
		Assert.Equal (INGAME_STATES.GAMEPLAY, game.inGameState);
		Assert.True (camera.transform.position != rest);
		Host.Wait (0.5f);
		Assert.True (camera.transform.position == rest);
	}

	[Fact]
	public void CountdownStepsASecondApartAndBlastsAfterTheThird ()
	{
		var steps = new List<float> ();
		int shown = 0;
		while (GameObject.Find ("Grenade") != null) {
			Engine.Step (Host.Frame);
			if (game.showBombTexture && game.grenadBlastCount != shown) {
				shown = game.grenadBlastCount;
				steps.Add (Time.time);
			}
		}
		// The blast's own time is the fourth entry, after the changes to 3, 2 and 1.
		steps.Add (Time.time);
		Assert.Equal (4, steps.Count);
		for (int i = 1; i < steps.Count; i++)
			Assert.InRange (steps[i] - steps[i - 1], 1 - 0.001f, 1 + Host.Frame);
	}

	[Fact]
	public void BlastEffectIsDestroyedEightTenthsOfASecondLater ()
	{
		UntilBlast ();
		// enabled in the frame after it spawns
		Host.Wait (Host.Frame);
		Host.Wait (0.7f);
		Assert.Single (Object.FindObjectsOfType (typeof(AutoDestroyController)));
		Host.Wait (0.2f);
		Assert.Empty (Object.FindObjectsOfType (typeof(AutoDestroyController)));
	}

	[Fact]
	public void HeroOutOfRangeKeepsHisHealth ()
	{
		Host.Wait (Host.Frame);
		// Moved only after one frame, so the pickup has already raised health to 274.
		hero.transform.position = new Vector3 (0, 0, -30);
		UntilBlast ();
		Assert.Equal (274, hero.salmanHealth);
	}

	[Fact]
	public void HealthGoneEndsPlay ()
	{
		Host.Wait (Host.Frame);
		// Set after the pickup frame so the pickup can't add to it; the blast's 10 takes health to
		// zero.
		hero.salmanHealth = 10;
		UntilBlast ();
		Assert.Equal (INGAME_STATES.GAMEFINISHED, game.inGameState);
	}

	[Theory]
	[InlineData (205, 275)]
	[InlineData (250, 274)]
	public void PickupGivesSeventyUpTo274AboveTheCapWithItsSound (float health, float after)
	{
		hero.salmanHealth = health;
		Host.Wait (Host.Frame);
		Assert.Equal (after, hero.salmanHealth);
		Assert.True (Sounds ("HEALTH_PICKUP"));
		Assert.Null (GameObject.Find ("Health"));
	}

	[Fact]
	public void PickupStaysWhenAnythingElseEntersIt ()
	{
		hero.gameObject.name = "Enemy";
		Host.Wait (Host.Frame);
		Assert.NotNull (GameObject.Find ("Health"));
		Assert.Equal (250, hero.salmanHealth);
	}
}
