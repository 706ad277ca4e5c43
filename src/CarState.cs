/*
 * Sits on the player car. It counts collisions into the PlayerPrefs key tempCrash, which
 * CarToPoint turns into the life slider and a crash-limit loss. It also ends the run when the car
 * drops below a height set per level, using the ToLevel value read once in Start.
 */
using UnityEngine;

public class CarState : MonoBehaviour
{
	public int ToLevel;

	void Start()
	{
		this.ToLevel = PlayerPrefs.GetInt ("ToLevel");
		// A new run starts with no crashes; CarToPoint ends it at 20.
		PlayerPrefs.SetInt ("tempCrash", 0);
	}

	void OnCollisionEnter(Collision collision)
	{
		// Every new contact counts once, whatever the car hits.
		PlayerPrefs.SetInt ("tempCrash", PlayerPrefs.GetInt ("tempCrash") + 1);
	}

    void Update()
    {
		// Levels 21 to 40 use the same height limits as levels 1 to 20, so level n+20 shares level
		// n's limit; for level 3 the run ends once y is 130 or lower. Other level values match no
		// case and never end the run here. GameOver is called on every frame the car stays below
		// the limit, and CarToPoint ignores every call after the first.
		switch (ToLevel) {
		    case 1:case 21:if (this.transform.position.y <= 100) { GameOver (); } break;
		    case 2:case 22:if (this.transform.position.y <= 230) { GameOver (); } break;
		    case 3:case 23:if (this.transform.position.y <= 130) { GameOver (); } break;
		    case 4:case 24:if (this.transform.position.y <= 170) { GameOver (); } break;
		    case 5:case 25:if (this.transform.position.y <= 270) { GameOver (); } break;
			case 6:case 26:if (this.transform.position.y <= 120) { GameOver (); } break;
			case 7:case 27:if (this.transform.position.y <= 160) { GameOver (); } break;
			case 8:case 28:if (this.transform.position.y <= 170) { GameOver (); } break;
			case 9:case 29:if (this.transform.position.y <= 160) { GameOver (); } break;
			case 10:case 30:if (this.transform.position.y <= 230) { GameOver (); } break;
			case 11:case 31:if (this.transform.position.y <= 220) { GameOver (); } break;
			case 12:case 32:if (this.transform.position.y <= 300) { GameOver (); } break;
			case 13:case 33:if (this.transform.position.y <= 270) { GameOver (); } break;
			case 14:case 34:if (this.transform.position.y <= 220) { GameOver (); } break;
			case 15:case 35:if (this.transform.position.y <= 290) { GameOver (); } break;
			case 16:case 36:if (this.transform.position.y <= 180) { GameOver (); } break;
			case 17:case 37:if (this.transform.position.y <= 230) { GameOver (); } break;
			case 18:case 38:if (this.transform.position.y <= 230) { GameOver (); } break;
			case 19:case 39:if (this.transform.position.y <= 100) { GameOver (); } break;
			case 20:case 40:if (this.transform.position.y <= 250) { GameOver (); } break;
        }
    }
 
    public void GameOver()
    {
        GameObject.Find("GAME_SETTINGS").GetComponent<CarToPoint>().GameOver();
    }
}
