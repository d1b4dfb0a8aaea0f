/*
 * Handles clicks on the game mode buttons. Each mode stores a scene build index in
 * Constants.sceneToLoad and replaces the object tagged ModeSelection with that mode's level
 * selection prefab; Back resets the index to 0 and restores the main menu.
 */
using UnityEngine;

using UnityEngine.UI;

public class ModeSelection : MonoBehaviour
{
    public ModeSelection() { }
    // Use this for initialization
    void Start()
    {
        GetComponent<Button>().onClick.AddListener(() => { OnClick(this.gameObject.name); });

    }

    void Update()
    {

    }

    void OnClick(string btnName)
    {
        switch (btnName)
        {

            case "ImpossibleMode":
                // The build index set here is the one Loading later passes to LoadSceneAsync:
                // ImpossibleMode is 1, BikeMode is 2 and 2DMode is 3.
                Constants.sceneToLoad = 1;
                Destroy(GameObject.FindGameObjectWithTag("ModeSelection").gameObject);
                Instantiate(Resources.Load("Menu/LevelSelectionImpossible"));
                break;
            case "BikeMode":
                Debug.LogError("Clicked  Bike Mode");
                Constants.sceneToLoad = 2;
                Destroy(GameObject.FindGameObjectWithTag("ModeSelection").gameObject);
                Instantiate(Resources.Load("Menu/LevelSelectionBike"));
                break;

                
                
            case "2DMode":
                Debug.LogError("Clicked 2d Mode ");
                Constants.sceneToLoad = 3;
                Destroy(GameObject.FindGameObjectWithTag("ModeSelection").gameObject);
                Instantiate(Resources.Load("Menu/LevelSelection2D"));
                break;

            // The switch has no default, so names not listed here do nothing.
            case "BackButton":
                Back();
              break;

           
        }
    }

    void Back()
    {
        Destroy(GameObject.FindGameObjectWithTag("ModeSelection").gameObject);
        Constants.sceneToLoad = 0;
        Instantiate(Resources.Load("Menu/MainMenu"));
    }

    void InitalizeMode()
    {

    }
}
