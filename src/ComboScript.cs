/*
 * Combo categories; ComboIndicatorScript stores each value as an index into comboTypes.
 */
using UnityEngine;

public class ComboScript : MonoBehaviour
{
	public enum eComboTypes
	{
		Stunt = 0,
		Hoop = 1,
		Jump = 2,
		Smash = 3,
	};
}
