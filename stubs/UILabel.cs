// Stand-in for NGUI's UILabel, an Asset Store package that cannot be had here: it holds the text it
// is given and draws nothing.
using UnityEngine;

public class UILabel : MonoBehaviour {
	public string text;
}
