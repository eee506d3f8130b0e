/*
 * Fills the game-over texts when it starts. Both font sizes are 5% of the screen width, so an
 * 800-pixel-wide screen gives size 40. The texts show the current level number and a fixed score
 * of 0.
 */
using UnityEngine;

public class Game_Over_Script : MonoBehaviour
{

    public GUIText levelText;
    public GUIText timeValue;
	float screenWidth;
	float screenHeight;
	float propostionalValue=0.05f;

    // Use this for initialization
    void Start()
    {
        setFontSize();
        setValue();

    }

    public void setFontSize()
    {
			screenWidth=Screen.width;
			screenHeight=Screen.height;
			levelText.fontSize=(int)(screenWidth*propostionalValue);
			timeValue.fontSize=(int)(screenWidth*propostionalValue);
		}

    private void setValue()
    {
        timeValue.text = "Score 0";
        levelText.text = "Level " + StaticVariables.levelNo;
    }

    // Update is called once per frame
    void Update()
    {
    }
}
