/*
 * Checks what clicking a level button leaves in LanguageDataConnector and the active scene for
 * each LevelState, and how LevelParams picks and prepares its fruits. Click builds a button
 * holding LevelParams and LoadLevelByName and sends it OnClick, as the engine would, and the tests
 * then read the static results. LanguageDataConnector and SceneManager keep their values in static
 * fields shared by all tests, so parallel test runs are switched off and each test first sets the
 * values it expects a click to change or keep.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MenuTests {

	static FruitClass Fruit(string name, float chance, int hp, bool isAvailable) {
		GameObject prefab = new GameObject(name);
		prefab.AddComponent<ItemToCutParams>().Life = 1;
		return new FruitClass { fruitPrefab = prefab, chance = chance, HP = hp, isAvailable = isAvailable };
	}

	// A menu button as a scene holds it, clicked the way NGUI clicks it.
	static LevelParams Click(LoadLevelByName.LevelState levelType, string levelName) {
		GameObject button = new GameObject("Button");
		LevelParams levelParams = button.AddComponent<LevelParams>();
		// Each value is distinct, so the asserts can tell which field was copied where; for
		// example, time 60 is expected back as timerMode.
		levelParams.spawnRate = 1.5f;
		levelParams.minSpawn = 2;
		levelParams.maxSpawn = 7;
		levelParams.time = 60;
		levelParams.oneStar = 0.1f;
		levelParams.twoStars = 0.2f;
		levelParams.threeStars = 0.3f;
		levelParams.powerMod = 1.2f;
		levelParams.xPower = 0.4f;
		levelParams.isBombOn = false;
		levelParams.isChestOn = false;
		levelParams.levelCoins = 100;
		levelParams.starCoins = 30;
		levelParams.fruits = new[] { Fruit("Apple", 0.4f, 0, true) };
		LoadLevelByName load = button.AddComponent<LoadLevelByName>();
		load.levelType = levelType;
		load.levelName = levelName;
		button.SendMessage("OnClick");
		return levelParams;
	}

	[Fact]
	public void ClassicButtonSetsTheLevelAndLoadsItsScene() {
		// These are preset to the opposite of what a Classic click should leave, so each assert
		// below proves that the click wrote the value.
		LanguageDataConnector.timerOn = false;
		LanguageDataConnector.storyMode = true;
		LanguageDataConnector.bombEnds = true;
		LanguageDataConnector.isArcade = true;

		LevelParams levelParams = Click(LoadLevelByName.LevelState.Classic, "Level1");

		Assert.Equal("Level1", SceneManager.GetActiveScene().name);
		Assert.Equal(1, LanguageDataConnector.levelType);
		Assert.Equal(1.5f, LanguageDataConnector.spawnRate);
		Assert.False(LanguageDataConnector.bombOn);
		Assert.False(LanguageDataConnector.chestOn);
		// The arrays are compared element by element, so this needs the very same FruitClass
		// references.
		Assert.Equal(levelParams.fruits, LanguageDataConnector.fruits);
		Assert.Equal(100, LanguageDataConnector.levelCoins);
		Assert.Equal(30, LanguageDataConnector.starCoins);
		Assert.Equal(60, LanguageDataConnector.timerMode);
		Assert.Equal(2, LanguageDataConnector.minFruits);
		Assert.Equal(7, LanguageDataConnector.maxFruits);
		Assert.Equal(0.1f, LanguageDataConnector.oneStar);
		Assert.Equal(0.2f, LanguageDataConnector.twoStars);
		Assert.Equal(0.3f, LanguageDataConnector.threeStars);
		Assert.Equal(1.2f, LanguageDataConnector.powerMod);
		Assert.Equal(0.4f, LanguageDataConnector.xPower);
		Assert.True(LanguageDataConnector.timerOn);
		Assert.False(LanguageDataConnector.storyMode);
		Assert.False(LanguageDataConnector.bombEnds);
		Assert.False(LanguageDataConnector.isArcade);
	}

	[Fact]
	public void ArcadeStoryAndDefaultButtonsSetOnlyTheirOwnValues() {
		Click(LoadLevelByName.LevelState.Arcade, "Level2");
		Assert.True(LanguageDataConnector.isArcade);

		// This is set by hand between clicks. Because it survives the Default and Story clicks,
		// those modes are shown to leave the level's spawn values alone, while isArcade stays true
		// after Default and Story turns it off.
		LanguageDataConnector.spawnRate = 0.9f;
		Click(LoadLevelByName.LevelState.Default, "Menu");
		Assert.Equal(0, LanguageDataConnector.levelType);
		Assert.Equal(0.9f, LanguageDataConnector.spawnRate);
		Assert.True(LanguageDataConnector.isArcade);
		Assert.Equal("Menu", SceneManager.GetActiveScene().name);

		Click(LoadLevelByName.LevelState.Story, "Story3");
		Assert.Equal(3, LanguageDataConnector.levelType);
		Assert.Equal("Story3", LanguageDataConnector.loadLevelName);
		Assert.False(LanguageDataConnector.isArcade);
		Assert.Equal(0.9f, LanguageDataConnector.spawnRate);
		Assert.Equal("Story3", SceneManager.GetActiveScene().name);
	}

	[Fact]
	public void LevelKeepsAvailableFruitsByChanceAndWritesTheirHP() {
		FruitClass plum = Fruit("Plum", 0.3f, 4, true);
		FruitClass banned = Fruit("Banned", 0.1f, 5, false);
		FruitClass apple = Fruit("Apple", 0.2f, 0, true);
		FruitClass pear = Fruit("Pear", 0.3f, 2, true);
		LevelParams levelParams = new GameObject("Level").AddComponent<LevelParams>();
		levelParams.fruits = new[] { plum, banned, apple, pear };

		// getFruits is expected to drop the unavailable fruit and order the rest by rising chance:
		// Apple at 0.2, then Plum and Pear at 0.3 each, in their input order.
		Assert.Equal(new[] { apple, plum, pear }, levelParams.getFruits());
		Assert.Equal(4, plum.fruitPrefab.GetComponent<ItemToCutParams>().Life);
		Assert.Equal(2, pear.fruitPrefab.GetComponent<ItemToCutParams>().Life);
		// Apple's HP of 0 and Banned's unavailability both leave the prefab's Life at 1.
		Assert.Equal(1, apple.fruitPrefab.GetComponent<ItemToCutParams>().Life);
		Assert.Equal(1, banned.fruitPrefab.GetComponent<ItemToCutParams>().Life);
	}
}
