/*
 * Moves the player with the arrow keys in GameScene inside a bounded area and keeps its HP, which
 * GameDirector reads for the HP bar and lose check.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class player : MonoBehaviour
{
    private float hp;
    private float nowHp;

    // Start is called before the first frame update
    void Start()
    {
        hp = 37.0f;
        nowHp = hp;
    }

    // Update is called once per frame
    void Update()
    {
        // Up key
        if(Input.GetKey(KeyCode.UpArrow)) {
            // The else-if chain lets one held arrow count per frame, checked in the order Up,
            // Down, Left, Right.
            Scene scene = SceneManager.GetActiveScene();
            if(scene.name.Equals("GameScene")) {
                Vector3 vector_position = this.transform.position;
                // Bounds are tested before stepping, so the player can end up to one 0.5 step past
                // them; Up moves while world z is below 0, Down while above -20.
                if (vector_position.z < 0) {
                    this.transform.Translate(0, -0.5f, 0);
                }
            }
        } 
        // Down key
        else if(Input.GetKey(KeyCode.DownArrow)) {
            Scene scene = SceneManager.GetActiveScene();
            if(scene.name.Equals("GameScene")) {
                Vector3 vector_position = this.transform.position;
                if (vector_position.z > -20) {
                    this.transform.Translate(0, 0.5f, 0);
                }
            }
        } 
        // Left key
        else if(Input.GetKey(KeyCode.LeftArrow)) {
            Scene scene = SceneManager.GetActiveScene();
            if(scene.name.Equals("GameScene")) {
                Vector3 vector_position = this.transform.position;
                // Left and Right step along the local z axis but are bounded by world x between
                // -20 and 20.
                if (vector_position.x > -20) {
                    this.transform.Translate(0, 0, 0.5f);
                }
            }
        } 
        // Right key
        else if(Input.GetKey(KeyCode.RightArrow)) {
            Scene scene = SceneManager.GetActiveScene();
            if(scene.name.Equals("GameScene")) {
                Vector3 vector_position = this.transform.position;
                if (vector_position.x < 20) {
                    this.transform.Translate(0, 0, -0.5f);
                }
            }
        }
    }

    public Vector3 GetPlayerPosition()
    {
        return this.transform.position;
    }

    public void DecreaseHp()
    {
        // No floor: each call lowers the fill by 1/37, so 37 hits empty the bar.
        nowHp--;
    }

    // To fill HP UI Bar
    public float GetHpAmount()
    {
        return nowHp / hp;
    }

    public float GetNowHp()
    {
        return nowHp;
    }
}
