/*
 * Fires a three-shot fan from the player's position on each Space press in GameScene; bulletPrefab
 * is assigned in the Inspector.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class bulletGenerator : MonoBehaviour
{
    private GameObject playerObj;
    public GameObject bulletPrefab;

    // Start is called before the first frame update
    void Start()
    {
        this.playerObj = GameObject.Find("player");
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Space)) {
            Scene loadScene = SceneManager.GetActiveScene();
            if(loadScene.name.Equals("GameScene")) {
                Vector3 playerPos = playerObj.GetComponent<player>().GetPlayerPosition();
                // The player's position is read once, so all three shots start together, and
                // indices 0 to 2 pick their angles in bullet.
                for (int num = 0; num < 3; num++) {
                    GameObject item = Instantiate(bulletPrefab);
                    item.GetComponent<bullet>().Shoot(item, playerPos, num);
                }
            }
        }
    }
}
