/*
 * Sets up a menu screen from saved PlayerPrefs in a single pass. Start fills the digit texture
 * table. The first Update then picks the stage background and the visible difficulty buttons from
 * the unlocked count, draws each difficulty's best score as four digit textures, and shows the
 * first-play object when that flag is 0. It also marks the saved steering mode and deactivates
 * itself, and a later enable repeats the pass with fresh values.
 */
using UnityEngine;

public class LoadGame : MonoBehaviour {

	public Texture back0,back1,back2,back3,back4,back5;
	public GameObject back;
	public GameObject diff1,diff2,diff3,diff4,diff5;
	public GUITexture EasyScoreNo1,EasyScoreNo2,EasyScoreNo3,EasyScoreNo4,MediumScoreNo1,MediumScoreNo2,MediumScoreNo3,MediumScoreNo4,HardScoreNo1,HardScoreNo2,HardScoreNo3,HardScoreNo4,ExpertScoreNo1,ExpertScoreNo2,ExpertScoreNo3,ExpertScoreNo4,InsaneScoreNo1,InsaneScoreNo2,InsaneScoreNo3,InsaneScoreNo4;
	public Texture No0,No1,No2,No3,No4,No5,No6,No7,No8,No9,NoEmpty;
	public GameObject firstPlay;
	public GameObject joystick, buttons, tilt, keyboard;
	public Texture joystick_tex, joystick_passed, buttons_tex, buttons_passed, tilt_tex, tilt_passed, keyboard_tex, keyboard_passed;
	public GameObject steer1, steer2, steer3, steer4;
	/// <summary>
	/// Digit textures by value: indexes 0 to 9 hold the digits and index 10 holds the blank used
	/// for leading slots.
	/// </summary>
	private Texture[] Numbers;
	private int i;
	private string score;

	void Start () 
	{
		Numbers = new Texture[11];
		Numbers[0]=No0;
		Numbers[1]=No1;
		Numbers[2]=No2;
		Numbers[3]=No3;
		Numbers[4]=No4;
		Numbers[5]=No5;
		Numbers[6]=No6;
		Numbers[7]=No7;
		Numbers[8]=No8;
		Numbers[9]=No9;
		Numbers[10] = NoEmpty;
	}
	void Update () 
	{
		// PlayerPrefs.GetInt returns 0 for a missing key, so a fresh install shows back0, no
		// difficulty buttons, a single 0 for each score and the first-play object.
		LoadStages(PlayerPrefs.GetInt("Unlocked Stages"));

		SetScore(PlayerPrefs.GetInt("Easy Score"), EasyScoreNo1, EasyScoreNo2, EasyScoreNo3, EasyScoreNo4);
		SetScore(PlayerPrefs.GetInt("Medium Score"), MediumScoreNo1, MediumScoreNo2, MediumScoreNo3, MediumScoreNo4);
		SetScore(PlayerPrefs.GetInt("Hard Score"), HardScoreNo1, HardScoreNo2, HardScoreNo3, HardScoreNo4);
		SetScore(PlayerPrefs.GetInt("Expert Score"), ExpertScoreNo1, ExpertScoreNo2, ExpertScoreNo3, ExpertScoreNo4);
		SetScore(PlayerPrefs.GetInt("Insane Score"), InsaneScoreNo1, InsaneScoreNo2, InsaneScoreNo3, InsaneScoreNo4);

		if(PlayerPrefs.GetInt("First Play")==0)
			firstPlay.SetActive(true);

		SetSteering(PlayerPrefs.GetInt("Steering"));

		// Turning itself off makes the whole setup run once per enable instead of every frame.
		this.gameObject.SetActive(false);
	}
	
	/// <summary>
	/// Maps the unlocked count to a background and a prefix of the five difficulty objects. A count
	/// of 0 shows back0 and none of them, n from 1 to 4 shows back n and diff1 to diff n, and 5 or
	/// more shows back5 and all five; a negative count takes the else branch and looks like 1.
	/// </summary>
	private void LoadStages(int i)
	{
		if(i < 2) 
		{
			if(i == 0)
			{
				back.guiTexture.texture = back0;
				
				diff1.SetActive(false);
				diff2.SetActive(false);
				diff3.SetActive(false);
				diff4.SetActive(false);
				diff5.SetActive(false);
			}
			else
			{
				back.guiTexture.texture=back1;
				
				diff1.SetActive(true);
				diff2.SetActive(false);
				diff3.SetActive(false);
				diff4.SetActive(false);
				diff5.SetActive(false);
			}
		}
		else
		{
			if(i < 4)
			{
				if (i == 2)
				{	
					back.guiTexture.texture = back2;
					
					diff1.SetActive(true);
					diff2.SetActive(true);
					diff3.SetActive(false);
					diff4.SetActive(false);
					diff5.SetActive(false);
				}
				else
				{
					back.guiTexture.texture=back3;
					
					diff1.SetActive(true);
					diff2.SetActive(true);
					diff3.SetActive(true);
					diff4.SetActive(false);
					diff5.SetActive(false);
				}
			}
			else
			{
				if (i == 4)
				{
					back.guiTexture.texture = back4;
					
					diff1.SetActive(true);
					diff2.SetActive(true);
					diff3.SetActive(true);
					diff4.SetActive(true);
					diff5.SetActive(false);
				}
				else
				{
					back.guiTexture.texture=back5;
					
					diff1.SetActive(true);
					diff2.SetActive(true);
					diff3.SetActive(true);
					diff4.SetActive(true);
					diff5.SetActive(true);
				}
			}
		}
	}
	/// <summary>
	/// Writes best right-aligned into four slots, with Num1 as the ones digit and Num4 as the
	/// thousands, and gives unused leading slots the blank texture. For example, 57 leaves Num4 and
	/// Num3 blank and sets Num2 to 5 and Num1 to 7.
	/// </summary>
	private void SetScore(int best, GUITexture Num1, GUITexture Num2, GUITexture Num3, GUITexture Num4)
	{
		if (best < 1000)
		{
			Num4.texture = Numbers[10];

			if (best<100)
			{
				Num3.texture = Numbers[10];
				
				if (best<10)
				{
					Num2.texture = Numbers[10];
					Num1.texture =  Numbers[best];
				}
				else
				{
					score=best.ToString();
					
					Num2.texture = Numbers[int.Parse(score[0].ToString())];
					Num1.texture = Numbers[int.Parse(score[1].ToString())];
				}
			}
			else
			{
				score=best.ToString();
				
				Num3.texture = Numbers[int.Parse(score[0].ToString())];
				Num2.texture = Numbers[int.Parse(score[1].ToString())];
				Num1.texture = Numbers[int.Parse(score[2].ToString())];
			}
		}
		else
		{
			// A score of 10000 or more fills the four slots with its first four digits.
			score=best.ToString();
			
			Num4.texture = Numbers[int.Parse(score[0].ToString())];
			Num3.texture = Numbers[int.Parse(score[1].ToString())];
			Num2.texture = Numbers[int.Parse(score[2].ToString())];
			Num1.texture = Numbers[int.Parse(score[3].ToString())];
		}
	}

	/// <summary>
	/// Resets all four steering icons to their normal textures, then for state 1 to 4 swaps one
	/// icon to its passed texture and activates the matching steer object. Any other state leaves
	/// every icon normal, and no steer object is ever deactivated here.
	/// </summary>
	private void SetSteering(int state)
	{
		joystick.guiTexture.texture = joystick_tex;
		buttons.guiTexture.texture = buttons_tex;
		tilt.guiTexture.texture = tilt_tex;
		keyboard.guiTexture.texture = keyboard_tex;

		if (state == 1)
		{
			joystick.guiTexture.texture = joystick_passed;
			steer1.SetActive(true);
		}

		if (state == 2)
		{
			buttons.guiTexture.texture = buttons_passed;
			steer2.SetActive(true);
		}

		if (state == 3)
		{
			tilt.guiTexture.texture = tilt_passed;
			steer3.SetActive(true);
		}

		if (state == 4)
		{
			keyboard.guiTexture.texture = keyboard_passed;
			steer4.SetActive(true);
		}
}
}
