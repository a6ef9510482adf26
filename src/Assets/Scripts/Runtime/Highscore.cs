/*
 * Runs the post-game scoreboard screen. On start it fetches the board and shows the player's
 * score. Submit sends the name and score, then removes the input and shows the board the server
 * returns. Both requests feed DisplayScores, which expects entries split by ';' and fields by ','.
 * The menu button destroys the Game object before loading the Menu scene.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;

public class Highscore : MonoBehaviour
{
    public List<Text> HighscoreTextList;
    public Text HighscoreText;

    public Text Name;
    public Button SubmitButton;
    public Button MenuButton;
    public string ScoreboardUrl = "https://scores.example/40/scoreboard.php";

    // Use this for initialization
    void Start()
    {
        StartCoroutine(GetHighscores());

        HighscoreText.text = "Your Highscore: " + Game.Instance.Highscore;
        SubmitButton.onClick.AddListener(OnSubmitButtonClicked);
        MenuButton.onClick.AddListener(OnMenuButtonClicked);
    }

    private void OnSubmitButtonClicked()
    {
        // Names containing ',' or ';' are refused because those are the separators DisplayScores
        // splits on; an empty name is refused too.
        if(Name.text != string.Empty && !Name.text.Contains(",") && !Name.text.Contains(";"))
        {
            StartCoroutine(SetHighscore());
        }       
    }

    private void OnMenuButtonClicked()
    {
        Destroy(Game.Instance.gameObject);
        Application.LoadLevel("Menu");
    }

    private void DisplayScores(string result)
    {
        // Needs at least as many entries as HighscoreTextList has, each with at least three
        // fields; each line shows field 2, a dash, then field 1.
        var scores = result.Split(';');

        for(int i = 0; i < HighscoreTextList.Count; i++)
        {
            var score = scores[i];
            var properties = score.Split(',');

            HighscoreTextList[i].text = properties[2] + " - " + properties[1];
        }
    }

    private IEnumerator SetHighscore()
    {
        UnityWebRequest www = UnityWebRequest.Get(ScoreboardUrl + "?name=" + WWW.EscapeURL(Name.text) + "&score=" + Game.Instance.Highscore + "&key=YOUR_SCOREBOARD_KEY");
        yield return www.Send();

        if (www.isError || www.error != null)
        {
            Debug.Log(www.error);
            Debug.Log("Error");
        }
        else
        {
            Debug.Log(www.downloadHandler.text);
            // After a successful submit, the submit button and the name field's parent object are
            // removed before the returned board is shown.
            Destroy(SubmitButton.gameObject);
            Destroy(Name.gameObject.transform.parent.gameObject);
            DisplayScores(www.downloadHandler.text);
        }
    }

    private IEnumerator GetHighscores()
    {
        UnityWebRequest www = UnityWebRequest.Get(ScoreboardUrl);
        yield return www.Send();

        if(www.isError || www.error != null)
        {
            Debug.Log(www.error);
            Debug.Log("Error");
        }
        else
        {
            Debug.Log(www.downloadHandler.text);

            DisplayScores(www.downloadHandler.text);
        }
    }
}
