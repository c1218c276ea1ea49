/*
 * Shows the video-ad button only while Video_Ad_Store reports an ad ready, and makes it pulse by
 * easing its scale between 1 and Max_Scale.
 */
using UnityEngine;

public class Video_Ad_Button_Blink : MonoBehaviour {

    public Video_Ad_Store VAS;
    public Transform Button_Ad;
    public float Max_Scale;
    public float Interval;
    public float Speed;
    Vector3 Target_Scale;

	void Awake ()
    {
        Button_Ad.gameObject.SetActive(false);
    }

	void Start ()
    {
        Invoke("Change_Target", Interval);
        Target_Scale = Vector3.one;
	}
	
    /// <summary>
    /// Re-schedules itself, so the target flips every Interval seconds for as long as the object
    /// lives.
    /// </summary>
    void Change_Target ()
    {
        if(Target_Scale == Vector3.one)
        {
            Target_Scale = Vector3.one * Max_Scale;
        }
        else
        {
            Target_Scale = Vector3.one;
        }

        Invoke("Change_Target", Interval);
    }

	void Update ()
    {
        if(VAS.IsVideoReady)
        {
            Button_Ad.gameObject.SetActive(true);
            // The scale moves a fraction of the way each frame, so a higher Speed gives a sharper
            // pulse.
            Button_Ad.localScale = Vector3.Lerp(Button_Ad.localScale, Target_Scale, Speed * Time.deltaTime);
        }
        else
        {
            Button_Ad.gameObject.SetActive(false);
        }
	}
}
