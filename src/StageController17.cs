using UnityEngine;

/// <summary>
/// Counting stage: a correct press hides child 0 and advances the counter. Until the count reaches
/// _HowManyTimes, it swaps the visible child n for n+1 and calls CheckAdmob. Reaching the count
/// wins the stage, and a wrong press costs a life through Wrong.
/// </summary>
public class StageController17 : MonoBehaviour
	{
        public int _HowManyTimes;

        private int _ButtonPressAmount = 0;

		// Use this for initialization
        private void Start()
        {
            Game_Controller.instance.SetBGs(0);
        }

        public void Pressed(bool correct)
        {
            if (correct)
            {
                CklickManyTimes();
            }
            else
            {
                Lose();
            }
        }

        public void CklickManyTimes()
        {
            transform.GetChild(0).gameObject.SetActive(false);
            _ButtonPressAmount++;
            // Example with _HowManyTimes 3: press 1 shows child 2, press 2 shows child 3, press 3
            // wins. Presses after the win only hide child 0 again, because the counter no longer
            // equals _HowManyTimes.
            if (_ButtonPressAmount < _HowManyTimes)
            {
                transform.GetChild(_ButtonPressAmount).gameObject.SetActive(false);
                transform.GetChild(_ButtonPressAmount + 1).gameObject.SetActive(true);
                Game_Controller.instance.CheckAdmob();
            }

            if (_ButtonPressAmount == _HowManyTimes)
            {
                Win();
            }
        }

        public void Lose()
        {
            Game_Controller.instance.Wrong();
        }

        public void Win()
        {
            Game_Controller.instance.NextStage();
        }
    }
