/*
 * Moves each pipe left at the speed it copied from the spawner at start and freezes when the bird
 * dies. Once the pipe passes x = -30.5 it is destroyed and the game speeds up.
 */
using UnityEngine;

public class pipemove : MonoBehaviour
{
    public float movespeed = 5;
    public BirdScript stopper;
    public SpawnPipes speed;

    // Start is called before the first frame update
    void Start()
    {
        stopper = GameObject.FindGameObjectWithTag("Stopper").GetComponent<BirdScript>();
        speed = GameObject.FindGameObjectWithTag("Speed").GetComponent<SpawnPipes>();
        movespeed = speed.speed_tick;
    }

    // Update is called once per frame
    void Update()
    {
        if(stopper.birdalive == true)
        {
            transform.position = transform.position + (Vector3.left * movespeed) * Time.deltaTime;
            if(transform.position.x < -30.5)
            {
                Debug.Log("Pipe Deleted");
                Destroy(gameObject);

                // Each removed pipe adds a third to the speed that later pipes copy and cuts
                // spawnrate by 5%, so 4 becomes 3.8.
                speed.speed_tick = speed.speed_tick + 1f / 3f;
                speed.spawnrate = speed.spawnrate - (speed.spawnrate / 20);
            }
        }
    }
}
