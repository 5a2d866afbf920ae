/*
 * Spawns a mission character at this transform when the player enters the trigger and no mission
 * is running. It destroys the character when the player leaves. The static Spawnable_MissionMan is
 * shared by every spawner, so a despawn destroys whichever character was spawned last.
 */
using UnityEngine;

public class Mission_Spawn : MonoBehaviour {

    public GameObject MissionMan;
    public static GameObject Spawnable_MissionMan;
    public GameObject Spawnable_MissionMan_look;

    /// <summary>
    /// Cntr is true when this spawner may spawn. Start and every exit set it true.
    /// </summary>
    bool Cntr;

    void Start()
    {
        Cntr = true;
    }

	void Update ()
    {
		
	}

    void OnTriggerEnter(Collider col)
    {
        if(col.CompareTag("Player") && !Mission_Stuff.misn_running)
        {
            Spawn_CH();
        }
    }

    void OnTriggerExit(Collider col)
    {
        if(col.CompareTag("Player"))
        {
            DeSpawn_CH();
        }
    }

    void Spawn_CH()
    {
        if (Cntr && Spawnable_MissionMan_look == null)
        {
            // The instance field holds this spawner's own copy and compares equal to null once it
            // is destroyed, which allows spawning again.
            Spawnable_MissionMan_look = Spawnable_MissionMan = Instantiate(MissionMan, transform.position, transform.rotation);
            Cntr = false;
        }
    }

    void DeSpawn_CH()
    {
        Cntr = true;
        Destroy(Spawnable_MissionMan);
    }

}
