// The start: does the host's part for the scripts in src/ on the stand-in engine of stubs/UnityEngine.
// It builds the scenes' objects in build order and runs frames from typed commands, one a line.
using System;
using System.Linq;
using UnityEngine;

public static class Program {
	public static void Main () {
		Start();
		Print();
		// The loop stops on whichever comes first: Engine.quit set during a frame, the end of
		// input, or a line that trims to "quit".
		for (string line; !Engine.quit && (line = Console.ReadLine()) != null && line.Trim() != "quit";) {
			Command(line);
		}
	}

	public static void Start () {
		// Start can run more than once in one process, as the tests do, so the list is emptied
		// first to keep the build indices from growing.
		Engine.scenes.Clear();
		// Registration order fixes each scene's build index: SplashScreen 0, "1" to "3" are 1 to
		// 3, mm 4, level 5, level2 6, level3 7, Options 8 and Game Over 9. Boot loads index 0, and
		// LoadLevel(int) counts by this order.
		Scene("SplashScreen", () => Add(Make("ParseScript", "Untagged", typeof(ParseScript))));
		foreach (var level in new[] { "1", "2", "3" }) Scene(level, Level);
		// GUI.Button names a control after its texture, so these names become the menu's [play],
		// [options] and [quit] for the click command.
		Scene("mm", () => Add(Make("MainMenu", "Untagged", typeof(MainMenu))).GetComponent<MainMenu>().textures = Textures("play", "options", "quit"));
		foreach (var screen in new[] { typeof(level), typeof(level2), typeof(level3), typeof(Options) }) {
			// Each iteration of foreach has its own screen variable, so every lambda builds its
			// own type and not the last one.
			Scene(screen.Name, () => Add(Make(screen.Name, "Untagged", screen)));
		}
		Scene("Game Over", () => Add(Make("GameOver", "Untagged", typeof(GameOver))));
		Engine.Boot();
	}

	static void Scene (string name, Action build) {
		Engine.scenes.Add((name, build));
	}

	// The playable levels "1", "2" and "3".
	static void Level () {
		// The Rigidbody lets Step move the ring and report its overlaps, because a pair is checked
		// only when one side has a body.
		var ring = Add(Make("ring", "Player", typeof(Player), typeof(PlayerMovement), typeof(ringspin), typeof(Rigidbody), typeof(AudioSource), typeof(Collider)));
		ring.GetComponent<PlayerMovement>().heaalthTex = Textures("health1", "health2", "health3", "health0");
		var player = ring.GetComponent<Player>();
		// Made but not added, so this object is outside Engine.objects and gets no frames until
		// Instantiate copies it into the scene; the target and the obstacles below work the same
		// way.
		player.bloodParticle = Make("blood", "Untagged");
		player.bonusParticle = Make("bonusParticle", "Untagged");
		player.target = Make("target", "Target", typeof(TargetBoard), typeof(Collider));
		player.firework = new AudioClip { name = "firework" };
		// The tests pick prefabs by their place in this array, so chopper 0, missile 1, bird 2,
		// health 3 and bonus 4 must keep this order.
		var obstacles = new[] {
			Make("chopper", "Obstacle", typeof(MoveObstacle), typeof(ChopperBlades), typeof(Collider)),
			Make("missile", "Obstacle", typeof(Missile), typeof(Collider)),
			Make("bird", "Obstacle", typeof(Birds), typeof(Collider)),
			Make("health", "Health", typeof(AddHealth), typeof(Collider)),
			Make("bonus", "Bonus", typeof(bonus), typeof(Collider)) };
		// A collider is a box as wide as localScale, so each copy overlaps across a 2-unit cube.
		foreach (var obstacle in obstacles) obstacle.transform.localScale = new Vector3(2, 2, 2);
		Add(Make("spawner", "Untagged", typeof(SpawnObstacle))).GetComponent<SpawnObstacle>().obstacles = obstacles;
		Add(Make("floor", "Floor", typeof(Floor), typeof(Collider)), 0, 440).transform.localScale = new Vector3(40, 1, 2);
		Add(Make("building", "Untagged", typeof(Building)), 30, 450);
		Add(Make("light", "Untagged", typeof(LightRotation)), 3, 0);
		Add(Make("bonusb", "Bonus", typeof(bonusb), typeof(Collider)), 10, 100);
	}

	// An object with its parts; each empty Texture field gets a blank placeholder named after the field.
	static GameObject Make (string name, string tag, params Type[] parts) {
		var made = new GameObject(name) { tag = tag };
		foreach (var part in parts) {
			var component = made.AddComponent(part);
			// Each placeholder takes its field's name, so a button drawn with it shows up as
			// [fieldName] and can be clicked by that name.
			foreach (var field in part.GetFields().Where(f => f.FieldType == typeof(Texture))) {
				field.SetValue(component, new Texture { name = field.Name });
			}
		}
		return made;
	}

	static Texture[] Textures (params string[] names) {
		return names.Select(n => new Texture { name = n }).ToArray();
	}

	static GameObject Add (GameObject made, float x = 0, float z = 0) {
		made.transform.position = new Vector3(x, 0, z);
		Engine.objects.Add(made);
		return made;
	}

	// wait N; click NAME [N]; key KEY [N]: held for N frames, then one frame released.
	public static void Command (string line) {
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		int n = 1;
		// n starts at 1. "click play" keeps 1, while "click play 4" gives 4. A third word that is
		// not a number makes ok false. For "wait", n is read from the second word instead.
		bool ok = words.Length == 2 || words.Length == 3 && int.TryParse(words[2], out n);
		if (ok && words[0] == "wait" && words.Length == 2 && int.TryParse(words[1], out n)) {
			Frames(n);
		} else if (ok && words[0] == "click") {
			// When no control matches, Find returns the default tuple, whose name is null; the
			// next line tests for that.
			var control = Engine.screen.Find(c => c.name == words[1]);
			if (control.name == null) {
				Console.WriteLine(words[1] + " is not on the screen");
				return;
			}
			// The pointer goes to the control's centre: a rect at (100, 200) sized 50 by 20 gives
			// (125, 210).
			Engine.pointer = new Vector2(control.rect.x + control.rect.width / 2, control.rect.y + control.rect.height / 2);
			Frames(n);
			// One extra frame runs with the pointer up, so a press held for n frames is followed
			// by a frame that sees it released.
			Engine.pointer = null;
			Frames(1);
		} else if (ok && words[0] == "key" && Enum.TryParse(words[1], out KeyCode key)) {
			// GetKeyDown is true only in the first held frame, because heldBefore then holds the
			// key for the frames that follow.
			Engine.keys.Add(key);
			Frames(n);
			Engine.keys.Remove(key);
			Frames(1);
		} else {
			Console.WriteLine("commands: wait N, click NAME [N], key KEY [N], quit");
			return;
		}
		// Only commands that ran frames print the state; the help text and the not-found message
		// return early.
		Print();
	}

	static void Frames (int n) {
		for (int i = 0; i < n && !Engine.quit; i++) Engine.Frame();
	}

	static void Print () {
		Console.WriteLine("scene " + Application.loadedLevelName);
		// The screen lists the controls from the last frame's OnGUI, so the controls of a newly
		// loaded scene show up only after one more frame.
		foreach (var control in Engine.screen) Console.WriteLine("  [" + control.name + "]");
		foreach (var made in Engine.objects) {
			var p = made.transform.position;
			// With "0.##", 3.14159 prints as 3.14 and 2.0 prints as 2.
			Console.WriteLine($"  {made.name} ({p.x:0.##}, {p.y:0.##}, {p.z:0.##})");
		}
	}
}
