/*
 * Handles menu buttons by loading a scene by name and toggling the credits panel.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class menuController : MonoBehaviour
{
    public GameObject panelCredit;	
	
	public void LoadScene(string sceneName)
    {
        SceneManager.LoadScene(sceneName);
    }
    public void ShowPanel()
    {
        // Each call flips the panel, so one button both opens and closes it.
        if (panelCredit.activeSelf)
        {
            panelCredit.SetActive(false);
        }
        else
        {
                panelCredit.SetActive(true);
        }
    }
}
