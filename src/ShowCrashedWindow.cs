/*
 * Opens the crash results window with a 0.1 second fade-in and upward slide, reading the best
 * score from this object's x position and the latest score from y. On its first frame, found by
 * the menu being inactive, it shows the menu and fills the digit textures. Later frames only
 * animate alpha and position. At the end it switches itself off and enables butt1.
 */
using UnityEngine;

public class ShowCrashedWindow : MonoBehaviour {

	public GUITexture back;
	public GUITexture butt1;
	public GUITexture butt2;
	public GUITexture score1;
	public GUITexture score2;
	public GUITexture score3;
	public GUITexture score4;
	public GUITexture bestScore1;
	public GUITexture bestScore2;
	public GUITexture bestScore3;
	public GUITexture bestScore4;
	public Texture noHighscore;
	public Texture highscore;
	public GameObject menu;
	public GameObject showBackButton;
	public GameObject clear;

	public Texture n0;
	public Texture n1;
	public Texture n2;
	public Texture n3;
	public Texture n4;
	public Texture n5;
	public Texture n6;
	public Texture n7;
	public Texture n8;
	public Texture n9;
	public Texture nEmpty;

	private float time;
	private Color kolor;
	private Color kolorNo;
	private string score;
	private Texture[] Numbers;
	private float speedsec = 0.1f;

	void Start () {
		time = speedsec;
		kolor = Color.gray;
		kolorNo = Color.black;
		Numbers = new Texture[11];
		Numbers[0] = n0;
		Numbers[1] = n1;
		Numbers[2] = n2;
		Numbers[3] = n3;
		Numbers[4] = n4;
		Numbers[5] = n5;
		Numbers[6] = n6;
		Numbers[7] = n7;
		Numbers[8] = n8;
		Numbers[9] = n9;
		Numbers[10] = nEmpty;
	}

	void Update () {
		// The menu stays active after the animation, so this setup runs again only if something
		// else hides the menu before the next activation.
		if(!menu.activeSelf){
			menu.SetActive(true);
			// A new record draws only the current score, hides the best-score digits and uses the
			// highscore background. Equal scores take the other branch.
			if(transform.position.y > transform.position.x){
				SetScoreFun((int)transform.position.y, score1, score2, score3, score4);
				bestScore1.gameObject.SetActive(false);
				bestScore2.gameObject.SetActive(false);
				bestScore3.gameObject.SetActive(false);
				bestScore4.gameObject.SetActive(false);
				back.texture = highscore;
			}
			else{
				// Otherwise both the best and the current score are drawn, on the noHighscore
				// background.
				SetScoreFun((int)transform.position.x, bestScore1, bestScore2, bestScore3, bestScore4);
				SetScoreFun((int)transform.position.y, score1, score2, score3, score4);
				bestScore1.gameObject.SetActive(true);
				bestScore2.gameObject.SetActive(true);
				bestScore3.gameObject.SetActive(true);
				bestScore4.gameObject.SetActive(true);
				back.texture = noHighscore;
			}
			showBackButton.SetActive(true);
			clear.SetActive(true);
		}
		time -= Time.deltaTime;
		if(time < 0){
			time = 0;
			this.gameObject.SetActive(false);
			butt1.gameObject.SetActive(true);
		}
		// The background and butt2 fade in grey and the digits fade in black, all from alpha 0 to
		// 0.5.
		kolor.a = (1 - time/speedsec) * 0.5f;
		kolorNo.a = (1 - time/speedsec) * 0.5f;
		back.color = kolor;
		butt2.color = kolor;
		score1.color = kolorNo;
		score2.color = kolorNo;
		score3.color = kolorNo;
		score4.color = kolorNo;
		bestScore1.color = kolorNo;
		bestScore2.color = kolorNo;
		bestScore3.color = kolorNo;
		bestScore4.color = kolorNo;
		// The menu y moves from 0.4 to 0.5, so at time 0.05 it is 0.45.
		menu.transform.position = new Vector3(menu.transform.position.x, 0.5f - (time / speedsec) * 0.1f, menu.transform.position.z);
		// Resetting time lets the next activation replay the animation from the start.
		if(time < 0.000000001f){
			time = speedsec;
		}
	}
	/// <summary>
	/// Uses the same digit layout as SetScore: Num1 is the ones place, leading places get blank
	/// index 10, and score[k] - 48 maps a digit character to its texture. For example, 305 becomes
	/// blank, 3, 0, 5.
	/// </summary>
	void SetScoreFun(int best, GUITexture Num1, GUITexture Num2, GUITexture Num3, GUITexture Num4){
		if(best<1000){
			Num4.texture = Numbers[10];
			if(best<100){
				Num3.texture = Numbers[10];
				if(best<10){
					Num2.texture = Numbers[10];
					Num1.texture = Numbers[best];
				}
				else{
					score = best.ToString();
					Num2.texture = Numbers[score[0]-48];
					Num1.texture = Numbers[score[1]-48];
				}
			}
			else{
				score = best.ToString();
				Num3.texture = Numbers[score[0]-48];
				Num2.texture = Numbers[score[1]-48];
				Num1.texture = Numbers[score[2]-48];
			}
		}
		else{
			score = best.ToString();
			Num4.texture = Numbers[score[0]-48];
			Num3.texture = Numbers[score[1]-48];
			Num2.texture = Numbers[score[2]-48];
			Num1.texture = Numbers[score[3]-48];
		}
	}
}
