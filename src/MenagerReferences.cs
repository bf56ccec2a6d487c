using UnityEngine;

public class MenagerReferences : MonoBehaviour
{
    /// <summary>
    /// Gates index this by ColorUsed, so the order must match and it needs five or more entries.
    /// </summary>
    public Color[] Colors;

    public GameObject ball;

    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
