using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GameDirector : MonoBehaviour
{
    private GameObject playerObj;
    private GameObject enemyObj;
    private GameObject playerHp;
    private GameObject enemyHp;

    // Start is called before the first frame update
    void Start()
    {
        playerObj = GameObject.Find("player");
        enemyObj = GameObject.Find("enemy");
        playerHp = GameObject.Find("playerHp");
        enemyHp = GameObject.Find("enemyHp");
    }

    // Update is called once per frame
    void Update()
    {
        // if enemy HP is empty, WinScene
        if (enemyObj.GetComponent<enemy>().GetNowHp() <= 0.0f) {
            SceneManager.LoadScene("WinScene");
        // else If player HP is empty, LoseScene
        } else if (playerObj.GetComponent<player>().GetNowHp() <= 0.0f) {
            SceneManager.LoadScene("LoseScene");
        }

        // fill HP UI Bar
        playerHp.GetComponent<Image>().fillAmount = playerObj.GetComponent<player>().GetHpAmount();
        enemyHp.GetComponent<Image>().fillAmount = enemyObj.GetComponent<enemy>().GetHpAmount();
        
        // if Esc Key pushed, return to menu scene
        if(Input.GetKeyDown(KeyCode.Escape)) {
            SceneManager.LoadScene("MenuScene");
        }
    }
}
