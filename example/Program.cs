// Plays the engine's part with the stand-ins of stubs/: builds what a scene would hold, sends the
// messages that Unity and NGUI send and prints what the scripts leave behind.
// Usage: dotnet run --project example -- [mode] [scene] [stars] [x,y | x,y,TouchPhase]...
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program {

	/// <summary>
	/// Each fruit's prefab starts with Life 1, so the Life printed after the click shows whether
	/// the fruit's HP was written over it. Apple's HP of 0 and Watermelon's isAvailable false are
	/// the cases the menu tests expect to leave Life at 1.
	/// </summary>
	static FruitClass Fruit(string name, float chance, int hp, bool isAvailable) {
		GameObject prefab = new GameObject(name);
		prefab.AddComponent<ItemToCutParams>().Life = 1;
		return new FruitClass { fruitPrefab = prefab, chance = chance, HP = hp, isAvailable = isAvailable };
	}

	static string Show(Vector3 v) {
		return $"({v.x:0.00}, {v.y:0.00}, {v.z:0.00})";
	}

	public static void Main(string[] args) {
		// This fixes '.' as the decimal separator, so float.Parse reads point arguments such as
		// 12.5,300 the same in every culture and the printed floats also use '.'.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		// Camera.main is static and must exist before any frame. With this camera at z -10 on the
		// 1280 x 720 screen, a mouse at (1280, 720) is expected to put the pointer at (10.26,
		// 5.77, 0).
		Camera.main = new GameObject("Main Camera").AddComponent<Camera>();
		Camera.main.transform.localPosition = new Vector3(0, 0, -10);

		// The menu button, clicked.
		GameObject button = new GameObject("Button");
		LevelParams levelParams = button.AddComponent<LevelParams>();
		levelParams.minSpawn = 2;
		levelParams.maxSpawn = 6;
		levelParams.isBombOn = true;
		levelParams.isChestOn = false;
		levelParams.levelCoins = 100;
		levelParams.starCoins = 20;
		levelParams.fruits = new[] {
			Fruit("Apple", 0.4f, 0, true), Fruit("Plum", 0.2f, 2, true),
			Fruit("Watermelon", 0.05f, 5, false), Fruit("Pineapple", 0.2f, 3, true) };
		LoadLevelByName load = button.AddComponent<LoadLevelByName>();
		// Enum.Parse throws ArgumentException for a name that is not a LevelState. With no
		// arguments, the click is a Classic button for Level1.
		load.levelType = args.Length > 0 ? Enum.Parse<LoadLevelByName.LevelState>(args[0]) : LoadLevelByName.LevelState.Classic;
		load.levelName = args.Length > 1 ? args[1] : "Level1";
		// SendMessage calls OnClick on each of the button's MonoBehaviours that has one, in the
		// order they were added.
		button.SendMessage("OnClick");

		Console.WriteLine("loaded scene " + SceneManager.GetActiveScene().name);
		Console.WriteLine($"levelType {LanguageDataConnector.levelType}, isArcade {LanguageDataConnector.isArcade}, storyMode {LanguageDataConnector.storyMode}, bombEnds {LanguageDataConnector.bombEnds}, loadLevelName {LanguageDataConnector.loadLevelName ?? "none"}");
		Console.WriteLine($"spawnRate {LanguageDataConnector.spawnRate}, minFruits {LanguageDataConnector.minFruits}, maxFruits {LanguageDataConnector.maxFruits}, bombOn {LanguageDataConnector.bombOn}, chestOn {LanguageDataConnector.chestOn}");
		Console.WriteLine($"timerOn {LanguageDataConnector.timerOn}, timerMode {LanguageDataConnector.timerMode}, levelCoins {LanguageDataConnector.levelCoins}, starCoins {LanguageDataConnector.starCoins}");
		Console.WriteLine($"oneStar {LanguageDataConnector.oneStar}, twoStars {LanguageDataConnector.twoStars}, threeStars {LanguageDataConnector.threeStars}, powerMod {LanguageDataConnector.powerMod}, xPower {LanguageDataConnector.xPower}");
		// This guards the printout against a click that left fruits unset, which would otherwise
		// throw in the foreach.
		if(LanguageDataConnector.fruits == null) {
			Console.WriteLine("fruits none");
		} else {
			foreach(FruitClass fruit in LanguageDataConnector.fruits) {
				Console.WriteLine($"fruit {fruit.fruitPrefab.name}, chance {fruit.chance}, Life {fruit.fruitPrefab.GetComponent<ItemToCutParams>().Life}");
			}
		}

		// The swipe: one frame a point.
		GameObject pointer = new GameObject("Pointer");
		// Both components are needed here, because the frame printout reads them through
		// GetComponent, which returns null when a component is absent.
		pointer.AddComponent<LineRenderer>();
		pointer.AddComponent<BoxCollider>();
		GameObject player = new GameObject("Player");
		AudioSource audio = player.AddComponent<AudioSource>();
		TouchControls controls = player.AddComponent<TouchControls>();
		controls.pointer = pointer;
		controls.swingSfx = new AudioClip { length = 0.2f };
		controls.pointsLabel = new GameObject("Label").AddComponent<UILabel>();
		// Start runs once before the first frame. It is expected to zero the points and turn the
		// pointer's collider off.
		player.SendMessage("Start");
		Time.deltaTime = 0.1f;
		// Points begin at args[3], after mode, scene and stars, and each point is one frame of 0.1
		// s.
		for(int i = 3; i < args.Length; i++) {
			string[] point = args[i].Split(',');
			Input.mousePosition = new Vector3(float.Parse(point[0]), float.Parse(point[1]), 0);
			Input.mousePresent = point.Length < 3;
			// An x,y point is a mouse frame with no touches. An x,y,Phase point turns the mouse
			// off and reports one touch in that phase, for example 640,360,Ended.
			Input.touches = point.Length < 3 ? new Touch[0] : new[] { new Touch { phase = Enum.Parse<TouchPhase>(point[2]) } };
			player.SendMessage("Update");
			Console.WriteLine($"frame {args[i]}: pointer {Show(pointer.transform.localPosition)}, collider {(pointer.GetComponent<BoxCollider>().enabled ? "on" : "off")}, trail {pointer.GetComponent<LineRenderer>().positions.Length} points, swings {audio.played.Count}, label {controls.pointsLabel.text}");
		}

		// The level's shared values, sent Update.
		GameObject data = new GameObject("Data");
		data.AddComponent<LanguageDataConnector>();
		// lastStars must be set before Update. A missing stars argument means 0, which is expected
		// to leave completed false.
		LanguageDataConnector.lastStars = args.Length > 2 ? int.Parse(args[2]) : 0;
		data.SendMessage("Update");
		Console.WriteLine($"lastStars {LanguageDataConnector.lastStars}, completed {LanguageDataConnector.completed}");
	}
}
