/*
 * Makes a level-select button usable when the required level was finished in a good enough place
 * or everything is unlocked, and loads the chosen level through the loading scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LevelButton : MonoBehaviour
{
	public string  OpenLevel="",RequiredLevel="";
	
	bool unl = false;

	public int numeroDeNivel=1;
	public int posicionMinima=3;
	
	void Start ()
	{

		if(RequiredLevel!="" && !unlockall.unlocked)
		{
            // A missing record reads as 1000 and keeps the button locked; with posicionMinima 3
            // the required level needs a stored best of 1st or 2nd.
            if (PlayerPrefs.GetInt(RequiredLevel,1000) < posicionMinima)
            {
				
                GetComponent<Button>().interactable = true;
            }
            else
            {
				GetComponent<Button>().interactable = false;
				
			}


        }
		else
		{
			GetComponent<Button>().interactable = true;

		}

		unl = unlockall.unlocked;
	
	
		

	}

	public void openLevel()
	{

		GameManager.level = OpenLevel;
		// For example, button 2 with a first-level number of 4 sets levelnum to 2 + 4 - 1 = 5.
		GameManager.levelnum = numeroDeNivel + ComienzoDeNiveles.numeroLevel1S -1;
		SceneManager.LoadScene ("loading");

	}
	
	// Update is called once per frame
	void Update ()
	{

		// Unlocking all while this screen is open enables the button without a reload.
		if(unlockall.unlocked!=unl)
		{

            GetComponent<Button>().interactable = true;
			
			unl=unlockall.unlocked	;
		}


	
	}
}
