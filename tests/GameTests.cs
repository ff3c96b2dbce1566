/*
 * xUnit tests drive the game's behaviours through the stub engine: each builds its objects in a
 * reset scene, steps frames with Run and checks positions, velocities, flags, the score and
 * printed GUI or sound lines. Run keeps only the last frame's printing, and Boxes counts the GUI
 * boxes in it. The constructor runs before every test and resets the static scene, clock, input
 * and candy mode.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The tests share the engine's scene, so they stay in one class and run one at a time.
public class GameTests {
	static StringWriter output = new StringWriter();

	public GameTests() {
		Console.SetOut(output);
		Engine.Reset();
		// Engine.Reset leaves candyMode alone, so it is cleared here to keep one test's candy mode
		// out of the next.
		GameControll.candyMode = false;
	}

	static GameObject Place(string tag, float x = 0) {
		var placed = new GameObject { tag = tag };
		placed.transform.position = new Vector3(x, 0, 0);
		return placed;
	}

	// Steps the frames and returns what the last one printed.
	static string Run(int frames = 1) {
		for (int i = 0; i < frames; i++) {
			output.GetStringBuilder().Clear();
			Engine.Frame();
		}
		return output.ToString();
	}

	static int Boxes(string output) => output.Split('\n').Count(line => line.StartsWith("Box"));

	[Fact]
	public void BombsComeAfterATenthOfASecondThenAtOneDrawnInterval() {
		Place(null, 3).AddComponent<BombSpawner>().bomb = new[] { Place("Bomb"), Place("Bomb") };
		Engine.scene.RemoveAll(g => g.tag == "Bomb");
		// ToList makes the lazy Where step all 800 frames (16 s), keeping the frame numbers on
		// which the scene grew.
		var spawns = Enumerable.Range(1, 800).Where(frame => {
			int before = Engine.scene.Count;
			Run();
			return Engine.scene.Count > before;
		}).ToList();
		int interval = spawns[1] - spawns[0];
		// Frame n runs at Time.time = 0.02 × (n - 1), so frames 6 and 7 bracket 0.1 s despite
		// float rounding; 50 to 250 frames are 1 to 5 s.
		Assert.InRange(spawns[0], 6, 7);
		Assert.InRange(interval, 50, 250);
		Assert.InRange(spawns[2] - spawns[1], interval - 1, interval + 1);
		// Skip(1) passes over the spawner, the scene's first object, leaving only spawned bombs.
		Assert.All(Engine.scene.Skip(1), bomb => Assert.Equal(3, bomb.transform.position.x));
	}

	[Fact]
	public void CameraClosesOnItsTargetAndClimbsBackAtTheFloor() {
		var target = Place("Player", 4);
		var camera = Place(null).AddComponent<CameraSmoothFollow>();
		camera.target = target;
		Run();
		Assert.Equal(0.14f, camera.transform.position.x, 3);
		target.transform.position = new Vector3(0.14f, -30, 0);
		Run();
		Assert.Equal(-0.28f, camera.transform.position.y, 3);
		// Dropped to y = -15, the camera rises to -14.9 in one frame even though the target is at
		// -30.
		camera.transform.position = new Vector3(0, -15, 0);
		Run();
		Assert.Equal(-14.9f, camera.transform.position.y, 3);
	}

	[Fact]
	public void ThePlayersTouchStartsTwentySecondsOfCandyMode() {
		Place("GameController").AddComponent<GameControll>();
		var candy = Place("Candy");
		candy.AddComponent<Candy>();
		Run();
		candy.SendMessage("OnTriggerEnter2D", Place("Ground").AddComponent<Collider2D>());
		Run();
		Assert.Contains(candy, Engine.scene);
		Assert.False(GameControll.candyMode);
		candy.SendMessage("OnTriggerEnter2D", Place("Player").AddComponent<Collider2D>());
		// 990 frames are 19.8 s and 20 more reach 20.2 s, so candy mode must end between them.
		Run(990);
		Assert.DoesNotContain(candy, Engine.scene);
		Assert.True(GameControll.candyMode);
		Run(20);
		Assert.False(GameControll.candyMode);
	}

	[Fact]
	public void TheCandyBackgroundShowsAndChangesColourEachSecondOfCandyMode() {
		var white = new Color(1, 1, 1, 1);
		var controller = Place("GameController").AddComponent<GameControll>();
		var background = Place(null);
		var sprite = background.AddComponent<SpriteRenderer>();
		background.AddComponent<CandyBG>();
		Run();
		Assert.False(sprite.enabled);
		// SendMessage reaches the private AddCandyTime, with 20 as its int.
		controller.SendMessage("AddCandyTime", 20);
		// At 0.9 s the sprite shows but stays white; by 1.1 s its colour has changed.
		Run(45);
		Assert.True(sprite.enabled);
		Assert.Equal(white, sprite.material.color);
		Run(10);
		var colour = sprite.material.color;
		Assert.NotEqual(white, colour);
		Assert.All(new[] { colour.r, colour.g, colour.b }, channel => Assert.InRange(channel, 0.1f, 1f));
	}

	static GameObject Coin(float x) {
		var coin = Place("Coin", x);
		coin.AddComponent<Animator>();
		coin.AddComponent<AudioSource>();
		coin.AddComponent<CoinScript>().coinSounds = new[] { new AudioClip { name = "a" }, new AudioClip { name = "b" } };
		Run();
		return coin;
	}

	[Fact]
	public void ACoinScoresOnceForThePlayerAndIsRemovedUnscoredOtherwise() {
		var player = Place("Player").AddComponent<Collider2D>();
		var coin = Coin(0);
		coin.SendMessage("OnTriggerEnter2D", player);
		coin.SendMessage("OnTriggerEnter2D", player);
		Assert.Matches("^Sound [ab]\nSound [ab]\n$", output.ToString());
		Assert.Equal(1, Score.score);
		Run();
		Assert.DoesNotContain(coin, Engine.scene);

		// In candy mode the coin's Animator has Candy set and a touch scores 2, taking the score
		// from 1 to 3.
		GameControll.candyMode = true;
		coin = Coin(0);
		Assert.True(coin.GetComponent<Animator>().GetBool("Candy"));
		coin.SendMessage("OnTriggerEnter2D", player);
		Assert.Equal(3, Score.score);

		coin = Coin(0);
		coin.SendMessage("OnTriggerEnter2D", Place("Ground").AddComponent<Collider2D>());
		Assert.DoesNotContain(Coin(-36), Engine.scene);
		Assert.DoesNotContain(coin, Engine.scene);
		Assert.Equal(3, Score.score);
	}

	[Fact]
	public void AReleaseSpendsALoadedJumpAndTheGroundGivesThemBack() {
		var player = Place("Player");
		var body = player.AddComponent<Rigidbody2D>();
		player.AddComponent<PlayerMovement>();
		player.AddComponent<jumpIcons>().player_go = player.transform;
		// The release frame is the only one where GetMouseButtonUp is true, so the jump fires
		// there.
		string Jump(int held) {
			Input.mouseHeld = true;
			Run(held);
			Input.mouseHeld = false;
			return Run();
		}
		Assert.Equal(3, Boxes(Run()));
		// 15 held frames load 15 × 0.02 / 1.5 = 0.2: force 200 adds 200 × 0.02 = 4 to y; 100
		// frames clamp the load to 1, adding 20 for 24.
		Assert.Equal(2, Boxes(Jump(15)));
		Assert.Equal(4, body.velocity.y, 3);
		Jump(100);
		Assert.Equal(24, body.velocity.y, 3);
		// The third jump leaves none, so no boxes show and a fourth release changes nothing.
		Assert.Equal(0, Boxes(Jump(1)));
		var lastJump = body.velocity;
		Jump(100);
		Assert.Equal(lastJump, body.velocity);
		player.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = Place("Ground") });
		Assert.Equal(3, Boxes(Run()));
	}

	[Fact]
	public void TheSpringLaunchesThePlayerOnlyOnce() {
		var player = Place("Player");
		var body = player.AddComponent<Rigidbody2D>();
		var spring = Place("Spring");
		spring.AddComponent<Animator>();
		spring.AddComponent<springplatform>();
		Run();
		body.velocity = new Vector2(5, -3);
		spring.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = player });
		Assert.True(spring.GetComponent<Animator>().GetBool("launch_yuki"));
		Assert.Equal(new Vector2(2, 70), body.velocity);
		spring.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = player });
		Assert.Equal(new Vector2(2, 70), body.velocity);
	}

	[Fact]
	public void TheTutorialPromptsThePressThenTheRelease() {
		var skin = new GUISkin();
		Place(null).AddComponent<tutorial>().tutoSkin = skin;
		// No prompt for 45 frames (0.9 s), then Press now at font size 40 within ten more.
		Assert.Equal(0, Boxes(Run(45)));
		Assert.Contains("Press now", Run(10));
		Assert.Equal(40, skin.box.fontSize);
		Input.mouseHeld = true;
		Assert.Equal(0, Boxes(Run()));
		Input.mouseHeld = false;
		Assert.Contains("Press now", Run());
		Input.mouseHeld = true;
		Assert.Contains("Release now!", Run(70));
		Input.mouseHeld = false;
		Assert.Equal(0, Boxes(Run()));
	}
}
