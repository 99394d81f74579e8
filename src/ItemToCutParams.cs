using UnityEngine;

public class ItemToCutParams : MonoBehaviour {
	public int Life;									// life of the item, LevelParams writes FruitClass.HP here
}
