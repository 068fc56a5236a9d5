using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class UpgradeManagment : MonoBehaviour {
    public GameObject upgradeMenu;
    public GameObject upgradebutton;
    public GameObject healthbutton;
	public GameObject moneyButton;
	public bool shopOpen;

    //slider and text variables to help with upgrade calculations
    public Slider turretSlider;
    public Slider damageSlider;
    public Slider reloadSlider;
    public Slider roFSlider;
    public Slider magSlider;
    public Slider healthSlider;
    public Slider movementSlider;
    public Slider healthUISlider;

    public Text turretText;
    public Text damageText;
    public Text reloadText;
    public Text rofText;
    public Text magText;
    public Text healthText;
    public Text movementText;
    public Text checkOutPoints;
    public Text errorHelp;
    public Text moneyText;
    //scipts for points and control stats
    public MoneyManagment playerPoints;
    public PlayerShooting playerShoot;
    public PlayerMovement playerMove;
    public PlayerHealth playerhealthStat;
    TurretCannon turretStat;

    //values used to check which level it is on
    int turretLevel = 0; 
    int tempTurretLevel; //store tempory value
    /// <summary>
    /// This mirrors turretLevel, from 0 to 4, and selects the turret calls made on accept.
    /// </summary>
    int turretMultiplier;
    private int damageLevel = 1; //rest it to the minimum value
    private int damageMultiplier; //used so set player stats
    private int reloadLevel = 1; //rest it to the minimum value
    private float reloadMultiplier; //used so set player stats
    private int rofLevel = 1; //rest it to the minimum value
    private float rofMultiplier; //used so set player stats
    private int magLevel = 1; //rest it to the minimum value
    private int magMultiplier; //used so set player stats
    private int healthLevel = 1; //rest it to the minimum value
    private float healthMultiplier; //used so set player stats
    private int movementLevel = 1; //rest it to the minimum value
    private float movementMultiplier; //used so set player stats
    private int currentHealthLevel; //used to check if the player has increased hisd health

    //used to store orignal value
    private int tempDamageLevel = 1; 
    private int tempReloadLevel = 1;
    private int tempRofLevel = 1;
    private int tempMagLevel = 1;
    private int tempHealthLevel = 1;
    private int tempMovementLevel = 1;
    //used to store the oringinal slider value, just in case the player deceids to revert, changes
    private float tempTurretSlider = 100;
    private float tempDamageSlider = 100;
    private float tempReloadSlider = 100;
    private float tempRoFSlider = 100;
    private float tempMagSlider = 100;
    private float tempHealthSlider = 100;
    private float tempMovementSlider = 100;

    //player points, used to temory store points incase the player reverts changes
    private int tempPlayerScore;
    /// <summary>
    /// This is the cart total. While buying and refunding, tempPlayerScore plus this value stays
    /// equal to the score read when the shop opened.
    /// </summary>
    private int totalPlayerScore;
    private string messageText;

    //cost of each upgrade 
    int turretPoints = 500;
    /// <summary>
    /// These defaults are the level-1 prices. The Check methods overwrite them before any purchase.
    /// </summary>
    int damagePoints = 150;
    int reloadPoints = 150;
    int rofPoints = 150;
    int magPoints = 150;
    int healthPoints = 150;
    int movementPoints = 150;
    

	//open upgrade screen
    public void OpenUpgrade()
    {
		if (shopOpen) 
		{
			// The cannon is looked up by object name each time the shop opens. Find returns null
			// when no active object has that name, and GetComponent then throws.
			turretStat = GameObject.Find ("AutoCannon").GetComponent<TurretCannon> ();
			upgradeMenu.SetActive (true);//open up the upgrade screen
			upgradebutton.SetActive (false);//hide the upgrade button
			// This is the working balance for the session. Upgrades draw on it, and
			// playerPoints.score stays untouched until AcceptUpgrade.
			tempPlayerScore = playerPoints.score; //set to thetort points variable to the player score variable

			//set the points for each upgrade
			totalPlayerScore = 0;
			// The cart starts empty. The Check calls refresh every price label and multiplier from
			// the kept levels before the totals are shown.
			CheckDamagePoints();
			CheckReloadPoints();
			CheckROFPoints();
			CheckMagPoints();
			CheckHealthPoints();
			CheckMovementPoints();
			UpdadeTotalValue();

			//get the player current level of each upgrade
			tempTurretLevel = turretLevel;
			tempDamageLevel = damageLevel;
			// The levels are snapshotted so CloseUpgrade can undo this session's changes.
			tempReloadLevel = reloadLevel;
			tempRofLevel = rofLevel;
			tempMagLevel = magLevel;
			tempHealthLevel = healthLevel;
			tempMovementLevel = movementLevel;

			//store the old value incase the user deccides to revert
			tempTurretSlider = turretSlider.value;
			tempDamageSlider = damageSlider.value;
			tempReloadSlider = reloadSlider.value;
			tempRoFSlider = roFSlider.value;
			tempMagSlider = magSlider.value;
			tempHealthSlider = healthSlider.value;
			tempMovementSlider = movementSlider.value;

			//check if the player has not upgraded health
			currentHealthLevel = tempHealthLevel;

			//hide the money button so that the player cant access him money management page
			moneyButton.SetActive (false);

		} 
		else 
		{
			PrintMessage ("Shop is currently closed!");
		}
    }

    //close the upgrade screen, the user does not want to upgrade any stats
    public void CloseUpgrade()
    {
		
        upgradeMenu.SetActive(false); //close the upgrade screen
        upgradebutton.SetActive(true); //show the upgrade button

        //set the player level of each stat to its orignal values
        turretLevel = tempTurretLevel;
        damageLevel = tempDamageLevel;
        // Restores the levels and sliders snapshotted in OpenUpgrade. Points need no restoring,
        // because only the working balance was spent and OpenUpgrade re-reads it from
        // playerPoints.score.
        reloadLevel = tempReloadLevel;
        rofLevel = tempRofLevel;
        magLevel = tempMagLevel;
        healthLevel = tempHealthLevel;
        movementLevel = tempMovementLevel;

        //reset the sliders to its orignal value
        turretSlider.value = tempTurretSlider;
        damageSlider.value = tempDamageSlider;
        reloadSlider.value = tempReloadSlider;
        roFSlider.value = tempRoFSlider;
        magSlider.value = tempMagSlider;
        healthSlider.value = tempHealthSlider;
        movementSlider.value = tempMovementSlider;
        CheckTurretPoints(); //the turret's multiplier and label follow its level

		//unhide the money button so that the player can access him money management page
		moneyButton.SetActive (true);
    }

    //accpet the changes so the player wants to upgrade his stats
    public void AcceptUpgrade()
    {
        


        //check the new values for upgrade levels, as the user had acceptedc the changes
        CheckDamagePoints();
        // Each multiplier is recomputed from the final level, so the stats written below match
        // what the player chose.
        CheckReloadPoints();
        CheckROFPoints();
        CheckMagPoints();
        CheckHealthPoints();
        CheckMovementPoints();
        CheckTurretUpgrade();

        //sets the new values of players stats to his new upgrades
        playerShoot.damagePerShot = damageMultiplier;
        // reloadSpeed gets values from 1 to 2. timeBetweenBullets gets 0.4 down to 0.25, so a
        // higher rate-of-fire level shortens the gap between shots.
        playerShoot.reloadSpeed = reloadMultiplier;
        playerShoot.magazineSize = magMultiplier;
        playerShoot.timeBetweenBullets = rofMultiplier;
        playerMove.speed = movementMultiplier;
        healthUISlider.maxValue = healthMultiplier;

        //taker away the remiaing player points after upgrading
        playerPoints.moneySpent = playerPoints.moneySpent + (playerPoints.score - tempPlayerScore);
        playerPoints.score = tempPlayerScore; //player points back to normal

        // The magazine is filled to the new size straight away.
        playerShoot.currentMag = playerShoot.magazineSize; //refill mag upgrade

        //refill health upgrade
        if (currentHealthLevel != healthLevel)
        {
            playerhealthStat.startingHealth = healthMultiplier;
            playerhealthStat.currentHealth = playerhealthStat.startingHealth;
        }

        upgradeMenu.SetActive(false); //close uograde releatetd items
        upgradebutton.SetActive(true);
		moneyButton.SetActive (true);
    }
    //used to update total upgraded value
    public void UpdadeTotalValue()
    {
        // checkOutPoints shows the cart total and moneyText shows what would remain. For example,
        // a score of 1000 with a cart of 350 shows "$350" and "$650".
        checkOutPoints.text = "$" + totalPlayerScore.ToString();
		moneyText.text = "$" + (playerPoints.score - totalPlayerScore);
    }



    /// <summary>
    /// This is applied only on accept, using the level left by the shop session. Level 0 applies
    /// nothing. turretStat is assigned only in OpenUpgrade, so this must not run before the shop
    /// has been opened.
    /// </summary>
    void CheckTurretUpgrade()
    {
        switch(turretMultiplier)
        {
            case 0:
                break;
            case 1:
                turretStat.UpgradeTurretLevel2();
                break;
            case 2:
                turretStat.UpgradeAmmoLevel2();
                break;
            case 3:
                turretStat.UpgradeTurretLevel2();
                break;
            case 4:
                turretStat.UpgradeAmmoLevel2();
                turretStat.UpgradeAmmoLevel3();
                break;
        }
    }
    //used to set the values for turret upgrades
    public void CheckTurretPoints()
    {

        // Turret levels run from 0 to 4, with the slider at 100 to 500, and turretMultiplier
        // copies the level for CheckTurretUpgrade. Prices rise by 500 per level. The 2500 at level
        // 4 is never charged and only drives the "MAx" label. Levels outside 0 to 4 leave both
        // values unchanged.
        switch (turretLevel){

            case 0:
                turretPoints = 500;
                turretMultiplier = 0;
                break;
            case 1:
                turretPoints = 1000;
                turretMultiplier = 1;
                break;
            case 2:
                turretPoints = 1500;
                turretMultiplier = 2;
                break;
            case 3:
                turretPoints = 2000;
                turretMultiplier = 3;
                break;
            case 4:
                turretPoints = 2500;
                turretMultiplier = 4;
                break;
            
            
        }
        if (turretPoints == 2500)
        {
            turretText.text = "MAx";
        }
        else
        {
            turretText.text = "$" + turretPoints.ToString();
        }
        
    }

    //used to add turret, level
    public void AddTurret()
    {
        // This refreshes turretPoints from turretLevel, so the affordability test and the
        // deduction use the current level's price.
        CheckTurretPoints();
        //check if the slider is not max and if the player has enough point sto upgrade
        if (turretSlider.value != 500 && tempPlayerScore >= turretPoints)
        {
            turretSlider.value += 100; //increase slider value
            tempPlayerScore -= turretPoints;//remaing player points
            totalPlayerScore += turretPoints; //update the total point cost of upgrades

            turretLevel += 1;
            CheckTurretPoints();
            UpdadeTotalValue();


        }
        print("ADD" + turretLevel);
        
    }

    //used to decrease turret level
    public void RemoveTurret()
    {  


        //check if the slider is not min
        if (turretSlider.value != 100)
        {
            // The refund order matches the other stats: the level goes down first, then the price
            // of that lower level is returned. For example, stepping back from level 2 to 1
            // refunds 1000.
            turretSlider.value -= 100; //reduce slider value



            turretLevel -= 1;

            CheckTurretPoints();
            tempPlayerScore += turretPoints;//player gets back points he spent to upgrade stat
            totalPlayerScore -= turretPoints; //ufrpadet total cost of upgrade value
            
            UpdadeTotalValue();
        }

        print("REMOVE" + turretLevel);
        
        
    }

    //Used to set the values for the Damage stat upgrades
    public void CheckDamagePoints()
    {

        // Each case gives the price of moving up from that level and the stat value that level
        // grants. A stat at level n sits at slider value n*100, so the exact != tests in Add and
        // Remove rely on sliders moving only in steps of 100. Level 10 can't be bought past,
        // because its slider is at 1000, so its price of 1500 serves only as the max marker.
        // Levels outside 1 to 10 only reset the price and leave damageMultiplier as it was.
        switch (damageLevel)
        {

            case 1:
                damagePoints = 150;
                damageMultiplier = 20;
                break;
            case 2:
                damagePoints = 200;
                damageMultiplier = 21;
                break;
            case 3:
                damagePoints = 250;
                damageMultiplier = 23;
                break;
            case 4:
                damagePoints = 350;
                damageMultiplier = 24;
                break;
            case 5:
                damagePoints = 450;
                damageMultiplier = 25;
                break;
            case 6:
                damagePoints = 550;
                damageMultiplier = 26;
                break;
            case 7:
                damagePoints = 700;
                damageMultiplier = 27;
                break;
            case 8:
                damagePoints = 850;
                damageMultiplier = 29;
                break;
            case 9:
                damagePoints = 1000;
                damageMultiplier = 30;
                break;
            case 10:
                damagePoints = 1500;
                damageMultiplier = 50;
                break;
            default:
                damagePoints = 150;
                break;
        }
        // "MAx" is keyed on the price, not the level, so changing the level-10 price means
        // changing this test too.
        if(damagePoints == 1500)
        {
            damageText.text = "MAx";
        }
        else
        {
            damageText.text = "$" + damagePoints.ToString();
        }
    }

	//used to add damage, level
    public void AddDamge()
    {
        CheckDamagePoints();

        //check if the slider is not max and if the player has enough point sto upgrade
        if (damageSlider.value != 1000 && tempPlayerScore >= damagePoints)
        {
            // The price deducted is the one the CheckDamagePoints call above read for the current
            // level. The second call afterwards refreshes the price and label for the new level.
            damageSlider.value += 100; //increase slider value
            tempPlayerScore -= damagePoints;//remaing player points
            totalPlayerScore += damagePoints; //update the total point cost of upgrades

            damageLevel += 1;
            CheckDamagePoints();
            UpdadeTotalValue();

        }

    }

	//used to decrease damage, level
    public void RemoveDamage()
    {
        //check if the slider is not min 
        if (damageSlider.value != 100)
        {
            damageSlider.value -= 100; //reduce slider value
            // The level drops before the price is recomputed, so the refund is the price of the
            // level stepped back to, which is exactly what was paid to leave it. For example,
            // going from level 3 to 2 refunds 200, the amount charged to go from 2 to 3.
            damageLevel -= 1;
            CheckDamagePoints();
            tempPlayerScore += damagePoints;//player gets back points he spent to upgrade stat
            totalPlayerScore -= damagePoints; //ufrpadet total cost of upgrade value
            UpdadeTotalValue();
        }
    }

	//Used to set the values for the reaload stat upgrades
    public void CheckReloadPoints()
    {

        switch (reloadLevel)
        {

            case 1:
                reloadPoints = 150;
                reloadMultiplier = 1; ;
                break;
            case 2:
                reloadPoints = 200;
                reloadMultiplier = 1.1f;
                break;
            case 3:
                reloadPoints = 250;
                reloadMultiplier = 1.2f;
                break;
            case 4:
                reloadPoints = 350;
                reloadMultiplier = 1.3f;
                break;
            case 5:
                reloadPoints = 450;
                reloadMultiplier = 1.4f;
                break;
            case 6:
                reloadPoints = 550;
                reloadMultiplier = 1.5f;
                break;
            case 7:
                reloadPoints = 700;
                reloadMultiplier = 1.6f;
                break;
            case 8:
                reloadPoints = 850;
                reloadMultiplier = 1.7f;
                break;
            case 9:
                reloadPoints = 1000;
                reloadMultiplier = 1.8f;
                break;
            case 10:
                reloadPoints = 1500;
                reloadMultiplier = 2;
                break;
            default:
                reloadPoints = 150;
                break;
        }
        if (reloadPoints == 1500)
        {
            reloadText.text = "MAx";
        }
        else
        {
            reloadText.text = "$" + reloadPoints.ToString();
        }
    }
	//used to increase and remgain remaing points
	//checks if player has enough points
    public void AddReload()
    {
        CheckReloadPoints();

        //check if the slider is not max and if the player has enough point sto upgrade
        if (reloadSlider.value != 1000 && tempPlayerScore >= reloadPoints)
        {

            reloadSlider.value += 100; //increase slider value
            reloadLevel += 1;
            // reloadPoints still holds the price of the level being left, because
            // CheckReloadPoints only runs after the deduction. Moving that call above this line
            // would charge the next level's price.
            tempPlayerScore -= reloadPoints;//remaing player points
            totalPlayerScore += reloadPoints; //update the total point cost of upgrades

            CheckReloadPoints();
            UpdadeTotalValue();

        }

    }
	//used to decrease reload and give back remaining player points
    public void RemoveReload()
    {
        //check if the slider is not min 
        if (reloadSlider.value != 100)
        {
            reloadSlider.value -= 100; //reduce slider value
            reloadLevel -= 1;
            CheckReloadPoints();
            tempPlayerScore += reloadPoints;//player gets back points he spent to upgrade stat
            totalPlayerScore -= reloadPoints; //ufrpadet total cost of upgrade value
            reloadText.text = "$" + reloadPoints.ToString();
            UpdadeTotalValue();
        }
    }

    //Used to set the values for the rate of fire stat upgrades
    public void CheckROFPoints()
    {

        // Values fall as the level rises because they become timeBetweenBullets: 0.4 at level 1,
        // 0.25 at level 10.
        switch (rofLevel)
        {

            case 1:
                rofPoints = 150;
                rofMultiplier = 0.4f;
                break;
            case 2:
                rofPoints = 200;
                rofMultiplier = 0.38f;
                break;
            case 3:
                rofPoints = 250;
                rofMultiplier = 0.37f;
                break;
            case 4:
                rofPoints = 350;
                rofMultiplier = 0.36f;
                break;
            case 5:
                rofPoints = 450;
                rofMultiplier = 0.35f;
                break;
            case 6:
                rofPoints = 550;
                rofMultiplier = 0.33f;
                break;
            case 7:
                rofPoints = 700;
                rofMultiplier = 0.32f;
                break;
            case 8:
                rofPoints = 850;
                rofMultiplier = 0.31f;
                break;
            case 9:
                rofPoints = 1000;
                rofMultiplier = 0.30f;
                break;
            case 10:
                rofPoints = 1500;
                rofMultiplier = 0.25f;
                break;

            default:
                rofPoints = 150;
                break;
        }
        if (rofPoints == 1500)
        {
            rofText.text = "MAx";
        }
        else
        {
            rofText.text = "$" + rofPoints.ToString();
        }
    }
	//used to increase and remgain remaing points
	//checks if player has enough points
    public void AddROF()
    {
        CheckROFPoints();

        //check if the slider is not max and if the player has enough point sto upgrade
        if (roFSlider.value != 1000 && tempPlayerScore >= rofPoints)
        {
            roFSlider.value += 100;//increase slider value
            rofLevel += 1;
            tempPlayerScore -= rofPoints;//remaing player points
            totalPlayerScore += rofPoints; //update the total point cost of upgrades

            CheckROFPoints();
            UpdadeTotalValue();

        }

    }
	//used to decrease rof and give back remaining player points
    public void RemoveROF()
    {
        //check if the slider is not min 
        if (roFSlider.value != 100)
        {
            roFSlider.value -= 100; //reduce slider value
            rofLevel -= 1;
            CheckROFPoints();
            tempPlayerScore += rofPoints;//player gets back points he spent to upgrade stat
            totalPlayerScore -= rofPoints; //ufrpadet total cost of upgrade value
            rofText.text = "$" + rofPoints.ToString();
            UpdadeTotalValue();
        }
    }

    //Used to set the values for the magazine size stat upgrades
    public void CheckMagPoints()
    {

        switch (magLevel)
        {

            case 1:
                magPoints = 150;
                magMultiplier = 8;
                break;
            case 2:
                magPoints = 200;
                magMultiplier = 10;
                break;
            case 3:
                magPoints = 250;
                magMultiplier = 11;
                break;
            case 4:
                magPoints = 350;
                magMultiplier = 13;
                break;
            case 5:
                magPoints = 450;
                magMultiplier = 14;
                break;
            case 6:
                magPoints = 550;
                magMultiplier = 16;
                break;
            case 7:
                magPoints = 700;
                magMultiplier = 17;
                break;
            case 8:
                magPoints = 850;
                magMultiplier = 18;
                break;
            case 9:
                magPoints = 1000;
                magMultiplier = 20;
                break;
            case 10:
                magPoints = 1500;
                magMultiplier = 30;
                break;
            default:
                magPoints = 150;
                break;
        }
        if (magPoints == 1500)
        {
            magText.text = "MAx";
        }
        else
        {
            magText.text = "$" + magPoints.ToString();
        }
    }

	//used to increase and remgain remaing points
	//checks if player has enough points
    public void AddMagSize()
    {
        CheckMagPoints();

        //check if the slider is not max and if the player has enough point sto upgrade
        if (magSlider.value != 1000 && tempPlayerScore >= magPoints)
        {
            magSlider.value += 100; //increase slider value
            magLevel += 1;
            tempPlayerScore -= magPoints;//remaing player points
            totalPlayerScore += magPoints; //update the total point cost of upgrades

            CheckMagPoints();
            UpdadeTotalValue();

        }

    }
	//used to decrease mag size and give back remaining player points
    public void RemoveMagSize()
    {

        //check if the slider is not min 
        if (magSlider.value != 100)
        {
            magSlider.value -= 100; //reduce slider value
            magLevel -= 1;
            CheckMagPoints();
            tempPlayerScore += magPoints;//player gets back points he spent to upgrade stat
            totalPlayerScore -= magPoints; //ufrpadet total cost of upgrade value
            magText.text = "$" + magPoints.ToString();
            UpdadeTotalValue();
        }
    }

    //Used to set the values for the health stat upgrades
    public void CheckHealthPoints()
    {

        //set he target stats for what each level will be giving in the nect upgrade
        switch (healthLevel)
        {

            // On accept this value sets the health bar maximum, and it sets startingHealth when
            // the health level changed.
            case 1:
                healthPoints = 150;
                healthMultiplier = 100;
                break;
            case 2:
                healthPoints = 200;
                healthMultiplier = 120;
                break;
            case 3:
                healthPoints = 250;
                healthMultiplier = 130;
                break;
            case 4:
                healthPoints = 350;
                healthMultiplier = 140;
                break;
            case 5:
                healthPoints = 450;
                healthMultiplier = 150;
                break;
            case 6:
                healthPoints = 550;
                healthMultiplier = 175;
                break;
            case 7:
                healthPoints = 700;
                healthMultiplier = 200;
                break;
            case 8:
                healthPoints = 850;
                healthMultiplier = 225;
                break;
            case 9:
                healthPoints = 1000;
                healthMultiplier = 250;
                break;
            case 10:
                healthPoints = 1500;
                healthMultiplier = 500;
                break;
            default:
                healthPoints = 150;
                break;
        }
        if (healthPoints == 1500)
        {
            healthText.text = "MAx";
        }
        else
        {
            healthText.text = "$" + healthPoints.ToString();
        }
    }
	//used to increase and remgain remaing points
	//checks if player has enough points
    public void AddHealth()
    {
        CheckHealthPoints();

        //check if the slider is not max and if the player has enough point sto upgrade
        if (healthSlider.value != 1000 && tempPlayerScore >= healthPoints)
        {
            healthSlider.value += 100; //increase slider value
            healthLevel += 1;
            tempPlayerScore -= healthPoints;//remaing player points
            totalPlayerScore += healthPoints; //update the total point cost of upgrades


            CheckHealthPoints();
            UpdadeTotalValue();

        }

    }
	//used to decrease health and give back remaining player points
    public void RemoveHealth()
    {
        //check if the slider is not min 
        if (healthSlider.value != 100)
        {
            healthSlider.value -= 100; //reduce slider value
            healthLevel -= 1;
            CheckHealthPoints();
            tempPlayerScore += healthPoints;//player gets back points he spent to upgrade stat
            totalPlayerScore -= healthPoints; //ufrpadet total cost of upgrade value
            healthText.text = "$" + healthPoints.ToString();
            UpdadeTotalValue();
        }
    }

    //Used to set the values for the movement stat upgrades
    public void CheckMovementPoints()
    {

        switch (movementLevel)
        {

            // Speed rises in steps of 0.1, from 5 at level 1 to 5.8 at level 9, then jumps to 6 at
            // level 10.
            case 1:
                movementPoints = 150;
                movementMultiplier = 5;
                break;
            case 2:
                movementPoints = 200;
                movementMultiplier = 5.1f;
                break;
            case 3:
                movementPoints = 250;
                movementMultiplier = 5.2f;
                break;
            case 4:
                movementPoints = 350;
                movementMultiplier = 5.3f;
                break;
            case 5:
                movementPoints = 450;
                movementMultiplier = 5.4f;
                break;
            case 6:
                movementPoints = 550;
                movementMultiplier = 5.5f;
                break;
            case 7:
                movementPoints = 700;
                movementMultiplier = 5.6f;
                break;
            case 8:
                movementPoints = 850;
                movementMultiplier = 5.7f;
                break;
            case 9:
                movementPoints = 1000;
                movementMultiplier = 5.8f;
                break;
            case 10:
                movementPoints = 1500;
                movementMultiplier = 6;
                break;
            default:
                movementPoints = 150;
                break;
        }
        if (movementPoints == 1500)
        {
            movementText.text = "MAx";
        }
        else
        {
            movementText.text = "$" + movementPoints.ToString();
        }
    }
	//used to increase and remgain remaing points
	//checks if player has enough points
    public void AddMovement()
    {
        CheckMovementPoints();

        //check if the slider is not max and if the player has enough point sto upgrade
        if (movementSlider.value != 1000 && tempPlayerScore >= movementPoints)
        {
            movementSlider.value += 100; // increase the slider
            movementLevel += 1;
            tempPlayerScore -= movementPoints; //remainig pints the player had
            totalPlayerScore += movementPoints; //update the total point cost of upgrades

            CheckMovementPoints();
            UpdadeTotalValue();

        }

    }
	//used to decrease movement and give back remaining player points
    public void RemoveMovement()
    {
        //check if the slider is not min 
        if (movementSlider.value != 100)
        {
            movementSlider.value -= 100; //reduce slider value
            movementLevel -= 1;

            CheckMovementPoints();
            tempPlayerScore += movementPoints; //player gets back points he spent to upgrade stat
            totalPlayerScore -= movementPoints; //ufrpadet total cost of upgrade value
            movementText.text = "$" + movementPoints.ToString();
            UpdadeTotalValue();
        }
    }

    //method that heals player for a price of 200 points
    public void HealPlayer()
    {
        //if player has enough points, heal him, remaing money and stored and displayed how much money was spent
        if (playerPoints.score >= 200)
        {
            // Healing charges a flat 200 from the live score and records it in moneySpent at once,
            // without going through the shop's working balance. It refills to startingHealth.
            playerhealthStat.currentHealth = playerhealthStat.startingHealth;
            playerPoints.score -= 200;
            playerPoints.moneySpent += 200;

        }
        else
        {
            PrintMessage("Not enough money!");
        }
    }
	//issues a error message giving information to the play about reaosn of failure
    public void PrintMessage(string messageText)
    {
        // The coroutine is started by name, so renaming DisplayHelpText breaks this call without a
        // compile error.
        errorHelp.text = messageText;
        StartCoroutine ("DisplayHelpText");
    }
	//this methods disaplays any helpful mesages, too the player such as not enough money, revives of upgrade or healing player failed
	//the message will remain for 5 seconds before disappearing
    public IEnumerator DisplayHelpText()
     {
        // The message stays for 5 seconds of scaled game time before it is hidden.
        errorHelp.enabled = true;
        yield return new WaitForSeconds(5);
        errorHelp.enabled = false;
        StopCoroutine("DisplayHelpText");
    }
}
