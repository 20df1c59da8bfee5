/*
 * Moves a fired shot each frame along one of three directions picked by its index, removes it past
 * world z 30, and on touching an object tagged enemy takes one HP from the enemy and removes
 * itself.
 */
using UnityEngine;

public class bullet : MonoBehaviour
{
    private GameObject bulletObj;
    private bool bulletFlag;
    private int num;
    private GameObject enemyObj;

    // Start is called before the first frame update
    void Start()
    {
        enemyObj = GameObject.Find("enemy");
    }

    // Update is called once per frame
    void Update()
    {
        // Only Shoot sets this flag, so a spawned bullet that was never fired stays put.
        if (this.bulletFlag == true) {
            float speed = 0.5f; 
            float theta;  // in degrees
            switch (num)
            {
                case 0:
                    theta = 72;
                    break;
                case 1:
                    theta = 90;
                    break;
                default:
                    theta = 108;
                    break;
            }
            // Index 0 gives 72 degrees, so each step is about (-0.155, -0.476, 0); index 1 gives
            // about (0, -0.5, 0) and index 2 about (0.155, -0.476, 0), a three-way fan.
            float radian = (theta * Mathf.PI) / 180;  // in radians
            float netX = Mathf.Cos(radian) * speed;
            float netY = Mathf.Sin(radian) * speed;

            Vector3 moveForward = new Vector3(-netX, -netY, 0);
            this.bulletObj.transform.Translate(moveForward);
            
            if(bulletObj.transform.position.z > 30.0f) 
            {
                Destroy(bulletObj);
            }
        }
    }

    // Shoot 
    public void Shoot(GameObject bulletObj, Vector3 position, int num) {
        this.bulletObj = bulletObj;
        this.num = num;
        this.bulletObj.transform.position = position;
        this.bulletFlag = true;
    }

    // bullet to target "enemy"
    void OnTriggerEnter(Collider other) {
        if (other.tag.Equals("enemy"))
        {
            enemyObj.GetComponent<enemy>().DecreaseHp();
            Destroy(bulletObj);
        }
    }
}
