/*
 * Menu button handlers that pause and resume by setting Time.timeScale and load scenes by build
 * index through the Loading_Manager in the scene. Each loading handler first sets the time scale
 * back to 1, because a pause would otherwise carry over into the loaded scene.
 */
using UnityEngine;

public class UI_Manager : MonoBehaviour {

    public GameObject Canvas_Pause;

    void Start ()
    {
        Time.timeScale = 1.0F;
    }

    public void On_Pause ()
    {
        Time.timeScale = 0.0F;
        Canvas_Pause.SetActive(true);
    }

    public void On_Resume ()
    {
        Canvas_Pause.SetActive(false);
        Time.timeScale = 1.0F;
    }

    public void On_Win ()
    {
        
    }

    public void On_Lose ()
    {
        
    }

    public void MoreGamesClick()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=ExampleStudio");
    }
    public void On_Restart()
    {
        Time.timeScale = 1.0F;
        FindObjectOfType<Loading_Manager>().Load_Level(Application.loadedLevel, 1.5F, true);
    }

    public void On_Main_Menu ()
    {
        Time.timeScale = 1.0F;
        FindObjectOfType<Loading_Manager>().Load_Level(1, 0.1F, false);
    }

    public void On_Next ()
    {
        Time.timeScale = 1.0F;
        // Build indexes below 13 move on to the next one; from 13 on, play goes back to index 2.
        if (Application.loadedLevel < 13)
        {
            FindObjectOfType<Loading_Manager>().Load_Level(Application.loadedLevel + 1, 1.5F, true);
        }
        else
        {
            FindObjectOfType<Loading_Manager>().Load_Level(2, 1.5F, true);
        }
    }

    public void On_Store ()
    {
        Time.timeScale = 1.0F;
        FindObjectOfType<Loading_Manager>().Load_Level(14, 0.0F, false);
    }

}
