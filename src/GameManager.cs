/*
 * Sets up and scores one race scene. Start loads the track points into the shared static
 * PlayerCar.puntos, spawns a marker at each point, then places the car group and the finish line.
 * Update handles the fade-in, the start countdown and the human player's position. Goal is called
 * from the finish trigger and decides win or loss, the reward money and saved records in
 * PlayerPrefs. Much of the state is static and shared with other scripts, and OnLevelWasLoaded
 * resets it for the next scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GameManager : MonoBehaviour {

	/// <summary>
	/// Start countdown in seconds. Update lowers it once isStarted is set, and Cronometro begins
	/// timing when it reaches 1 or less.
	/// </summary>
	public static float count=5;
	public int laps=1;
	public static string level="";
	public int posicionMinima=3;
	public int LevelNumber;
	public int RewardLose;
	public int RewardWin;
	public Text T_Win;
	public Text T_Total;

	public enum EnvironmentType{Desert,Snow}
	public EnvironmentType envType;
	public bool isLastLevel;
	public float worldSize=1;
	public Transform puntoT;
	public int startPoint;
	
	/// <summary>
	/// Next finishing place handed out in circuit mode; it rises by one each time a car finishes.
	/// </summary>
	private int finishpos=1;
	public int finishPoint;
	public static Transform puntoTS;
	
	public enum gameMode  { career, timetrial, singlerace };
	public static gameMode Mode;
	public enum levelMode { race, timeAttack, elimination, timeTrial, circuit };
	public levelMode ModoDeJuego;
	
	public static bool playing=false ,finish=false;
	
	public static int playernum=0 ,playerposicion=0,playerpunto=0 ;
	public static int playerLap=1;
	public static bool mute=false;
	public GameObject meta;
	public GameObject FinishMenu;
	public Button continueButton;
	public Text textoFinal;
	public Text progressText;
	/// <summary>
	/// Static instance so the finish trigger script can reach Goal without a scene reference.
	/// </summary>
	public static GameManager gamemanager;
	
	public static bool isStarted = false;
	
	public static int levelnum;
	public Transform sun;
	
	public bool editmode=false;

	public static PlayerCar[] cars;

	public Image Negro;
	bool faded=false;
	
	void Awake ()
	{
		// Rewards grow with the level; for LevelNumber 3 the win reward is 250 + 2 × 100 = 450 and
		// the loss reward is 100 + 2 × 50 = 200.
		RewardWin = 250 + (LevelNumber-1)*100;
		RewardLose = 100 + (LevelNumber-1)*50;
	}
	
	void Start ()
	{
		continueButton.GetComponentInChildren<Text>().text = "Next Level";
		
		gamemanager = this;

		if (Negro != null) 

			Negro.color = Color.black;

		puntoTS=puntoT;

		// Every PlayerCar in the scene; Update reads cars[0] for the fade and searches the array
		// for the human car.
		cars = FindObjectsOfType<PlayerCar>();

		playernum = cars.Length;

		// Must run before the loop below, which reads PlayerCar.puntos.
		getlevelpoints();//cargar el level
		
		for (int i = 0; i < PlayerCar.puntos.Length; i++) 
		{ //create points
			// Skips entries left at the zero vector, which is what getlevelpoints leaves for lines
			// it could not split into three values.
			if (PlayerCar.puntos [i] != new Vector3 ()) 
			{
				Transform p = Instantiate(puntoT,PlayerCar.puntos[i],new Quaternion()); //create points
				p.name="Point_"+i.ToString();
				p.GetComponent<punto>().mypunto=i;
			}
		}//create points

	
		// Moves the whole car group onto the chosen point and faces it toward the point two steps
		// ahead, so startPoint + 2 has to be a valid index.
		if(startPoint>0)
		{
			GameObject cc=GameObject.Find("_Cars");	
			cc.transform.position=PlayerCar.puntos [startPoint];
			cc.transform.LookAt(PlayerCar.puntos[startPoint+2]);
		}
		
		if(ModoDeJuego==levelMode.race)
		{

			// A finishPoint of 0 means the last track point; for 300 points that is index 299.
			if(finishPoint==0)
				finishPoint=PlayerCar.puntos.Length-1;  //posicion de la meta

			meta.transform.position =PlayerCar.puntos [finishPoint];
			// Faces the finish line back toward the point before it, so finishPoint must be at
			// least 1.
			meta.transform.LookAt(PlayerCar.puntos[finishPoint-1]);

		}
    }

	
	public void setfinish(int pt)
	{
		meta.transform.position =PlayerCar.puntos [pt];
		meta.transform.LookAt(PlayerCar.puntos[pt+1]);
	}

public void setautoquality(bool b)
{
}
	
	public void pause (GameObject ps)
	{
		if (Time.timeScale > 0.0F)
		{
			Time.timeScale = 0.0F;
			ps.SetActive (true);
		} else 
		{   
			Time.timeScale = 1;
			ps.SetActive (false);
		}
		
	}
	
	public void sethorizontal(float h)
	{
		PlayerCar.horizontalS=h;
	}

	public void setvertical(float v)
	{
		PlayerCar.verticalS=v;
	}
	
			public void muteF()
	{
		mute  = !mute;
	}
	
	public void setquality(float q)
	{	
		QualitySettings.SetQualityLevel(Mathf.FloorToInt(q));
	}
	public void restart()
	{
		level = SceneManager.GetActiveScene().name;
		levelnum = SceneManager.GetActiveScene().buildIndex;
		SceneManager.LoadScene("loading");
	}
	public void moregames(){
		Application.OpenURL (funcionesUI.moregamesUrl);
	}	
	
	/// <summary>
	/// Clears the shared statics so the next scene starts with a fresh countdown and getlevelpoints
	/// loads that scene's points instead of returning early.
	/// </summary>
	void OnLevelWasLoaded(int level) {
		PlayerCar.puntos =null;
		puntoTS=null;
		count=5;
		playing=false;
		finish=false;
		playernum=0;
		playerposicion=0;
		cars=null;
	}

	void Update ()
	{
		
		// The black overlay starts to fade only after the first car found touches the ground; once
		// faded, it is switched off below.
		if (!faded && Negro!=null && cars[0].IsGrounded)
		{
			Negro.CrossFadeAlpha(0f, 0.5f, false);
		}
		
		if(Negro!=null && Negro.gameObject.activeSelf && Negro.canvasRenderer.GetAlpha()<=0.01f)
		{
			Negro.gameObject.SetActive(false);
		}
		
		
		
		// If no car is marked Human, playerposicion keeps its last value.
		for (int i = 0; i < cars.Length; i++) //get human posicion
			{
			if(cars[i].Human)
				playerposicion=cars[i].position;
			
		}//get human posicion
		
		if(isStarted)
		{
			count-=1*Time.deltaTime;
		}

		// Releasing Space starts the countdown.
		if (Input.GetKeyUp(KeyCode.Space))
		{
			isStarted = true;
		}

	}//update
	
	public void Goal (PlayerCar pc) 
	{
		if (ModoDeJuego == levelMode.race)
		{
			// Race mode finishes a car once its point index reaches finishPoint; the finished flag
			// makes sure each car is handled only once.
			if(pc.point>=finishPoint && !pc.finished)
			{
				pc.finished = true;
				if (pc.Human) 
				{
					FinishMenu.SetActive(true);
					if(pc.position<=posicionMinima)
					{
						continueButton.interactable=true;
						textoFinal.text="You Win";
						finish=true;
						// The best place is stored under the scene name, defaulting to 100 so the
						// first win is always saved; the best time uses the scene name plus
						// "Time".
						if(pc.position<PlayerPrefs.GetInt(SceneManager.GetActiveScene().name,100))
						{
							PlayerPrefs.SetInt(SceneManager.GetActiveScene().name,pc.position);
						}
						if(Cronometro.tiempo< PlayerPrefs.GetFloat(SceneManager.GetActiveScene().name+"Time",float.MaxValue))
						{
							PlayerPrefs.SetFloat(SceneManager.GetActiveScene().name+"Time",Cronometro.tiempo);
						}

						

						int money = PlayerPrefs.GetInt("Current_Money", 0);
						money += RewardWin;
						PlayerPrefs.SetInt("Current_Money", money);

						T_Win.text = "Level Reward : \n$" + RewardWin.ToString();
						T_Total.text = "You Have : \n$" + money.ToString();


						// Records the highest level completed separately for each environment
						// type, so replaying an earlier level never lowers it.
						if(envType== EnvironmentType.Desert)
						{
							int completeCheckG = PlayerPrefs.GetInt("CompletedGreen", 0);
							if (LevelNumber > completeCheckG)
							{
								PlayerPrefs.SetInt("CompletedGreen", LevelNumber);
							}
						}
						else
						{
							int completeCheckS = PlayerPrefs.GetInt("CompletedSnow", 0);
							if (LevelNumber > completeCheckS)
							{
								PlayerPrefs.SetInt("CompletedSnow", LevelNumber);
							}
						}
		
						PlayerPrefs.Save();
					} else
					{
						continueButton.interactable=false;
						textoFinal.text="You lose";
						int money = PlayerPrefs.GetInt("Current_Money", 0);
						money += RewardLose;
						PlayerPrefs.SetInt("Current_Money", money);
						PlayerPrefs.Save();
						T_Win.text = "Level Reward : \n$" + RewardLose.ToString();
						T_Total.text = "You Have : \n$" + money.ToString();
					}

					// Clearing Human stops Update from tracking this car as the player afterwards.
					pc.Human=false;

				}
				
			}
		}
		else if (ModoDeJuego == levelMode.circuit)
		{
			// In circuit mode a car finishes after completing more than laps laps, and its place
			// follows the order of finishing, not its race position.
			if (pc.lap > laps && !pc.finished)
			{
				pc.finished = true;
				pc.position =finishpos ;
				finishpos++ ;
				if (pc.Human)
				{
					FinishMenu.SetActive (true);
					if (pc.position <= posicionMinima)
					{
						continueButton.interactable = true;
						textoFinal.text = "You Win";
						finish = true;
						if (pc.position < PlayerPrefs.GetInt(SceneManager.GetActiveScene().name, 100))
						{
							PlayerPrefs.SetInt(SceneManager.GetActiveScene().name, pc.position);
						}
						if (Cronometro.tiempo < PlayerPrefs.GetFloat(SceneManager.GetActiveScene().name + "Time", float.MaxValue))
						{
							PlayerPrefs.SetFloat(SceneManager.GetActiveScene().name + "Time", Cronometro.tiempo);
						}
					}
					else
					{
						continueButton.interactable = false;
						textoFinal.text = "You lose";
					}
					pc.Human = false;
				}
			}
		}
	}//goal
	
	/// <summary>
	/// Fills PlayerCar.puntos from a text resource named after the scene with "_Puntos", one
	/// "x,y,z" line per point; it does nothing if points are already loaded.
	/// </summary>
	public void getlevelpoints()
	{

		if (PlayerCar.puntos != null)
			return;

		string[] txtPoints;
		if(Resources.Load(SceneManager.GetActiveScene().name+"_Puntos")!=null){

			TextAsset tt = (TextAsset)Resources.Load(SceneManager.GetActiveScene().name+"_Puntos");//carga el recurso al variable
			txtPoints=tt.text.Trim().Split('\n');
			
		}
		else
		{

			// With no resource, edit mode is set and 300 points are made along the x axis, from 0
			// to 14950 in steps of 50.
			editmode=true;
			string rez="";
			for (int i = 0; i < 15000; i+=50) 
				rez += ""+i+",0,0\n";

			txtPoints=rez.Trim().Split('\n');
		}
		
		PlayerCar.puntos=new Vector3[txtPoints.Length];
		Debug.Log(txtPoints.Length);
		for (int i = 0; i < txtPoints.Length; i++) 
		{
			string[] split=txtPoints[i].Split(',');
			if(split.Length>2)
			{
				// Values are parsed with the invariant culture, so the file must use a dot as its
				// decimal mark whatever the device's locale.
				float x = float.Parse (split[0].Replace(",",""), System.Globalization.CultureInfo.InvariantCulture);
				float y = float.Parse (split[1].Replace(",",""), System.Globalization.CultureInfo.InvariantCulture);
				float z = float.Parse (split[2].Replace(",",""), System.Globalization.CultureInfo.InvariantCulture);
				PlayerCar.puntos[i]=new Vector3(x,y,z);
			}
		}
		
		
	}//getpoints
}
