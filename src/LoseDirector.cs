using UnityEngine;
using UnityEngine.SceneManagement;

public class LoseDirector : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // if Esc Key pushed, return to menu scene
        if(Input.GetKeyDown(KeyCode.Escape)) {
            SceneManager.LoadScene("MenuScene");
        }
    }
}
