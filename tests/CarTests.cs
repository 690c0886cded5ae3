/*
 * Tests the car scene end to end through Host. Before each test, the constructor restores the
 * static fields of three script classes to values captured once, then builds a new scene. Each
 * test clicks buttons at fixed screen points and waits whole frames. It then checks the car's
 * position, the gear, which sounds are playing, the body's last animation and what the GUI drew.
 * All of this state is global in Engine, which is why test parallelization is turned off.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The engine's stand-in holds one scene at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// xUnit creates a new instance for every test, so the constructor resets and rebuilds the scene
/// before each one.
/// </summary>
public class CarTests
{
	// The scripts' statics outlive a scene, so each test starts from their first values, taken
	// before any test runs.
	static readonly (FieldInfo field, object value)[] firstValues = new[] { typeof(Car_Script), typeof(ThirdPersonController), typeof(Enemy_CarScript) }
		.SelectMany (type => type.GetFields (BindingFlags.Public | BindingFlags.Static)).Select (field => (field, field.GetValue (null))).ToArray ();
	readonly GameObject car, body;

	public CarTests ()
	{
		// The statics are restored before Build, so the new scene's first frames read their
		// starting values, not those a previous test left behind.
		foreach (var (field, value) in firstValues)
			field.SetValue (null, value);
		Host.Build ("car");
		car = GameObject.Find ("Car");
		body = GameObject.Find ("Body");
	}

	// The buttons' centres on the 1024x768 screen
	static void Right () => Host.Click (196, 690);
	/// <summary>
	/// The points are GUI coordinates counted from the top left. Each click takes two frames, and
	/// the release falls in the second.
	/// </summary>
	static void Left () => Host.Click (86, 690);
	static void Slide () => Host.Click (946, 710);
	static void Jump () => Host.Click (946, 580);

	/// <summary>
	/// Single throws unless exactly one entry drawn in the last frame has no background.
	/// </summary>
	static string GearLabel () => Engine.drawn.Single (d => d.background == null).text;

	static string Plays (GameObject gameObject) => Host.Playing (gameObject.GetComponent<AudioSource> ());

	[Fact]
	public void RightAndLeftButtonsMoveTheCarOneLane ()
	{
		Right ();
		// Fifteen more frames give the move time to finish: from x 5, one lane to the right
		// reaches 9.
		Host.Wait (0.5f);
		// With a precision of 1, both values are rounded to one decimal place before they are
		// compared.
		Assert.Equal (9, car.transform.position.x, 1);
		Assert.Equal ("rightToIdle", body.GetComponent<Animation> ().played);
		Left ();
		Host.Wait (0.5f);
		Assert.Equal (5, car.transform.position.x, 1);
		Assert.Equal ("leftToIdle", body.GetComponent<Animation> ().played);
	}

	[Fact]
	public void OuterLanesKeepTheTarget ()
	{
		// Three frames run first, so every script has had Start called before the position and
		// currnt_pos are overwritten.
		Host.Wait (0.1f);
		car.transform.position = new Vector3 (7, 0, 0);
		Car_Script.currnt_pos = 7;
		Right ();
		Assert.Equal (7, Car_Script.currnt_pos);
		car.transform.position = new Vector3 (1, 0, 0);
		Car_Script.currnt_pos = 1;
		Left ();
		Assert.Equal (1, Car_Script.currnt_pos);
	}

	[Fact]
	public void GearGoesUpAboutOnceASecondWithItsSounds ()
	{
		Host.Wait (1.2f);
		Assert.Equal ("1", GearLabel ());
		Assert.Equal (15, ThirdPersonController.walkSpeed);
		Assert.Equal ("gearshift", Plays (body));
		Assert.Equal ("gear1-drive", Plays (car));
		Host.Wait (1.1f);
		Assert.Equal ("2", GearLabel ());
	}

	[Fact]
	public void GearsStopAtFiveGoingUpAndAtNeutralGoingDown ()
	{
		Slide ();
		Assert.Equal ("0", GearLabel ());
		Assert.Equal (0, ThirdPersonController.walkSpeed);
		// Seven seconds is 210 frames.
		Host.Wait (7);
		Assert.Equal ("5", GearLabel ());
		Assert.Equal (75, ThirdPersonController.walkSpeed);
	}

	[Fact]
	public void IdleSoundPlaysInNeutralOnceTheStartIsOver ()
	{
		Host.Wait (0.3f);
		Assert.Equal ("carstart", Plays (body));
		Assert.Equal ("nothing", Plays (car));
		Host.Wait (0.3f);
		Assert.Equal ("caridle1", Plays (car));
	}

	[Fact]
	public void JumpButtonLiftsTheCarThatLandsBackOnItsGround ()
	{
		// The test expects the car to land again at the height it starts from.
		car.transform.position = new Vector3 (5, 2, 0);
		Host.Wait (0.1f);
		Jump ();
		Host.Wait (0.3f);
		Assert.True (car.transform.position.y > 3);
		Host.Wait (2);
		Assert.Equal (2, car.transform.position.y);
		Assert.True (Car_Script.isGrounded);
	}

	[Fact]
	public void OverlayDrawsTheFourButtonsScaledToTheScreen ()
	{
		Screen.width = 2048;
		Screen.height = 1536;
		// Screen is static, so finally restores the 1024x768 size even if a frame throws; the
		// other tests assume that size.
		try {
			Host.Wait (0.1f);
		} finally {
			Screen.width = 1024;
			Screen.height = 768;
		}
		// The first five entries drawn are skipped; only the four after them are checked, as the
		// overlay.
		var overlay = Engine.drawn.Skip (5).ToList ();
		Assert.Equal (new[] { "Front_R", "Back_R", "Slide", "Jump" }, overlay.Select (d => d.background));
		Assert.Equal (new Rect (300, 1280, 186, 200), overlay[0].rect);
	}

	[Fact]
	public void EnemyCarsDriveOnAndGoOnceBehindTheCamera ()
	{
		GameObject first = GameObject.Find ("Enemy Car 0"), last = GameObject.Find ("Enemy Car 2");
		// The wait is 129 frames. The first enemy car starts at z 20; a destroyed object compares
		// equal to null. The last starts at z 100 and is compared with 143 after both are rounded
		// to whole numbers.
		Host.Wait (4.3f);
		Assert.True (first == null);
		Assert.Equal (143, last.transform.position.z, 0);
	}
}
