using UnityEngine;
	
/// <summary>
/// Every field is static, so one copy is shared by all scripts and kept across scene loads until
/// something reassigns it. Per-round counters carry over unless they are reset.
/// </summary>
public class LanguageDataConnector : MonoBehaviour {
	
	public static int 		dmg;
	public static int 		levelNo = 0; 						// 0 if arcade mode selected, 1 to n in story mode
	public static int 		levelType; 							// what type of level must be generated after loading (0 - 2xx)
	public static bool 		timerOn = true; 					// is timer present this level
	public static bool 		bombEnds = false; 					// is destroying a bomb ending a game
	public static FruitClass[] fruits; 							// description of fruits and ponts for it they give
	public static bool 		endLevel = false; 					// is the round ending
	public static bool 		bombOn = true; 						// is bomb appearing in game - same with other features
	public static bool 		chestOn = true;
	public static int 		timerMode = 5;
	public static bool 		storyMode = false;
	public static float 	bonusTimer = 0.0f;
	public static bool 		blockBonus = false; 				// if obtaining a bonus was unavailable - for hammer, chest and bomb at start
	public static int 		maxScore = 0;
	public static int 		lastStars = 0;
	
	public static bool 		pause = false;
	public static bool 		completed = false;
	public static int 		levelCoins = 40; 					// how many coins get for collecting all trophies
	public static int 		starCoins = 40; 					// how many coins get for
	/// <summary>
	/// Fractions, not percentages. The three thresholds rise from 0.25 to 0.50 to 0.75.
	/// </summary>
	public static float 	oneStar = 0.25f; 					// % of levelCoins points needed for star
	public static float 	twoStars = 0.50f;
	public static float 	threeStars = 0.75f;

	public static float 	spawnRate;
	public static bool 		blockDispender = true; 				// if timer is end - dispenser can't throw next fruit
	public static bool 		blockSpawner = false; 				// if next level is loaded - spawner don't send fruits
	public static int 		spawnLimit;
	public static int 		destroyCounter = 0; 				// how many fruits should be destroyed
	public static int 		spawnAmount = 0; 					// how many fruits should be send by spawner
	public static bool 		isArcade = false; 					// if arcade mode selected, otherwise - story mode
	
	public static int 		actualScore = 0; 					// amount of player's points
	public static int 		minFruits = 0; 						// type of fruit interval
	public static int 		maxFruits = 10;
	/// <summary>
	/// Chances are fractions from 0 to 1, so 1.0f / 100.0f is 0.01, a 1% chance. The float literals
	/// matter: integer 1 / 100 would give 0.
	/// </summary>
	public static float 	bombChance = 1.0f / 100.0f; 			// chance to bomb appear
	public static float 	chestChance = 1.0f / 100.0f; 		// chance to chest appear
	/// <summary>
	/// 40.0f / 100.0f gives 0.4, a 40% chance.
	/// </summary>
	public static float 	fruitChance = 40.0f / 100.0f; 		// chance to fruit appear
	public static float 	megaFruitChance = 1.0f / 100.0f; 	// chance to watermelon appear
	public static float 	freezeFruitChance = 1.0f / 100.0f; 	// chance to freeze item appear
	
	public static string 	loadLevelName;
	public static float 	fruitForce; 						// power of throwing fruit - linear
	public static float 	bombFreq;							// power of throwing bomb - sinusoidal wave
	public static float 	chestFreq;							// power of throwing chest - sinusoidal wave
	/// <summary>
	/// A static Vector3 shared by all readers, so assigning a new vector changes gravity
	/// everywhere.
	/// </summary>
	public static Vector3 	gravity = new Vector3( 0, -4, 0 ); 	// defined gravity in level
	public static float 	xPower = 0.05f;						// mod of fruit power in x direction - sinusoidal wave
	public static float 	powerMod = 0.7f; 					// max bomb and chest power amplitude
	
	public static int 		fruitsKilled = 0; 					// count of killed fruits in game
	public static int 		sameFruitsInARowKilled = 0; 		// count of killed fruits of same type
	public static int 		chestsKilled = 0;					// count of killed chests
	public static int 		pointsNo = 0; 						// number of earned points
	public static int 		plumsKilledInOneRound = 0; 			// count of killed plums in one round
	public static int 		comboNo = 0; 						// fruits killed so far in one round
	public static int 		applesKilledInOneRound = 0; 		// count of killed apples in one round
	public static int 		bombsKilledInOneRound = 0; 			// count of killed bombs in one round
	public static bool		killedPinapple = false; 			// if pinapple was killed in this round
	public static bool		killedWatermelonAfterPinapple = false; // if watermelon was killed after pinapple
	public static int		killedFruitsInOneRound = 0;
	public static int 		highscore = 0;

	/// <summary>
	/// completed is recomputed from lastStars on every call, so any positive star count sets it and
	/// zero or below clears it. A value written straight to completed lasts only until the next
	/// call.
	/// </summary>
	void Update() {
		if( lastStars > 0 ) {
			completed = true;
		} else {
			completed = false;
		}
	}	
}
