/*
 * Draws two four-digit numbers with digit textures, taking the best score from this object's x
 * position and the current score from y. It draws for a single frame per activation, then switches
 * itself off.
 */
using UnityEngine;

public class SetScore : MonoBehaviour {

	public GUITexture no1;
	public GUITexture no2;
	public GUITexture no3;
	public GUITexture no4;
	public GUITexture bestNo1;
	public GUITexture bestNo2;
	public GUITexture bestNo3;
	public GUITexture bestNo4;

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
	
	Texture[] Numbers;
	int i;
	string score;

	void Start () {
		// Indexes 0 to 9 hold the digit textures, and index 10 holds the blank used for leading
		// places.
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
		SetScoreFun((int)transform.position.x, bestNo1, bestNo2, bestNo3, bestNo4);
		SetScoreFun((int)transform.position.y, no1, no2, no3, no4);
		this.gameObject.SetActive(false);
	}

	/// <summary>
	/// Num1 gets the ones digit and Num4 the thousands, and unused leading places get the blank, so
	/// 47 shows blank, blank, 4, 7. The branches cover 0 to 9999.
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
					// Subtracting 48, the character code of '0', turns a digit character into its
					// index.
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
