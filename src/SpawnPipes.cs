/*
 * Spawns one pipe at start, then one every spawnrate seconds while the bird is alive. Each pipe
 * appears at this object's x and a random height within heightoffset of its y. pipemove reads
 * speed_tick and shrinks spawnrate.
 */
using UnityEngine;

public class SpawnPipes : MonoBehaviour
{
    public GameObject pipe;
    public float spawnrate = 4;
    public float heightoffset = 10;
    public float speed_tick = 5;
    private float timer = 0;
    public BirdScript stopper;

    // Start is called before the first frame update
    void Start()
    {
        stopper = GameObject.FindGameObjectWithTag("Stopper").GetComponent<BirdScript>();
        spawnpipe();
    }

    // Update is called once per frame
    void Update()
    {
        if (stopper.birdalive == true)
        {
            if (timer < spawnrate)
            {
                timer = timer + Time.deltaTime;
            }
            else
            {
                spawnpipe();
                // Resetting to zero drops any time past spawnrate rather than carrying it over.
                timer = 0;
            }
        }
    }

    void spawnpipe()
    {
        float lowestpt = transform.position.y - heightoffset;
        float maxpt = transform.position.y + heightoffset;
        Instantiate(pipe, new Vector3(transform.position.x, Random.Range(lowestpt, maxpt), 0), transform.rotation);

    }
}
