/*
 * Runs a character shop where weaponSelected (0 to 2) is stepped by Button, which also shows the
 * matching flyMans model. Purchases persist in PlayerPrefs: "man2" = 1 and "man3" = 2 mark the two
 * characters bought, and "gun" and "gun1" hold 0, 1 or 2 for their guns. "totalpoints" is the
 * currency. Update and then man set panel and button visibility from the selection and these keys
 * on every frame. Objects that the buy, upgrade and equip handlers turn on can therefore be
 * switched back on the next frame when the keys say otherwise.
 */
using UnityEngine;

public class Store : MonoBehaviour {
    public int weaponSelected;
    public GameObject[] flyMans;
    public GameObject Play;
    public GameObject Buy_PlayerRed, Buy_PlayerBlue, Buy_4;
    public UnityEngine.UI.Text finalscore;
    public static bool ismaterial;
    public GameObject upgradeRedBtn, upgradeBlueBtn;
    public GameObject power;
    public GameObject power2;
    public GameObject power3;
	public GameObject Next,Previous;
    public GameObject Equip1;
    public GameObject Equip2;
    public GameObject gun1;
    public GameObject gun2;
    public GameObject inapp;
	public GameObject EquipGunPlayer2Button,DequipGunPlayer2Button,EquipGun3,DequipGun3;
    public GameObject price2, price3;
	public GameObject ManPowerImg;
   
    public static Store ins;
    void Start () {
        weaponSelected = 0;
        ins = this;
		Next.SetActive (true);
		Previous.SetActive (false);
		// The "once" key makes this seed run only on the first launch, so "mainpower" starts at 1
		// and is not reset later.
		if (PlayerPrefs.GetInt("once",0)==0)
		{
			PlayerPrefs.SetFloat("mainpower",1f);
			PlayerPrefs.SetInt("once", 1);
			
		}
		
	}

	
	
    void Update()
    {
        if (weaponSelected == 0)
        {
			
            upgradeRedBtn.SetActive(false);
            upgradeBlueBtn.SetActive(false);
            gun1.SetActive(false);
			
			Equip1.SetActive(false);
			gun2.SetActive(false);
			Equip2.SetActive(false);
            power.SetActive(true);
            power2.SetActive(false);
            power3.SetActive(false);
            price2.SetActive(false);
            price3.SetActive(false);
			EquipGunPlayer2Button.SetActive(false);
			DequipGunPlayer2Button.SetActive(false);
			EquipGun3.SetActive(false);
			DequipGun3.SetActive(false);
            // Writes the selection as 1 to 3 under "selcted" on every frame; index 1 and 2 write
            // only when that character is owned.
            PlayerPrefs.SetInt("selcted", 1);
        }
        else if (weaponSelected == 1)
        {
            // The default of 0 means a character never bought reads as not owned.
            if (PlayerPrefs.GetInt("man2",0) == 1)
            {
                Equip2.SetActive(false);
                gun2.SetActive(false);
                power3.SetActive(false);
                power.SetActive(false);
				EquipGun3.SetActive(false);
				DequipGun3.SetActive(false);
                upgradeBlueBtn.SetActive(false);
                upgradeRedBtn.SetActive(true);
                if (PlayerPrefs.GetInt("gun")==1)
                {
                   
                    Buy_PlayerRed.SetActive(false);
                    Buy_PlayerBlue.SetActive(false);
                }
				
                else if (PlayerPrefs.GetInt("gun") == 0)
                {
                    Buy_PlayerRed.SetActive(false);
                }
                PlayerPrefs.SetInt("selcted", 2);
            }
            else
            {
                Buy_PlayerRed.SetActive(false);
                power3.SetActive(false);
                power2.SetActive(false);
                power.SetActive(false);
                EquipGunPlayer2Button.SetActive(false);
                DequipGunPlayer2Button.SetActive(false);
                gun2.SetActive(false);
                Equip2.SetActive(false);

            }
        }
        else if (weaponSelected == 2)
        {
            // This character is marked owned with 2, the value Buy_man_2 stores.
            if (PlayerPrefs.GetInt("man3",0) == 2)
            {
                gun1.SetActive(false);
                Buy_PlayerBlue.SetActive(false);
                Buy_PlayerRed.SetActive(false);
                upgradeBlueBtn.SetActive(true);
                Equip1.SetActive(false);
                price3.SetActive(true);
                power2.SetActive(false);
                power.SetActive(false);
                EquipGunPlayer2Button.SetActive(false);
                DequipGunPlayer2Button.SetActive(false);
                if (PlayerPrefs.GetInt("gun1") == 1)
                {
                    Buy_PlayerRed.SetActive(false);
                    Buy_PlayerBlue.SetActive(false);
                    upgradeBlueBtn.SetActive(true);
                }
                else if (PlayerPrefs.GetInt("gun1") == 2)
                {
                    Buy_PlayerRed.SetActive(false);
                    Buy_PlayerBlue.SetActive(false);
                    upgradeBlueBtn.SetActive(true);
                }
                else
                {
                    gun1.SetActive(false);

                }
                PlayerPrefs.SetInt("selcted", 3);
                    
                }
                else
                {
                                  Buy_PlayerRed.SetActive(false);

                    power2.SetActive(false);
                    power.SetActive(false);
                EquipGunPlayer2Button.SetActive(false);
                    DequipGunPlayer2Button.SetActive(false);
                gun1.SetActive(false);
                    Equip1.SetActive(false);

                }
			
			
        }

		// The score text is refreshed from saved points on every frame, so purchases show up at
		// once.
		finalscore.text =(PlayerPrefs.GetInt ("totalpoints")).ToString ();
		// man runs after the block above, so where both touch the same object man wins. Example:
		// at index 1 with "man2" unset, Update hides Buy_PlayerRed, then man shows it again.
		man ();
    }
	public void Button(string buttonName)
	{
		if (buttonName.Equals ("nextB")) {
			
			// Next is hidden once the index reaches 2, and Previous once it reaches 0; these
			// hidden buttons are what keep the index between 0 and 2. The checks sit inside the
			// loop, so they only run when flyMans has entries.
			weaponSelected++;
			Previous.SetActive (true);
			for (int i = 0; i < flyMans.Length; i++)
			{
				if (weaponSelected>=2)
				{
					Next.SetActive (false);

				}



				if (weaponSelected == i)
				{

					flyMans[i].SetActive(true);
				}
				else
				{

					flyMans[i].SetActive(false);
				}
			}
		}
		if (buttonName.Equals ("prevB")) {
			weaponSelected--;
			Next.SetActive (true);
			for (int i = 0; i < flyMans.Length; i++)
			{
				if (weaponSelected <=0)
				{
					Previous.SetActive(false);

						
				}
				print (i);
				if (weaponSelected == i)
				{

					flyMans[i].SetActive(true);
				}
				else
				{

					flyMans[i].SetActive(false);
				}
			}
		}

	}

    /// <summary>
    /// Chooses buy, price and upgrade buttons for the current character from its ownership key;
    /// owned characters show no price.
    /// </summary>
    public void man()
    {
        if (weaponSelected == 0)
        {           
            Buy_PlayerRed.SetActive(false);
            Buy_PlayerBlue.SetActive(false);
			Buy_4.SetActive (false);
            upgradeRedBtn.SetActive(false);
            upgradeBlueBtn.SetActive(false);
			Equip1.SetActive(false);
            price2.SetActive(false);
            price3.SetActive(false);
        }
        else if(weaponSelected == 1)
        {
            Buy_PlayerRed.SetActive(true);
            Buy_PlayerBlue.SetActive(false);
			Buy_4.SetActive (false);
            upgradeBlueBtn.SetActive(false);
            price3.SetActive(false);

            if (PlayerPrefs.GetInt("man2") == 1)
            {

                Buy_PlayerRed.SetActive(false);
                price2.SetActive(false);
            }
            else
            {
                price2.SetActive(true);
                Buy_PlayerRed.SetActive(true);    
            }
        }
        else if(weaponSelected == 2)
        {
            Buy_PlayerRed.SetActive(false);
            Buy_PlayerBlue.SetActive(false);
			Buy_4.SetActive (false);
            upgradeRedBtn.SetActive(false);
            price2.SetActive(false);

            if (PlayerPrefs.GetInt("man3") == 2)
            {
                Buy_PlayerBlue.SetActive(false);
                upgradeBlueBtn.SetActive(true);
                price3.SetActive(false);
            }
            else
            {
                price3.SetActive(true);
                Buy_PlayerBlue.SetActive(true);
            }

        }

    }
    public void Buy_man_1()
    {
        // Costs 3000 points. Example: 3500 leaves 500. With fewer points nothing happens, unlike
        // the gun purchases, which open the in-app panel.
        if (PlayerPrefs.GetInt("totalpoints") >= 3000)
        {
            PlayerPrefs.SetInt("man2",1);
            PlayerPrefs.SetInt("totalpoints", PlayerPrefs.GetInt("totalpoints")- 3000);
            Buy_PlayerRed.SetActive(false);
            price2.SetActive(false);
            upgradeRedBtn.SetActive(true);
        }
    }
    public void Buy_man_2()
    {
        // Costs 10000 points and stores 2 in "man3", the value Update and man test for.
        if (PlayerPrefs.GetInt("totalpoints") >= 10000)
        {
			print ("Buy1");
            PlayerPrefs.SetInt("man3", 2);
            PlayerPrefs.SetInt("totalpoints", PlayerPrefs.GetInt("totalpoints")- 10000);
            Buy_PlayerBlue.SetActive(false);
            price3.SetActive(false);
            upgradeBlueBtn.SetActive(true);

        }
    }
    public void BuyGun_1()
    {
        if (PlayerPrefs.GetInt("totalpoints") >= 6000)
        {

            // Stores 1 for the second character's gun; EquipGun and De_EquipGun then flip this key
            // between 1 and 2.
            PlayerPrefs.SetInt("gun", 1);
            PlayerPrefs.SetInt("totalpoints", PlayerPrefs.GetInt("totalpoints") - 6000);
            Equip1.SetActive(false);
			EquipGunPlayer2Button.SetActive(true);
        }
        else
        {
            inapp.SetActive(true);
        }
    }

    public void BuyGun_2()
    {
        if (PlayerPrefs.GetInt("totalpoints") >= 6000)
        {
            // The key "gun1" belongs to the gun of the third character (index 2), not to the first
            // gun.
            PlayerPrefs.SetInt("gun1", 1);
            PlayerPrefs.SetInt("totalpoints", PlayerPrefs.GetInt("totalpoints") - 6000);
            Equip2.SetActive(false);
			EquipGun3.SetActive(true);
        }
        else
        {
            inapp.SetActive(true);
        }
    }


	/// <summary>
	/// Opens the second character's power panel. Its buttons depend on "gun": 1 shows the de-equip
	/// button, 2 shows the equip button, and any other value shows Equip1, which BuyGun_1 hides
	/// after purchase.
	/// </summary>
	public void upgrade_2()
	{
		if (PlayerPrefs.GetInt("gun") == 1)
		{
			
			power2.SetActive(true);
			gun1.SetActive(true);
			upgradeRedBtn.SetActive(true);
			DequipGunPlayer2Button.SetActive(true);
			EquipGunPlayer2Button.SetActive(false);
		}
		else if (PlayerPrefs.GetInt ("gun") == 2) {

			power2.SetActive(true);
			gun1.SetActive(true);
			DequipGunPlayer2Button.SetActive(false);
			EquipGunPlayer2Button.SetActive(true);
		} else {
			
			power2.SetActive(true);
			gun1.SetActive(true);
			Equip1.SetActive(true);
			DequipGunPlayer2Button.SetActive(false);
			EquipGunPlayer2Button.SetActive(false);
		}

	}


	/// <summary>
	/// Same layout as upgrade_2 for the third character, driven by "gun1".
	/// </summary>
	public void upgrade_3()
	{
		if (PlayerPrefs.GetInt ("gun1") == 1 ) {
			
			power3.SetActive(true);
			gun2.SetActive(true);
			upgradeBlueBtn.SetActive(true);
			DequipGun3.SetActive(true);
			EquipGun3.SetActive(false);
		} else if (PlayerPrefs.GetInt ("gun1") == 2) {
			
			power3.SetActive(true);
			gun2.SetActive(true);
			DequipGun3.SetActive(false);
			EquipGun3.SetActive(true);
		}else {
			
			power3.SetActive(true);
			gun2.SetActive(true);
			Equip2.SetActive(true);
			DequipGun3.SetActive(false);
			EquipGun3.SetActive(false);
		}

	}



	public void IronManPower()
	{
		
		// Start seeds "mainpower" at 1, so this branch normally runs and shows the image for 1.5 s
		// until PowerImg hides it. Example: a stored 0.5 becomes 1 on this call, and the next call
		// shows the image.
		if (PlayerPrefs.GetFloat ("mainpower") >= 1) {
			ManPowerImg.SetActive (true);
			Invoke ("PowerImg", 1.5f);
		} else {
			PlayerPrefs.SetFloat ("mainpower",PlayerPrefs.GetFloat("mainpower") + 0.5f);
		}
	}

	public void inappClose()
	{
		inapp.SetActive (false);
	}



	/// <summary>
	/// Acts only for characters 1 and 2. It changes the stored gun value from 1 to 2 and shows the
	/// de-equip button; other stored values are left as they are.
	/// </summary>
	public void De_EquipGun()
	{
		if (weaponSelected == 1) {
			if (PlayerPrefs.GetInt ("gun") == 1) {
				PlayerPrefs.SetInt ("gun", 2);
			}

			DequipGunPlayer2Button.SetActive (true);
			EquipGunPlayer2Button.SetActive (false);

		} 
		else if (weaponSelected == 2) {
			if (PlayerPrefs.GetInt ("gun1") == 1) {
				PlayerPrefs.SetInt ("gun1", 2);
			}
			DequipGun3.SetActive (true);
			EquipGun3.SetActive (false);

		}
	}

	/// <summary>
	/// Reverses De_EquipGun, changing a stored 2 back to 1 and showing the equip button.
	/// </summary>
	public void EquipGun()
	{
		if (weaponSelected == 1) {

			if (PlayerPrefs.GetInt ("gun") == 2) {
				PlayerPrefs.SetInt ("gun", 1);
			}
			DequipGunPlayer2Button.SetActive (false);
			EquipGunPlayer2Button.SetActive (true);

		} 
		else if (weaponSelected == 2) {
			if (PlayerPrefs.GetInt ("gun1") == 2) {
				PlayerPrefs.SetInt ("gun1", 1);
			}
			DequipGun3.SetActive (false);
			EquipGun3.SetActive (true);

		}
	}



	public void PowerImg()
	{
		ManPowerImg.SetActive (false);
	}



}
