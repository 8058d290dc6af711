using UnityEngine;

public class point_trigger_script : MonoBehaviour
{
    public LogicScript logic;

    // Start is called before the first frame update
    void Start()
    {
        logic = GameObject.FindGameObjectWithTag("Logic").GetComponent<LogicScript>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnTriggerEnter2D(Collider2D collision)
    {
        // Only objects on layer 3 score a point when they enter the trigger.
        if (collision.gameObject.layer == 3)
        {
            logic.addScore(1);
        }
    }

}
