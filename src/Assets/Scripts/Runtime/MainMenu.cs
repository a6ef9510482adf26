/*
 * Wires the three main-menu buttons: Play loads the Main scene, Credits loads the Credits scene,
 * and Quit exits the application (Unity ignores this in the editor).
 */
using UnityEngine;
using UnityEngine.UI;

public class MainMenu : MonoBehaviour
{
    public Button PlayButton;
    public Button CreditsButton;
    public Button QuitButton;

    private void Awake()
    {
        PlayButton.onClick.AddListener(OnPlayButtonClicked);
        CreditsButton.onClick.AddListener(OnCreditsButtonClicked);
        QuitButton.onClick.AddListener(OnQuitButtonClicked);
    }

    private void OnPlayButtonClicked()
    {
        Application.LoadLevel("Main");
    }

    private void OnCreditsButtonClicked()
    {
        Application.LoadLevel("Credits");
    }

    private void OnQuitButtonClicked()
    {
        Application.Quit();
    }
}
