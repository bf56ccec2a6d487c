using UnityEngine;

public enum ColorUsed { Red, Yellow, Green, Blue, Purple }

public class TriggerCollision : MonoBehaviour
{
    public ColorUsed colorIndex;


    void Start()
    {
        // ustawienie koloru dla obiektu na ktorym siedzi skrypt
        MenagerReferences GameReferences = GameObject.Find("Menager").GetComponent<MenagerReferences>();

        if (GameReferences != null)
        {
            // sprawdzanie co zwroci indeks
            Color chosenColor = GameReferences.Colors[(int)colorIndex];

            gameObject.GetComponent<SpriteRenderer>().color = chosenColor;
        }
    }

    
    void Update()
    {
        
    }

    

    private void OnTriggerEnter2D(Collider2D other ) // w argumencie mamy wszystko to z czym bylo to w trriggerze
    {
        // Only objects tagged "Player" are checked.
        if(other.gameObject.tag == "Player")
        {
            Color colorBallIn = other.gameObject.GetComponent<SpriteRenderer>().color;
            Color colorTrigger = gameObject.GetComponent<SpriteRenderer>().color;

            // Both colours come from the same palette, so a ball passes only a gate holding an
            // equal palette value.
            if(colorBallIn != colorTrigger)
            {
                Debug.Log("Game Over!");
            }
        }
    }
}
