/*
 * Reads the bike's touch or mouse control each frame. A press on this GUITexture starts the bike,
 * picking forward or backward by which half of the screen was touched. A release on it stops the
 * sound and marks the bike idle.
 */
using UnityEngine;

public class ControllerScript : MonoBehaviour
{
    private RuntimePlatform platform = Application.platform;

    void Update()
    {
        if (platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer)
        {
            if (Input.touchCount > 0)
            {
                if (Input.GetTouch(0).phase == TouchPhase.Began)
                {
                    applyLogic(Input.GetTouch(0).position, "down");
                }

                if (Input.GetTouch(0).phase == TouchPhase.Ended)
                {

                    applyLogic(Input.GetTouch(0).position, "up");
                }
            }
        }
        else if (platform == RuntimePlatform.WindowsEditor)
        {
            if (Input.GetMouseButtonDown(0))
            {
                applyLogic(Input.mousePosition, "down");
            }

            if (Input.GetMouseButtonUp(0))
            {

                applyLogic(Input.mousePosition, "up");
            }
        }
    }

    /// <summary>
    /// Screen.width / 2 is integer division; on an 800-pixel-wide screen a press at x 500 is past
    /// 400, so isSpeed becomes "t", while a press at x 300 gives "f".
    /// </summary>
    void applyLogic(Vector2 position, string state)
    {

        if (this.guiTexture.HitTest(position))
        {
            if (state == "down")
            {
                int screenWidth = Screen.width;
                // isBikeMove is set before the blast check, so it becomes true even after the bike
                // has blown up.
                StaticVariables.isBikeMove = true;
                if (StaticVariables.isBikeBlast)
                {
                    return;
                }
                if (position.x > screenWidth / 2)
                {
                    if (StaticVariables.isPause == false)
                    {
                        audio.Play();
                    }
                    StaticVariables.isSpeed = "t";
                }
                else
                {
                    if (StaticVariables.isPause == false)
                    {
                        audio.Play();
                    }
                    StaticVariables.isSpeed = "f";
                }
            }
            else
            {
                // A release stops the sound whatever isPause is, but only when the release is over
                // the control; a finger lifted elsewhere leaves isSpeed unchanged.
                audio.Stop();
                StaticVariables.isBikeIdol = true;
                StaticVariables.isSpeed = "s";
            }

        }

    }
}
