/*
 * Shows the end-of-level score screen. Start first scales every label's font to the screen width,
 * then fills in the values read from StaticVariables. getScoreFromTime is called twice while the
 * values are filled in, and each call also sets the three trophy textures.
 */
using UnityEngine;

public class Update_Level_Score : MonoBehaviour {

	public GUIText levelText,timeText,timeValue,bonusText,bonusValue,totalText,totalValue;
	public Texture enableRewad,disableReward;
	public GUITexture trofi1,trofi2,trofi3;
	float screenWidth;
	float screenHeight;
	/// <summary>
	/// Fraction of the screen width used as the font size; at 1280 pixels wide, 1280*0.03 = 38.4,
	/// which is cut down to 38.
	/// </summary>
	float propostionalValue=0.03f;


	// Use this for initialization
	void Start () {
		setFontSize ();
		setValue ();
	}
	
	public void setFontSize(){
		screenWidth=Screen.width;
		screenHeight=Screen.height;
		levelText.fontSize=(int)(screenWidth*propostionalValue);
		timeText.fontSize=(int)(screenWidth*propostionalValue);
		timeValue.fontSize=(int)(screenWidth*propostionalValue);
		bonusText.fontSize=(int)(screenWidth*propostionalValue);
		bonusValue.fontSize=(int)(screenWidth*propostionalValue);
		totalText.fontSize=(int)(screenWidth*propostionalValue);
		totalValue.fontSize=(int)(screenWidth*propostionalValue);
	}

	//Set value in text
	void setValue(){
		// Each counted bounce is worth 100, so 12 bounces give a bonus of 1200.
		bonusValue.text =string.Empty+StaticVariables.bounceCounter*100;                
		timeValue.text =string.Empty+getScoreFromTime();
		totalValue.text=string.Empty+((StaticVariables.bounceCounter*100)+getScoreFromTime());
		levelText.text ="Level: "+StaticVariables.levelNo;
	}

	//Get the score from time taken
	int getScoreFromTime(){
		int timeTaken=StaticVariables.min*60+StaticVariables.second;
		// Three trophies need every coin and a finish within levelTime. Two trophies need at most
		// five coins missed, so with totalCoin 20, 15 coins are enough. Anything else gives one
		// trophy.
		if(StaticVariables.bounceCounter==StaticVariables.totalCoin && timeTaken<=StaticVariables.levelTime){
			//trofi 3
			trofi1.texture=enableRewad;trofi2.texture=enableRewad;trofi3.texture=enableRewad;
		}else if(StaticVariables.bounceCounter>=StaticVariables.totalCoin-5){
			//trofi2
			trofi1.texture=enableRewad;trofi2.texture=enableRewad;trofi3.texture=disableReward;
		}else{
			//trofi1
			trofi1.texture=enableRewad;trofi2.texture=disableReward;trofi3.texture=disableReward;
		}
		// Two minutes and 30 seconds is 150 seconds, which scores 850. Taking 1000 seconds or more
		// scores 0.
		int timeScore=1000-timeTaken;
		if(timeScore>0){
			return timeScore;
		}else{
			return 0;
		}
	}



	// Update is called once per frame
	void Update () {
	
	}
}
