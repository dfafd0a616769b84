using UnityEngine;

public class BowlingBallTrail : MonoBehaviourObject
{
    /// <summary>
    /// trails and speeds match by index; speeds should rise with index, since the highest threshold
    /// reached wins.
    /// </summary>
    public GameObject[] trails;
    public float[] speeds;
    private int m_currentTrail = -1;
	// Use this for initialization
	void Awake () {
        foreach(GameObject go in trails)
        {
            if(go != null)
            {
                go.SetActive(false);
            }
        }
	}
	
	// Update is called once per frame
	void Update () {
        float speed = -_rigidbody.velocity.z;
        // The scan starts at the top, so the highest threshold reached below the speed is picked;
        // if that is the active trail, it is kept as it is.
        for(int i = speeds.Length - 1; i >= 0; i--)
        {
            if(m_currentTrail == i && speeds[i] <= speed)
            {
                break;
            }
            if(speeds[i] <= speed)
            {
                ChangeTrail(i);
                break;
            }
        }
	}

    private void ChangeTrail(int idx)
    {
        if(m_currentTrail >= 0 && trails[m_currentTrail] != null)
        {
            trails[m_currentTrail].SetActive(false);
        }
        if(trails[idx] != null)
        {
            trails[idx].SetActive(true);
        }
        m_currentTrail = idx;
    }
}
