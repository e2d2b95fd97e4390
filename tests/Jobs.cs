// One class, as the tests share static state.
using System.Reflection;
using UnityEngine;
using Xunit;

public class Jobs
{
	/// <summary>
	/// xUnit makes a new instance for each test, so this runs before every test. It empties the
	/// shared scene list and seeds the random source with 1, so each run draws the same numbers. It
	/// sets Snake's private static Axes to (1, 0, 0) by reflection. Then it builds the scene and
	/// runs one 0.1 s frame with no keys, so each behaviour already in the scene has had its Start
	/// called.
	/// </summary>
	public Jobs ()
	{
		Scene.objects.Clear ();
		UnityEngine.Random.source = new (1);
		typeof (Snake).GetField ("Axes", BindingFlags.NonPublic | BindingFlags.Static).SetValue (null, new Vector3 (1, 0, 0));
		Example.Build ();
		Scene.Step (0.1f);
	}

	GameObject Find (string name) => Scene.objects.Find (o => o.name == name);
	// The apple first, then the snake's body, head last.
	GameObject[] Cubes () => Scene.objects.FindAll (o => o.name == "Cube").ToArray ();

	// Six 0.1 s frames, a key held in the first: one tick.
	string Tick (string key = "")
	{
		for (int i = 0; i < 6; i++)
			Scene.Step (0.1f, i == 0 ? key : "");
		return Cubes ()[^1].transform.position.ToString ();
	}

	[Fact]
	public void SnakeTicksOneCellWrapsAndKeepsItsBodySize ()
	{
		Assert.Equal (Color.red, Cubes ()[0].renderer.material.color);
		for (int i = 1; i < 15; i++)
			Tick (i == 8 ? "down" : "");
		Assert.Equal ("(-7, 7, 0)", Tick ());
		Assert.Equal ("(-7, -4, 0)", Cubes ()[1].transform.position.ToString ());
	}

	[Fact]
	public void KeysTurnTheSnakeButNotStraightBack ()
	{
		// Each pair is the key held in a tick's first frame and the head position expected after
		// that tick. The pairs run in order on the same snake, so each expectation builds on the
		// one before.
		foreach (var (key, head) in new[] { ("right", "(2, 0, 0)"), ("up", "(2, 1, 0)"), ("right", "(1, 1, 0)"),
				("a", "(1, 1, -1)"), ("down", "(1, 0, -1)"), ("d", "(1, 0, 0)"), ("left", "(2, 0, 0)") })
			Assert.Equal (head, Tick (key));
	}

	[Fact]
	public void EatingTheAppleGrowsTheSnakeAndSpeedsItUp ()
	{
		var apple = Cubes ()[0];
		apple.transform.position = new Vector3 (2, 0, 0);
		Tick ();
		Assert.DoesNotContain (apple, Scene.objects);
		Assert.Equal (6, Find ("Snake").GetComponent<Snake> ().bodySize);
		// Ten 0.05 s frames with no keys add half a second of scene time.
		for (int i = 0; i < 10; i++)
			Scene.Step (0.05f);
		Assert.Equal (4, Cubes ().Length);
	}

	[Fact]
	public void EscapeQuits ()
	{
		Scene.Step (0.1f, "escape");
		Assert.True (Application.quitting);
	}

	[Fact]
	public void DollisionDestroysWhatCollidesButAHole ()
	{
		Assert.NotNull (Find ("Hole"));
		Assert.Null (Find ("Rock"));
	}

	[Fact]
	public void SphereDetectionLiftsOnlyCollidersWithinTwoUnits ()
	{
		Assert.Equal (1, Find ("Near").transform.rigidbody.velocity.y);
		Assert.Equal (0, Find ("Far").transform.rigidbody.velocity.y);
	}
}
