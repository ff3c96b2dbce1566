// The start: does the engine's part for one scene of the game's scripts and prints what it shows.
using System;
using System.IO;
using System.Linq;
using UnityEngine;

new GameObject { tag = "GameController" }.AddComponent<GameControll>();
var player = Place("Player", 0);
var movement = player.AddComponent<PlayerMovement>();
var body = player.AddComponent<Rigidbody2D>();
var touch = player.AddComponent<Collider2D>();
player.AddComponent<jumpIcons>().player_go = player.transform;
var camera = Place(null, -4);
camera.AddComponent<CameraSmoothFollow>().target = player;
// GameObject's constructor puts every object in the scene; the prefab is taken out, so it gets no
// frames and only Instantiate's copies count as bombs.
var bomb = new GameObject { tag = "Bomb" };
Engine.scene.Remove(bomb);
Place(null, 30).AddComponent<BombSpawner>().bomb = new[] { bomb };
new GameObject().AddComponent<tutorial>().tutoSkin = new GUISkin();
var background = new GameObject();
background.AddComponent<SpriteRenderer>();
background.AddComponent<CandyBG>();
var candy = Place("Candy", 5);
candy.AddComponent<Candy>();
var coin = Place("Coin", 6);
coin.AddComponent<Animator>();
coin.AddComponent<AudioSource>();
coin.AddComponent<CoinScript>().coinSounds = new[] { new AudioClip { name = "coin1" }, new AudioClip { name = "coin2" } };
var spring = Place("Spring", 8);
spring.AddComponent<Animator>();
spring.AddComponent<springplatform>();
var ground = Place("Ground", 0);

// 60 frames at 0.02 s each bring the clock to 1.2 s.
Run("start", 60);
Input.mouseHeld = true;
// 75 held frames load min(75 × 0.02 / 1.5, 1) = 1, so the release frame adds 1000 × 0.02 = 20 to
// the velocity's y and spends one jump.
Run("mouse held", 75);
Input.mouseHeld = false;
Run("mouse released", 1);
// touch is the player's own Collider2D, passed as the handler's one argument.
candy.SendMessage("OnTriggerEnter2D", touch);
Run("candy touched", 1);
coin.SendMessage("OnTriggerEnter2D", touch);
Run("coin touched", 1);
spring.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = player });
Run("spring landed on", 1);
player.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = ground });
Run("ground landed on", 1);
Run("later", 300);

// y = 3 and z = -10 for every placed object; a null tag leaves it untagged.
GameObject Place(string tag, float x) {
	var placed = new GameObject { tag = tag };
	placed.transform.position = new Vector3(x, 3, -10);
	return placed;
}

// Steps the frames, showing the last one only.
void Run(string what, int frames) {
	var console = Console.Out;
	Console.SetOut(TextWriter.Null);
	// Starting at 1 runs frames - 1 silent frames, so a count of 1 prints just the one frame.
	for (int i = 1; i < frames; i++) Engine.Frame();
	Console.SetOut(console);
	Console.WriteLine($"-- {what}:");
	Engine.Frame();
	Console.WriteLine($"score {Score.score}, candy mode {GameControll.candyMode}, jumps left {movement.jumpsLeft}, " +
		$"velocity {body.velocity}, camera {camera.transform.position}, bombs {Engine.scene.Count(g => g.tag == "Bomb")}");
}
