using UnityEngine;
using UnityEngine.SceneManagement;

public class MenuDirector : MonoBehaviour
{
    /// <summary>
    /// Exactly one flag is meant to be true, and it must match menuPos and which text glows;
    /// starting at Start matches StartText being lit at start.
    /// </summary>
    private bool[] menuFlag = new bool[2] {true, false};
    // [0]...StartText, [1]...ExitText
    private string[] menuStr = new string[2] {"StartText", "ExitText"};
    /// <summary>
    /// Defaults to 0, matching the true flag at index 0.
    /// </summary>
    private int menuPos; // Start:0, Exit:1
    private GameObject StartText;
    private GameObject ExitText;
    
    // Start is called before the first frame update
    void Start()
    {
        // The cursor is hidden when the menu opens and is never turned back on here.
        Cursor.visible = false;
        this.StartText = GameObject.Find("StartText");
        this.ExitText = GameObject.Find("ExitText");
    }

    // Update is called once per frame
    void Update()
    {
        // Menu pos up
        if(Input.GetKeyDown(KeyCode.UpArrow))
        {
            Scene scene = SceneManager.GetActiveScene();
            // Menu Scene Only
            if (scene.name.Equals("MenuScene")) {
                // At the top item, Up does nothing, so the glow and flags never get toggled
                // without a matching move.
                if(menuPos > 0) {
                    // if before pos is Exit, shine;
                    if (menuStr[menuPos] == "ExitText")
                    {
                        ExitText Ext = ExitText.GetComponent<ExitText>();
                        Ext.SetExitTextEmission();
                    }

                    // Flags are flipped rather than set, relying on the single-true rule to hold.
                    menuFlag[menuPos] = !menuFlag[menuPos];
                    menuPos--;

                    // if current pos is Start, shine;
                    if (menuStr[menuPos] == "StartText")
                    {
                        StartText Stt = StartText.GetComponent<StartText>();
                        Stt.SetStartTextEmission();
                    }

                    menuFlag[menuPos] = !menuFlag[menuPos];
                }
            }
        }
        // Menu pos down
        else if(Input.GetKeyDown(KeyCode.DownArrow))
        {
            Scene scene = SceneManager.GetActiveScene();
            // Menu Scene Only
            if (scene.name.Equals("MenuScene")) {
                // Down stops at the last item, the same as Up stops at the first.
                if(menuPos < (menuFlag.Length - 1)) {
                    // if before pos is Start, shine;
                    if (menuStr[menuPos] == "StartText")
                    {
                        StartText Stt = StartText.GetComponent<StartText>();
                        Stt.SetStartTextEmission();
                    }

                    menuFlag[menuPos] = !menuFlag[menuPos];
                    menuPos++;

                    // if current pos is Exit, shine;
                    if (menuStr[menuPos] == "ExitText")
                    {
                        ExitText Ext = ExitText.GetComponent<ExitText>();
                        Ext.SetExitTextEmission();
                    }

                    menuFlag[menuPos] = !menuFlag[menuPos];
                }
            }
        } 
        // Push Space Key
        else if (Input.GetKeyDown(KeyCode.Space)) {
            Scene scene = SceneManager.GetActiveScene();
            if (scene.name.Equals("MenuScene")) {
                // Acts on every true flag, so keeping exactly one true matters; Application.Quit
                // has no effect in the editor.
                for (int i = 0; i < menuFlag.Length; i++){
                    if (menuFlag[i]) {
                        // if menu is in Start, GameScene
                        if (menuStr[i].Equals("StartText")) {
                            SceneManager.LoadScene("GameScene");
                        // if menu is in Exit, Quit game
                        } else if (menuStr[i].Equals("ExitText")) {
                            Application.Quit();
                        }
                    }
                }
            }
        }
    }
}
