/*
 * Moves the player's body: while birdalive is set, each frame advances the time_played clock and
 * lets Space set an upward velocity. The first collision ends the game and clears birdalive, which
 * the pipe scripts also read to stop.
 */
using UnityEngine;

public class BirdScript : MonoBehaviour
{
    public Rigidbody2D myRigidBody;
    public float flapstrength;
    public LogicScript logic;
    public time_played clock;
    public bool birdalive = true;

    // Start is called before the first frame update
    void Start()
    {
        logic = GameObject.FindGameObjectWithTag("Logic").GetComponent<LogicScript>();
        clock = GameObject.FindGameObjectWithTag ("Timer").GetComponent<time_played>();

    }

    // Update is called once per frame
    void Update()
    {
        if(birdalive == true)
        {
            clock.time_spent();
            // The 23 cap blocks flaps at or above that height.
            if (Input.GetKeyDown(KeyCode.Space) && myRigidBody.position.y < 23)
            {
                myRigidBody.velocity = Vector2.up * flapstrength;
            }
        
        }
    }

    void OnCollisionEnter2D(Collision2D collision)
    {
        logic.GameOver();
        birdalive = false;
        Debug.Log("Collision");
    }

}
