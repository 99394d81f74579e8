/*
 * Holds per-level tuning values that are set in the Unity inspector, and turns its fruit list into
 * the fruits a level may spawn: only available ones, sorted by chance.
 */
using System.Linq;
using System.Collections.Generic;
using UnityEngine;

public class LevelParams : MonoBehaviour {

	[Range(0, 2)]
	public float spawnRate = 0.3f;

	[Range(1, 20)]
	public int minSpawn;

	[Range(1, 20)]
	public int maxSpawn = 10;

	[Range(0, 1.5f)]
	public float powerMod = 0.7f;

	[Range(0, 0.7f)]
	public float xPower = 0.7f;

	[Range(0, 1f)]
    public float oneStar = 0.25f;

	[Range(0, 1f)]
    public float twoStars = 0.5f;

	[Range(0, 1f)]
    public float threeStars = 0.75f;

	public int time = 90;

	[Header("Fruits")]
	public FruitClass[] fruits;

	[Header("Additional scene items")]
	public bool isBombOn;
	public bool isChestOn;

	public GameObject[] unlocked;

	[Header("Medals coins")]
	public int levelCoins;
	public int starCoins;

	public FruitClass[] getAvailable(FruitClass[] items) {
		List<FruitClass> available = new List<FruitClass>();

		foreach(FruitClass item in items) {
			if(item.isAvailable) {
				if(item.HP > 0) {
					// Writes HP onto the prefab's own ItemToCutParams component, so objects
					// created from that prefab afterwards start with this Life.
					item.fruitPrefab.GetComponent<ItemToCutParams>().Life = item.HP;
				}
				available.Add(item);
			}
		}

		// OrderBy sorts ascending, so chances 0.5 and 0.1 come out as 0.1 first.
		return available.OrderBy(x => x.chance).ToArray();
	}

	public FruitClass[] getFruits() {
		return getAvailable(fruits);
    }
}
