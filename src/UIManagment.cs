/*
 * Drives the pause menu and the door-purchase button. Three flags record whether the pause items,
 * the options side panel and the go-to-menu confirmation are open. PauseGame, Options and
 * MenuOptions each toggle their own flag. Options and MenuOptions clear each other's highlight and
 * flag, so only one is red at a time. OpenDoor spends 250 from the MoneyManagment component cached
 * in Awake and opens the door whose name is held in doorNumber.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class UIManagment : MonoBehaviour
{
    public GameObject mainOptions;
    public GameObject resumeOptions;
    public GameObject subOptions;
    public GameObject menuOptions;
    public GameObject pauseText;
    public GameObject sideOfOptions;
    public GameObject panelside;
    public GameObject menuYesNo;

    public GameObject doorButton;
    public Door[] door;
    public GameObject[] roof, text;
    GameObject removeCollider;
    MoneyManagment points;
    public string doorNumber, computerNumber;
    
    private Color originalColor;
    bool optionsPause, optionsMenu, optionsSubOptions;
    Vector3 mainPosition;
    AudioSource doorSound;


    void Awake()
    {
        // Both buttons are later restored to this cached tint, so menuOptions is expected to start
        // with the same color as subOptions.
        originalColor = subOptions.GetComponent<Image>().color;
        // Needs an active object tagged Score that carries MoneyManagment, or this call fails and
        // later door purchases cannot read the score.
        points = GameObject.FindWithTag ("Score").GetComponent<MoneyManagment>();
    }

    public void PauseGame()
    {
        // The first press shows the pause items; the second hides them and also collapses both
        // submenus, so the next pause opens with nothing highlighted.
        if (optionsPause == false){
            resumeOptions.SetActive(true);
            subOptions.SetActive(true);
            menuOptions.SetActive(true);
            pauseText.SetActive(true);
        } else {
            resumeOptions.SetActive(false);
            subOptions.SetActive(false);
            menuOptions.SetActive(false);
            pauseText.SetActive(false);
            sideOfOptions.SetActive(false);
            optionsSubOptions = false;
            optionsMenu = false;
            menuOptions.GetComponent<Image>().color = originalColor;
            subOptions.GetComponent<Image>().color = originalColor;
            menuYesNo.SetActive(false);
        }
        optionsPause = !optionsPause;
    }

    public void Options()
    {
        // Opening options also closes the menu confirmation and clears its flag.
        if (optionsSubOptions == false){
            subOptions.GetComponent<Image>().color = Color.red;
            menuOptions.GetComponent<Image>().color = originalColor;
            optionsMenu = false;
            sideOfOptions.SetActive(true);
            menuYesNo.SetActive(false);
        } else {
            sideOfOptions.SetActive(false);
            subOptions.GetComponent<Image>().color = originalColor;
        }
        optionsSubOptions = !optionsSubOptions;
    }

    public void GoToMenu()
    {
        Application.LoadLevel(0);
    }

    public void CancelGoToMenu()
    {
        // Does the same reset as the closing branch of MenuOptions, but always closes instead of
        // toggling.
        menuOptions.GetComponent<Image>().color = originalColor;
        menuYesNo.SetActive(false);
        optionsMenu = false;
    }

    public void MenuOptions()
    {
       if (optionsMenu == false){
            subOptions.GetComponent<Image>().color = originalColor;
            menuOptions.GetComponent<Image>().color = Color.red;
            sideOfOptions.SetActive(false);
            optionsSubOptions = false;
            menuYesNo.SetActive(true);
        } else {
            menuOptions.GetComponent<Image>().color = originalColor;
            menuYesNo.SetActive(false);
        }
        optionsMenu = !optionsMenu;
    }

    public void OpenDoor()
    {
        
        // A score of 300 passes this check and drops to 50, while moneySpent rises by 250.
        if (points.score >= 250 && doorNumber != null){

            // A name ending in N selects array index N-1, so door, roof and text each need at
            // least three entries.
            if(doorNumber == "OpenDoor1"){
                door[0].OpenDoor();
                Destroy(roof[0]);
                Destroy(text[0]);
                // Also destroys the scene object that has the same name as doorNumber.
                Destroy (GameObject.Find("OpenDoor1"));
            }
            else if(doorNumber == "OpenDoor2"){
                door[1].OpenDoor();
                Destroy(roof[1]);
                Destroy(text[1]);
                Destroy (GameObject.Find("OpenDoor2"));
            }
            else if(doorNumber == "OpenDoor3"){
                door[2].OpenDoor();
                Destroy(roof[2]);
                Destroy(text[2]);
                Destroy (GameObject.Find("OpenDoor3"));
            }
            doorButton.SetActive(false);

            points.score -= 250;  
            points.moneySpent += 250;
        }
    }
    /// <summary>
    /// Empty handler, so calling it changes nothing.
    /// </summary>
    public void PowerStation()
    {
    }

    public void HealthStation()
    {
    }

    public void UpgradeStation()
    {
    }
}
