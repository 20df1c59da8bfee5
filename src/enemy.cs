/*
 * Moves the enemy back and forth between x -20 and 20 and keeps its HP, which bullets lower and
 * GameDirector reads for the HP bar and the win check.
 */
using UnityEngine;

public class enemy : MonoBehaviour
{
    private float hp;
    private float nowHp;
    private string lrFlagStr;

    // Start is called before the first frame update
    void Start()
    {
        hp = 50.0f;
        nowHp = hp;
        lrFlagStr = "r";
    }

    // Update is called once per frame
    void Update()
    {
        // The string holds the direction: reaching a bound flips it and takes one step back, so
        // the enemy reverses there.
        if (lrFlagStr.Equals("r"))
        {
            var enemy_position = this.transform.position;
            if (enemy_position.x < 20)
            {
                this.transform.Translate(-0.5f, 0, 0);
            }
            else
            {
                lrFlagStr = "l";
                this.transform.Translate(0.5f, 0, 0);
            }
        }
        else if (lrFlagStr.Equals("l"))
        {
            if (this.transform.position.x > -20)
            {
                this.transform.Translate(0.5f, 0, 0);
            }
            else
            {
                lrFlagStr = "r";
                this.transform.Translate(-0.5f, 0, 0);
            }
        }
    }

    public Vector3 GetEnemyPosition()
    {
        return this.transform.position;
    }

    public void DecreaseHp()
    {
        // One point per call with no floor: from 50, ten hits leave 40, giving an HP bar fill of
        // 0.8.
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
