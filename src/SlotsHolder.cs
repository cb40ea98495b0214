/*
 * Wins when every child slot holds an item whose name equals the slot's name, and calls Wrong
 * otherwise.
 */
using UnityEngine;

public class SlotsHolder : MonoBehaviour {
	
	public bool Check ()
	{
		// An empty slot or a mismatched first child fails at once; with no slots at all the check
		// passes.
		for (int c = 0; c < transform.childCount; c++) {
			if (transform.GetChild (c).childCount == 0) {
				return false;
			}
			if (transform.GetChild (c).name != transform.GetChild (c).transform.GetChild (0).name) {
				return false;
			}
		}
		return true;
	}

	public void Finish ()
	{
		if (Check ()) {
			Win ();
		} else {
			Lose ();
		}
	}

	void Lose ()
	{
		Game_Controller.instance.Wrong();		
	}

	void Win ()
	{
		Game_Controller.instance.NextStage();		
	}

}
