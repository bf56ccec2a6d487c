/*
 * Drives the player ball: Start gives it a random color from the Colors array on the Menager
 * object, Update records mouse clicks, and FixedUpdate turns each click into an upward push and
 * keeps vertical speed near set limits.
 */
using UnityEngine;

public class Ball : MonoBehaviour
{
    public float intensity;

    private Rigidbody2D rb2d;
    private bool clicked;

    public float MaxVelocity;
    public float MaxDownward;

    void Start()
    {
        rb2d = GetComponent<Rigidbody2D>();
        InitializeColor();
    }


    void Update()
    {
        // Latching with |= keeps a click made between physics steps until the next FixedUpdate
        // consumes it.
        clicked |= Input.GetMouseButtonDown(0);
    }

    void FixedUpdate()
    {
        if (clicked)
        {
            clicked = false;
            rb2d.AddForce(Vector2.up * intensity); 
        }


        // jezeli balon przekroczy >maxVelocity to ponownie sie opadnie w kierunku maxDownward
        if (rb2d.velocity.y > MaxVelocity)
        {
            rb2d.AddForce(Vector2.down * 30);
        }

        if(rb2d.velocity.y < MaxDownward)
        {
            rb2d.AddForce(Vector2.up * intensity);
        }
        
    }

    private void InitializeColor()
    {
        MenagerReferences GameReferences = GameObject.Find("Menager").GetComponent<MenagerReferences>();


        if(GameReferences != null)
        {
            // randomowy wybor kolorw
            int numberOfAvailableColor = GameReferences.Colors.Length;

            // The integer Random.Range excludes its upper bound, so with 5 colors the index is 0
            // to 4.
            int chooseIdx = Random.Range(0, numberOfAvailableColor);

            Color chosenColor = GameReferences.Colors[chooseIdx];

            SpriteRenderer ballSpriteRendered = GetComponent<SpriteRenderer>();
            ballSpriteRendered.color = chosenColor;
        }

    }
}
