/*
 * Runs the skin shop for the vehicle and the rider, which follow the same pattern. A Current index
 * is the skin being previewed and a Selected index is the saved choice. Next and Previous wrap the
 * preview over skins 0–9, and Show_Color_* repaints it and chooses between Selected text, a Select
 * button and a Buy button. Purchases deduct money and mark the skin bought in PlayerPrefs, but
 * they do not select it. Select saves the previewed index, which MySkin reads.
 */
using UnityEngine;

using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Store : MonoBehaviour
{
    /// <summary>
    /// The saved choice, compared with the preview to show the Selected state.
    /// </summary>
    int SelectedATV;
    int SelectedPlayer;
    public Renderer rHelmet;
    public Renderer rPlayer;
    public Renderer rATV;
    Colors_Textures CT;


    /// <summary>
    /// The skin being previewed, kept within 0–9.
    /// </summary>
    int CurrentATV;
    int CurrentPlayer;
    public int PricePlayer;
    public int PriceATV;

    public GameObject ButtonBuyATV;
    public GameObject ButtonSelectATV;
    public GameObject ButtonBuyPlayer;
    public GameObject ButtonSelectPlayer;
    public Text T_PriceATV;
    public Text T_PricePlayer;
    public Text T_Money;
    public int Money;




    public bool resetData;
    public GameObject Prompt;

    /// <summary>
    /// Static so it is still set after the scene change; MainMenu reads and clears it.
    /// </summary>
    public static bool isPlay;
    // Use this for initialization
    void Start()
    {
        Time.timeScale = 1;
        if (resetData)
        {
            // Clears bought flags for skins 1–9 only; skin 0 is marked as owned again just below.
            for (int a = 1; a < 10; a++)
            {
                PlayerPrefs.SetInt("Atv_Bought_" + a, 0);
                PlayerPrefs.SetInt("Player_Bought_" + a, 0);
            }
            PlayerPrefs.SetInt("Selected_Player_Skin", 0);
            PlayerPrefs.SetInt("Selected_ATV_Skin", 0);
            PlayerPrefs.SetInt("Current_Money", 0);
            PlayerPrefs.SetInt("CompletedSnow", 0);
            PlayerPrefs.SetInt("CompletedGreen", 0);

            PlayerPrefs.Save();
        }
        // Runs on every start, so skin 0 always counts as bought and never shows a Buy button.
        PlayerPrefs.SetInt("Atv_Bought_0", 1);
        PlayerPrefs.SetInt("Player_Bought_0", 1);
        PlayerPrefs.Save();

        CT = Camera.main.GetComponent<Colors_Textures>();
        SelectedATV = PlayerPrefs.GetInt("Selected_ATV_Skin", 0);
        SelectedPlayer = PlayerPrefs.GetInt("Selected_Player_Skin", 0);
        // The preview starts on the saved choice, so both buttons begin hidden.
        CurrentATV = SelectedATV;
        CurrentPlayer = SelectedPlayer;

        Show_Color_ATV();
        Show_Color_Player();


        Money = PlayerPrefs.GetInt("Current_Money", 0);


    }
    void Update()
    {
        // Rebuilt every frame, so the money label follows purchases without extra calls.
        T_Money.text = "You Have : $" + Money.ToString();
    }
    public void OnNext_ATV()
    {
        CurrentATV++;

        // Wraps 9 to 0, so Col_ATV needs ten entries.
        if (CurrentATV == 10)
        {
            CurrentATV = 0;
        }
        Show_Color_ATV();
    }

    public void OnPrevious_ATV()
    {


        CurrentATV--;

        if (CurrentATV < 0)
        {
            // Wraps -1 to 9.
            CurrentATV = 9;
        }
        Show_Color_ATV();
    }
    void Show_Color_ATV()
    {
        rATV.materials[2].color = CT.Col_ATV[CurrentATV];

        // The Selected check comes before the bought check, because the selected skin is also
        // bought.
        if (CurrentATV == SelectedATV)
        {
            ButtonBuyATV.SetActive(false);
            ButtonSelectATV.SetActive(false);
            T_PriceATV.text = "Selected";

        }
        else if (PlayerPrefs.GetInt("Atv_Bought_" + CurrentATV, 0) == 1)
        {
            ButtonBuyATV.SetActive(false);
            ButtonSelectATV.SetActive(true);
            T_PriceATV.text = "Skin " + CurrentATV + " Purchased";
        }
        else
        {
            ButtonBuyATV.SetActive(true);
            ButtonSelectATV.SetActive(false);
            T_PriceATV.text = "Buy skin " + CurrentATV + " for $" + PriceATV;
        }
    }


    public void Select_ATV()
    {
        SelectedATV = CurrentATV;
        PlayerPrefs.SetInt("Selected_ATV_Skin", CurrentATV);
        PlayerPrefs.Save();
        Show_Color_ATV();
    }

    public void Purchase_ATV()
    {
        // With Money 500 and PriceATV 300, the balance becomes 200 and is saved together with the
        // bought flag.
        if (Money >= PriceATV)
        {
            Money -= PriceATV;
            PlayerPrefs.SetInt("Current_Money", Money);
            PlayerPrefs.SetInt("Atv_Bought_" + CurrentATV, 1);
            PlayerPrefs.Save();
            Show_Color_ATV();
        }
        else
        {
            // When money is short nothing changes except that the prompt is shown.
            Prompt.SetActive(true);
            print("Dont Have enough money");
        }
    }
    //player

    public void OnNext_Player()
    {
        // Same wrap as the vehicle, so Col_Helmet and Tex_Player need ten entries each.
        CurrentPlayer++;

        if (CurrentPlayer == 10)
        {
            CurrentPlayer = 0;
        }
        Show_Color_Player();
    }

    public void OnPrevious_Player()
    {


        CurrentPlayer--;

        if (CurrentPlayer < 0)
        {
            CurrentPlayer = 9;
        }
        Show_Color_Player();
    }
    void Show_Color_Player()
    {
        rHelmet.materials[2].color = CT.Col_Helmet[CurrentPlayer];
        rPlayer.material.mainTexture = CT.Tex_Player[CurrentPlayer];

        if (CurrentPlayer == SelectedPlayer)
        {
            ButtonBuyPlayer.SetActive(false);
            ButtonSelectPlayer.SetActive(false);
            T_PricePlayer.text = "Selected";

        }
        else if (PlayerPrefs.GetInt("Player_Bought_" + CurrentPlayer, 0) == 1)
        {
            ButtonBuyPlayer.SetActive(false);
            ButtonSelectPlayer.SetActive(true);
            T_PricePlayer.text = "Skin " + CurrentPlayer + " Purchased";
        }
        else
        {
            ButtonBuyPlayer.SetActive(true);
            ButtonSelectPlayer.SetActive(false);
            T_PricePlayer.text = "Buy skin " + CurrentPlayer + " for $" + PricePlayer;
        }
    }


    public void Select_Player()
    {
        SelectedPlayer = CurrentPlayer;
        PlayerPrefs.SetInt("Selected_Player_Skin", CurrentPlayer);
        PlayerPrefs.Save();
        Show_Color_Player();
    }

    public void Purchase_Player()
    {
        // Works like Purchase_ATV but uses PricePlayer and the Player_Bought_ keys.
        if (Money >= PricePlayer)
        {
            Money -= PricePlayer;
            PlayerPrefs.SetInt("Current_Money", Money);
            PlayerPrefs.SetInt("Player_Bought_" + CurrentPlayer, 1);
            PlayerPrefs.Save();
            Show_Color_Player();
        }
        else
        {
            Prompt.SetActive(true);
            print("Dont Have enough money");
        }
    }

    public void MoreGamesClick()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
    }

    public void On_MainMenu()
    {
        // Set before the load so that MainMenu in scene 1 opens level selection.
        isPlay = true;
        FindObjectOfType<Loading_Manager>().Load_Level(1, 0.1f);
    }
}
