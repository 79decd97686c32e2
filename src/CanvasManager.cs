/*
 * Runs the home screen's ball shop and control choice, storing everything in PlayerPrefs.
 * "MyCoins" holds the balance, "UnlockedN" keys mark owned balls, "Selected Ball" holds the
 * current ball and "Control" holds tilt (0) or tap (1). Start seeds defaults (50 coins, ball 0
 * owned, tilt control) and then syncs the ticks, locks and unlock buttons. Unlocking spends coins,
 * reports an achievement and refreshes the buttons. Coin purchases go to the store only when the
 * network is reachable. The static Cont flag is what BallMovement reads to choose its input.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class CanvasManager : MonoBehaviour
{
	
	//Used on Home Scene
	
	public string[] Ballnames = new string[14] {"Metal Ball","Dr.Green","FlashSpeed","DarkKnight","BlackLady","Captain","Spidy","Rock","Wolfy","TheMagnet","Trickster","Hammer","IronForce","SuperBall"};
	public GameObject Tap;
	public GameObject Tilt;
	public GameObject NointerNet;
	public GameObject[] Locked;
	public GameObject[] Ticked;
	public GameObject[] Use;
	public int [] Prise;
	public GameObject[] UnlockButton;
	public GameObject[] BallIntro;
	public GameObject BallIntropanel;
	public GameObject[] CloseObject;
	public GameObject BlackPlateBallSel;
	public GameObject InAppScreen;
	public GameObject BlackPlateControll;
	public GameObject VidioButton;
	//used on Game for controlll 
	public static bool Cont =  false;
	public int Coins;
	public void ShowVidio()
	{
		(FindObjectOfType(typeof(AdManager)) as AdManager).ShowAd("rewardedVideo");
	}





	public void BallSelectionButton(int index)
	{
		GAHelper.LogEvent("Super Balls", "Use Button", Ballnames[index]);
		// A saved Unlocked key with any value selects the ball; otherwise that ball's intro panel
		// opens.
		if(PlayerPrefs.HasKey("Unlocked"+index))
		{
			SelectBall(index);
		}
		else if(!PlayerPrefs.HasKey("Unlocked"+index))
		{
			UnlockAndSelectBall(index);
		}
	}
	public void TiltSelect()
	{
		Debug.Log ("infun Tilt");
		// Sets Cont for this session and saves the choice so Start restores it; the TUT key
		// records that a control was chosen.
		PlayerPrefs.SetString("TUT","True");
		Cont = true;
		PlayerPrefs.SetInt("Control",0);
		Tap.SetActive(false);
		Tilt.SetActive(true);
	}
	public void TapSelect()
	{
		Debug.Log ("infun Tap");
		PlayerPrefs.SetString("TUT","True");
		Cont = false;
		PlayerPrefs.SetInt("Control",1);
		Tap.SetActive(true);
		Tilt.SetActive(false);
		
	}

	public void UpdateButton()
	{
		// This only ever enables the video button; it never disables it.
		if(Advertisement.isReady("rewardedVideo"))
		{
			VidioButton.GetComponent<Button>().interactable = true;
		}
		for(int i = 0;i<=13;i++)
		{
			// A price equal to the balance counts as affordable, so a price of 50 with 50 coins
			// enables the button.
			if(Prise[i]<=GetCoins())
			{
				UnlockButton[i].GetComponent<Button>().interactable = true;
			}
			else
			{
				UnlockButton[i].GetComponent<Button>().interactable = false;
			}
		}
	}
	private void UnLockAll()
	{
	}

	public void UnlockButtonFun(int index)
	{
		// Deducts the price without checking the balance, relying on UpdateButton having disabled
		// unaffordable balls. Ball achievement IDs start at 7, so ball 3 reports 10.
		UseCoins(Prise[index]);
		GPS.ReportAchivement(index+7);
		PlayerPrefs.SetString("Unlocked"+index,"true");
		Debug.Log ("Super Balls Unlock Button"+Ballnames[index]);
		GAHelper.LogEvent("Super Balls", "Unlock Button", Ballnames[index]);
		ButtonState();
		UpdateButton();
		// 14 closes panels 0 to 13, including the intro panel that led here.
		ClosePanel(14);
	}

	public void CoinPurchase()
	{
	}


	public void SelectBall(int index)
	{
		// Clears every tick before setting one, so exactly one ball ends up ticked.
		for(int i = 0 ; i <= 13 ; i ++)
		{
			if(Ticked[i].activeSelf)
			{
				Ticked[i].SetActive(false);
			}
		}
		Ticked[index].SetActive(true);
		GAHelper.LogEvent("Super Balls", "Selected Ball", Ballnames[index]);
		PlayerPrefs.SetInt("Selected Ball",index);
	}

	public void UnlockAndSelectBall(int index)
	{
		BallIntropanel.SetActive(true);
		BallIntro[index].SetActive(true);
	}
	
	public void ButtonState()
	{
		// Only hides locks; it never shows one again.
		for(int i = 0 ; i<= 13 ;i ++)
		{
			if(PlayerPrefs.HasKey("Unlocked"+i))
			{
				Locked[i].SetActive(false);
			}
		}
	}
	
	
	public int GetCoins()
	{
		Coins = PlayerPrefs.GetInt("MyCoins");
		return Coins;
	}
	
	
	public static void SetCoins(int newCoins)
	{

		// Adds to the saved balance; a negative value subtracts.
		PlayerPrefs.SetInt("MyCoins",PlayerPrefs.GetInt("MyCoins")+newCoins);
	}
	public void BuyCoins(string Id)
	{
		if (Application.internetReachability != NetworkReachability.NotReachable) 
		{
			// The analytics label comes from the first of "1", "2" or "3" found in the ID, so an
			// ID containing both 1 and 3 logs 100Coins. The purchase call happens whatever the
			// label.
			if(Id.Contains("1"))
			{
				GAHelper.LogEvent("In App Purchase", "100Coins","Buy Button");
			}
			else if (Id.Contains("2"))
			{
				GAHelper.LogEvent("In App Purchase", "300Coins","Buy Button");
			}
			else if (Id.Contains("3"))
			{
				GAHelper.LogEvent("In App Purchase", "600Coins","Buy Button");
			}
			GoogleIABPurchase.purchaseProduct(Id);
		
		} 
		else 
		{
			NointerNet.SetActive(true);
		}
		
	}
	
	public void UseCoins( int Prise)
	{
		// No lower bound: 30 coins minus a price of 50 stores −20.
		PlayerPrefs.SetInt("MyCoins" , PlayerPrefs.GetInt("MyCoins") - Prise);
	}
	
	public void WatchAdd()
	{
		GAHelper.LogEvent("Rewarded Vidio", "Watch Ad","Inventory");
	}
	
	public void OpenInapp()
	{
		GAHelper.LogEvent("Miscellaneous", "Get Coins","SuperBall");
		AdManager.AdFrom ="GetCoins";
		InAppScreen.SetActive(true);
		BlackPlateBallSel.SetActive(true);
	
	}
	void Start()
	{
		if(!PlayerPrefs.HasKey("Control"))
		{
			PlayerPrefs.SetInt("Control",0);
			Cont = true;
			Tilt.SetActive(true);
			Tap.SetActive(false);
		}
		else if(PlayerPrefs.GetInt("Control")==0)
		{
			Tilt.SetActive(true);
			Tap.SetActive(false);
			Cont = true;
			GAHelper.LogEvent("Control", "Tilt Control","Home");
		}
		else
		{
			Tilt.SetActive(false);
			Tap.SetActive(true);
			Cont =false;
			GAHelper.LogEvent("Control", "Tap Control","Home");
		}
		if(!PlayerPrefs.HasKey("MyCoins"))
		{
			PlayerPrefs.SetInt("MyCoins",50);
		}
		// Ball 0 is always owned.
		PlayerPrefs.SetString("Unlocked"+0,"true");;
		if(!PlayerPrefs.HasKey("Selected Ball"))
		{
			PlayerPrefs.SetInt("Selected Ball",0);
		}
		else
		{
			SelectBall(PlayerPrefs.GetInt("Selected Ball"));
		}
		ButtonState();
		UpdateButton();
	}
	 public void OkTut(int close)
	{
		PlayerPrefs.SetString("TUT","True");
		CloseObject[close].SetActive(false);
	}

	 public void ClosePanel(int close)
		{
		// 14 closes panels 0 to 13. 15, 17 and 18 also hide the ball-selection dimmer. Every value
		// then deactivates CloseObject[close] itself, so close must be a valid index.
		if(close == 14)
		{
			for(int i = 0 ; i <= 13 ; i++)
				if(CloseObject[i].activeSelf)
			{
				CloseObject[i].SetActive(false);
			}
		}
		if(close ==15 && BlackPlateBallSel.activeSelf)
		{
			BlackPlateBallSel.SetActive(false);
		}
		if(close ==17 && BlackPlateBallSel.activeSelf)
		{
			BlackPlateBallSel.SetActive(false);
		}
		if(close ==18 && BlackPlateBallSel.activeSelf)
		{
			BlackPlateBallSel.SetActive(false);
		}
		CloseObject[close].SetActive(false);
		}
	 
}
