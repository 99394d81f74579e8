using UnityEngine;

[System.Serializable]
public class FruitClass {
	public GameObject 	fruitPrefab;					// the fruit thrown into the level, with its ItemToCutParams
	public float 		chance;							// chance to appear, a fraction from 0 to 1
	public int 			HP;								// Life given to the prefab, 0 keeps the prefab's own
	public bool 		isAvailable;					// is this fruit used in the level
}
