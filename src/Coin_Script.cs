/*
 * Counts a coin when a 2D trigger touches it, unless the bike has been blown up. It raises
 * StaticVariables.bounceCounter, shows the total in a GUIText, sets isSoundPlay so
 * FrontTire_Script plays the pickup sound, spawns coinPartical and destroys itself.
 */
using UnityEngine;
using System.Collections;

public class Coin_Script : MonoBehaviour
{
    float scale = 0.5f;
    public GUIText text;
    public GameObject coinPartical;

    // Use this for initialization
    void Start()
    {

    }

    //Following function called when collides something
    void OnTriggerEnter2D(Collider2D other)
    {
        if (!StaticVariables.isBikeBlast)
        {
            // The counter rises only when this coin is not already stored as currentCoin, so a
            // second trigger call from the same coin does not count it again.
            if (StaticVariables.currentCoin != null)
            {
                if (StaticVariables.currentCoin != this.gameObject)
                {
                    StaticVariables.currentCoin = this.gameObject;
                    StaticVariables.bounceCounter++;
                }
            }
            else
            {
                StaticVariables.currentCoin = this.gameObject;
                StaticVariables.bounceCounter++;
            }
            StaticVariables.currentCoin = this.gameObject;
            text.text = setTimeFormate(StaticVariables.bounceCounter);
            transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
            StaticVariables.isSoundPlay = true;
            Instantiate(coinPartical, this.transform.position, this.transform.rotation);
            Destroy(this.gameObject);
        }
    }

    /// <summary>
    /// Pads single digits to two characters, for example 7 becomes "07" and 12 stays "12".
    /// </summary>
    string setTimeFormate(int time)
    {
        if (time <= 9)
        {
            return "0" + time;
        }
        else return string.Empty + time;
    }

    /// <summary>
    /// i grows by deltaTime divided by time each frame; with time 0.5 and 60 frames per second it
    /// reaches 1 after about 30 frames. Vector3.Lerp clamps i, so the last step lands exactly on
    /// endPos.
    /// </summary>
    IEnumerator MoveObject(Transform thisTransform, Vector3 startPos, Vector3 endPos, float time)
    {
        float i = 0.0f;
        float rate = 1.0f / time;
        while (i < 1)
        {
            i += Time.deltaTime * rate;
            thisTransform.position = Vector3.Lerp(startPos, endPos, i);
            yield return null;
        }
    }

    IEnumerator destoryCoin()
    {
        yield return new WaitForSeconds(0.3f);
    }
}
