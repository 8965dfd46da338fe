/*
 * Loads MainScene 12 seconds after start, or at once when StartGameButton is called.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class TextAnimation : MonoBehaviour {

	// Use this for initialization
	void Start () {
        StartCoroutine(StartGame());
	}

    IEnumerator StartGame()
    {
        yield return new WaitForSeconds(12);
        SceneManager.LoadScene("MainScene");

    }

    public void StartGameButton()
    {
        SceneManager.LoadScene("MainScene");
    }
}
