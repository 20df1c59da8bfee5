/*
 * Moves an enemy bullet in one of five fixed directions once Shoot has set it up, and takes hit
 * points from the player when it touches them. Start looks up the player by name. Update does
 * nothing until Shoot stores the bullet object, its position and a direction index. After that it
 * steps the bullet every frame until it is removed.
 */
using UnityEngine;

public class enemy_bullet : MonoBehaviour
{
    private GameObject enemy_bulletObj;
    /// <summary>
    /// Stays false until Shoot runs, so Update leaves the bullet where it is before then.
    /// </summary>
    private bool enemy_bulletFlag = false;
    private int num;
    GameObject playerObj;

    // Start is called before the first frame update
    void Start()
    {
        playerObj = GameObject.Find("player");  
    }

    // Update is called once per frame
    void Update()
    {
        if (enemy_bulletFlag){
            float speed = 0.5f;  
            float angle;
            // num picks one of five directions 18 degrees apart, fanning from 54 to 126 degrees;
            // any value outside 0 to 3 falls through to 126.
            switch (num){
                case 0:
                    angle = 54.0f; 
                    break;
                case 1:
                    angle = 72.0f;  
                    break;
                case 2:
                    angle = 90.0f;  
                    break;
                case 3:
                    angle = 108.0f;  
                    break;
                default:
                    angle = 126.0f;  
                    break;
            }

            float radian = angle * Mathf.PI / 180.0f;  
            // For num 1, 72 degrees is about 1.257 radians, so each frame moves roughly 0.155 in x
            // and 0.476 in y.
            float speedX = Mathf.Cos(radian) * speed;
            float speedY = Mathf.Sin(radian) * speed;

            Vector3 velocity = new Vector3(speedX, speedY, 0.0f);

            // The step is a fixed distance per frame, not scaled by frame time, so bullet speed
            // depends on frame rate.
            enemy_bulletObj.transform.Translate(velocity);

            // The bullet is only removed here when its z position drops below -30.
            if (enemy_bulletObj.transform.position.z < -30){
                Destroy(enemy_bulletObj);
            }
        }
    }

    /// <summary>
    /// Must be called before the bullet moves; the object passed in is the one moved and destroyed,
    /// not necessarily this component's own object.
    /// </summary>
    public void Shoot(GameObject enemy_bulletObj, Vector3 position, int num){
        // Initialize.
        this.enemy_bulletObj = enemy_bulletObj;
        this.num = num;
        this.enemy_bulletObj.transform.position = position;
        enemy_bulletFlag = true;
    }
    private void OnTriggerEnter(Collider other) {
        // Damage uses the player found in Start, not the collider that was hit.
        if (other.tag.Equals("player")){
            playerObj.GetComponent<player>().DecreaseHp();
            Destroy(enemy_bulletObj);
        }
    }
}
