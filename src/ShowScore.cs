/*
 * Shows the number held in this object's local x position as digit images, then fades them in. On
 * the first Update it clears every digit slot and fills the slots that suit the number's length.
 * Over the next 0.05 seconds it raises alpha to 0.5 and slides the panel up into place. A final
 * frame snaps everything to its end values and disables the object.
 */
using UnityEngine;

public class ShowScore : MonoBehaviour {
	
	public GUITexture no1;
	public GUITexture no2;
	public GUITexture no3;
	public GUITexture no21;
	public GUITexture no22;
	public GUITexture no23;
	public GUITexture no24;
	public GameObject panel;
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
	
	string score;
	float speedsec=0.05f;
	float time;
	Color kolor;
	/// <summary>
	/// False means the digits for this showing have not been laid out yet; it is set false again
	/// before the object disables itself.
	/// </summary>
	bool set;
	Texture[] Numbers;
	
	// Use this for initialization
	void Start () {
		
		// Index i holds the texture for digit i, with slot 10 for the blank image.
		Numbers=new Texture[11];
		Numbers[0]=n0;
		Numbers[1]=n1;
		Numbers[2]=n2;
		Numbers[3]=n3;
		Numbers[4]=n4;
		Numbers[5]=n5;
		Numbers[6]=n6;
		Numbers[7]=n7;
		Numbers[8]=n8;
		Numbers[9]=n9;
		Numbers[10]=nEmpty;
		set=false;
		kolor=Color.black;
	}
	
	// Update is called once per frame
	void Update () {
		if(set==false)
		{ 
			no1.texture=no2.texture=no3.texture=no21.texture=no22.texture=no23.texture=no24.texture=nEmpty;
			// All slots are hidden and blanked because each branch fills only some of them.
			no1.color=no2.color=no3.color=no21.color=no22.color=no23.color=no24.color=Color.clear;
			// Expects x to be a whole number from 0 to 9999, so every character of its string is a
			// digit.
			if(transform.localPosition.x>999)
			{
				score=transform.localPosition.x.ToString();
				// Subtracting 48, the character code of '0', turns a digit character into its
				// index; for x=1234, no21 through no24 get n1, n2, n3 and n4.
				no21.texture=Numbers[score[0]-48];
				no22.texture=Numbers[score[1]-48];
				no23.texture=Numbers[score[2]-48];
				no24.texture=Numbers[score[3]-48];
				
			}
			else if(transform.localPosition.x>99){
				score=transform.localPosition.x.ToString();
				no1.texture=Numbers[score[0]-48];
				no2.texture=Numbers[score[1]-48];
				no3.texture=Numbers[score[2]-48];
			}
			else if(transform.localPosition.x>9){
				score=transform.localPosition.x.ToString();
				no22.texture=Numbers[score[0]-48];
				no23.texture=Numbers[score[1]-48];
			}
			else{
				// A single digit is used directly as the index, e.g. x=7 gives n7.
				no2.texture=Numbers[(int)transform.localPosition.x];
			}
			set=true;
			time=0;
			
		}
		else if(time<speedsec){
			// Here time counts up, so alpha goes from 0 to 0.5.
			kolor.a=(time/speedsec)*0.5f;
			no1.color=no2.color=no3.color=no21.color=no22.color=no23.color=no24.color=kolor;
			// y climbs from 0.475 to 0.5; at time 0.025 it is 0.5-0.5*0.025 = 0.4875.
			panel.transform.position=new Vector3(panel.transform.position.x,0.5f-(1-time/speedsec)*0.025f,
			panel.transform.position.z);
			time+=Time.deltaTime;
		}
		else{
			// The final frame snaps to alpha 0.5 and y=0.5, since the last step of the fade stops
			// short of both.
			kolor.a=0.5f;
			no1.color=no2.color=no3.color=no21.color=no22.color=no23.color=no24.color=kolor;
			panel.transform.position=new Vector3(panel.transform.position.x,0.5f,
			panel.transform.position.z);
			set=false;
			gameObject.SetActive(false);
		}
		
	}
}
