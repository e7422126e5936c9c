/*
 * Each frame, shows the time left (TimeLimit minus passedTime) as h:mm:ss or m:ss on the attached
 * UILabel, and calls timePanel.Sync when the seconds value reaches a tracked mark.
 */
using UnityEngine;


public class PassedTimeCountDown : MonoBehaviour
{
    private UILabel myLabel;
    public TimePanel timePanel;
    public float myTimer = 20;
    int lastSecond = -5;

    // Use this for initialization
	void Start () 
	{
        if(transform.GetComponent<UILabel>() != null)
        {
            myLabel = transform.GetComponent<UILabel>();
        }
        else
        {
            Debug.LogWarning("CountDown trebujet UILabel dlja raboti");
        }
    }
	
	// Update is called once per frame
	void Update () 
	{
        myTimer = The.gameLogic.TimeLimit - (float)The.gameLogic.passedTime;

        int Hour = 0;
        int min = 0;
        int sec = 0;
        // Zero or negative time leaves all parts at 0, so the label shows 0:00.
        if (myTimer > 0)
        {
            Hour = Mathf.FloorToInt(myTimer / 3600);
            min = Mathf.FloorToInt(myTimer / 60 - Hour * 60);
            sec = Mathf.FloorToInt(myTimer - min * 60 - Hour * 3600);
        }

        if (lastSecond + 1 < sec)
        {
            lastSecond = sec;
        }

        if (lastSecond - 1 > sec)
        {
            lastSecond = sec;
        }
        if (sec == 0)
        {
            lastSecond = 59;
        }

        // lastSecond snaps to sec after jumps of more than one, then drops by one after each Sync.
        // With sec going 30 then 29, Sync runs at 30 and again at 29. At sec 0 the mark becomes
        // 59, so no Sync happens at 0.
        if (timePanel != null && lastSecond == sec)
        {
            timePanel.Sync();
            lastSecond--;
        }

        if (Hour > 0)
        {
            myLabel.text = string.Format("{0:0}:{1}:{2}", Hour, Utils.Format00(min), Utils.Format00(sec));
        }
        else
        {
            myLabel.text = string.Format("{0:0}:{1}", min, Utils.Format00(sec));
        }

    }
}
