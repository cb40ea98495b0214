/*
 * Keeps one digit per dial and shows it by indexing _NumberSprites with that digit. The sprite
 * array therefore needs ten sprites in digit order.
 */
using UnityEngine;
using UnityEngine.UI;

public class Safe : MonoBehaviour {

	public Sprite[] _NumberSprites;

	public int[] _CurrentNumbers;

	public GameObject[] _Numbers;

	public void Plus (int num) 
	{
		// Wraps around: 9 plus one becomes 0, and in Minus 0 minus one becomes 9.
		if (_CurrentNumbers [num] == 9) {
			_CurrentNumbers [num] = 0;
		} else {
			_CurrentNumbers [num] += 1;
		}
		_Numbers [num].transform.GetComponent<Image> ().overrideSprite = _NumberSprites [_CurrentNumbers [num]];
	}

	public void Minus (int num)
	{
		if (_CurrentNumbers [num] == 0) {
			_CurrentNumbers [num] = 9;
		} else {
			_CurrentNumbers [num] -= 1;
		}
		_Numbers [num].transform.GetComponent<Image> ().overrideSprite = _NumberSprites [_CurrentNumbers [num]];
	}
}
