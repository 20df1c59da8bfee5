/*
 * Spawns five enemy bullets, indices 0 to 4, at the enemy's current position each time more than
 * 0.3 seconds have built up.
 */
using UnityEngine;

public class enemy_bulletGenerator : MonoBehaviour
{
    private GameObject enemyObj;
    public GameObject enemy_bulletPrefab;
    private float delta = 0;
    private float span = 0.3f;

    // Start is called before the first frame update
    void Start()
    {
        this.enemyObj = GameObject.Find("enemy");
    }

    // Update is called once per frame
    void Update()
    {
        this.delta += Time.deltaTime;

        if(this.delta > span) {
            // Resetting to zero instead of subtracting span drops the overshoot, so volleys come
            // slightly more than 0.3 s apart.
            this.delta = 0;
            Vector3 enemyPos = enemyObj.GetComponent<enemy>().GetEnemyPosition();
            for (int num = 0; num < 5; num++) {
                GameObject item = Instantiate(enemy_bulletPrefab);
                item.GetComponent<enemy_bullet>().Shoot(item, enemyPos, num);
            }
        }
    }
}
