/*
 * Loads the scene named "Game" when STARTGAME is called, such as from a button.
 */
using UnityEngine.SceneManagement;
using UnityEngine;
public class Menu : MonoBehaviour
{
    public void STARTGAME()
    {
        SceneManager.LoadScene("Game");
    }
}
