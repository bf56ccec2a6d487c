/*
 * Slides the object along x at speed units per second, turning back once it passes rangeMax either
 * side of its starting x.
 */
using UnityEngine;

public class HorizontalMovement : MonoBehaviour
{
    public float initialPositionX;

    // Not modified by any script still set public has power option.
    public float rangeMax = 6.0f;
    public float direction = 1.0f;
    


    public float speed = 1.0f;

    

    private void Start()
    {
        initialPositionX = transform.position.x;
    }

    private void Update()
    {
        transform.position = new Vector2(transform.position.x + direction * Time.deltaTime * speed, transform.position.y);

        // The position can overshoot a bound by one frame's step before the direction flips.
        if (transform.position.x > initialPositionX + rangeMax)
            direction = -1.0f;

        if (transform.position.x < initialPositionX - rangeMax)
            direction = 1.0f;
    }

    
}
