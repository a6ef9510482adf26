/*
 * Returns to the Menu scene when the back button is clicked.
 */
using UnityEngine;
using UnityEngine.UI;

public class CreditsMenu : MonoBehaviour
{
    public Button BackButton;

    private void Awake()
    {
        BackButton.onClick.AddListener(OnBackButtonClicked);
    }

    private void OnBackButtonClicked()
    {
        Application.LoadLevel("Menu");
    }
}
