using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Loads scenes by build index: 0 is the menu, 1 the game, 2 the credits.
/// </summary>
public class SceneLoader : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void StartGame()
    {
        // Depends on the scene order in the build settings.
        SceneManager.LoadScene(1);
    }

    public void CreditsButton()
    {
        SceneManager.LoadScene(2);
    }

    public void BackButton()
    {
        SceneManager.LoadScene(0);
    }

    public void Quit()
    {
        // Has no effect in the editor.
        Application.Quit();
    }
}
