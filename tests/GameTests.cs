/*
 * xUnit tests drive each component through the stub's SendMessage, sending Start and each update
 * or trigger by hand and checking colour, velocity or position. The static constructor gives all
 * tests one Menager object with the five-colour palette.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class GameTests
{
    static readonly Color[] Palette = { new(1, 0, 0), new(1, 1, 0), new(0, 1, 0), new(0, 0, 1), new(1, 0, 1) };

    static GameTests() => new GameObject("Menager").AddComponent<MenagerReferences>().Colors = Palette;

    /// <summary>
    /// Each call makes a new object, named after the type, holding a SpriteRenderer and Rigidbody2D
    /// besides the component under test.
    /// </summary>
    static T Make<T>(string tag = "Untagged") where T : MonoBehaviour, new()
    {
        var o = new GameObject(typeof(T).Name) { tag = tag };
        o.AddComponent<SpriteRenderer>();
        o.AddComponent<Rigidbody2D>();
        return o.AddComponent<T>();
    }

    [Fact]
    public void BallTakesItsColourFromThePalette()
    {
        var ball = Make<Ball>();
        ball.gameObject.SendMessage("Start");
        Assert.Contains(ball.GetComponent<SpriteRenderer>().color, Palette);
    }

    [Fact]
    public void BallFlightIsPushedBackOnlyPastItsLimits()
    {
        var ball = Make<Ball>();
        (ball.intensity, ball.MaxVelocity, ball.MaxDownward) = (100, 5, -5);
        var rb2d = ball.GetComponent<Rigidbody2D>();
        ball.gameObject.SendMessage("Start");
        // Update runs before FixedUpdate; clearing the click between them keeps FixedUpdate from
        // seeing it, as the stub never resets it.
        float Step(float speed, bool click = false)
        {
            (rb2d.velocity, Input.mouseButton0Down) = (new(0, speed), click);
            ball.gameObject.SendMessage("Update");
            Input.mouseButton0Down = false;
            ball.gameObject.SendMessage("FixedUpdate");
            return MathF.Round(rb2d.velocity.y, 3);
        }
        // 2 is intensity 100 × fixedDeltaTime 0.02; 20 above MaxVelocity falls to 19.4, -10 below
        // MaxDownward rises by 2, and 4 within the limits stays.
        Assert.Equal(2, Step(0, click: true));
        Assert.Equal(19.4f, Step(20));
        Assert.Equal(-8, Step(-10));
        Assert.Equal(4, Step(4));
    }

    [Fact]
    public void GateTakesThePaletteColourOfItsColorUsed()
    {
        var gate = Make<TriggerCollision>();
        gate.colorIndex = ColorUsed.Blue;
        gate.gameObject.SendMessage("Start");
        Assert.Equal(Palette[3], gate.GetComponent<SpriteRenderer>().color);
    }

    [Fact]
    public void GateSwingsAroundItsStartTurningOneStepPastEachEdge()
    {
        var gate = Make<HorizontalMovement>();
        (gate.transform.position, gate.rangeMax, gate.speed) = (new(2, 0), 2.5f, 50);
        gate.gameObject.SendMessage("Start");
        var xs = new float[10];
        for (int i = 0; i < xs.Length; i++)
        {
            gate.gameObject.SendMessage("Update");
            xs[i] = MathF.Round(gate.transform.position.x, 3);
        }
        // Each Update moves 50 × 0.02 = 1; with rangeMax 2.5 around start x 2 the edges are -0.5
        // and 4.5, and x goes one step past each, to 5 and -1, before turning.
        Assert.Equal(new float[] { 3, 4, 5, 4, 3, 2, 1, 0, -1, 0 }, xs);
    }

    [Fact]
    public void TriggerEndsTheGameOnlyForAPlayerOfAnotherColour()
    {
        var gate = Make<TriggerCollision>();
        gate.colorIndex = ColorUsed.Green;
        gate.gameObject.SendMessage("Start");
        var log = new StringWriter();
        // Debug.Log writes to Console in the stub, so this captures the trigger's output.
        Console.SetOut(log);
        string Enter(string tag, ColorUsed colour)
        {
            var other = Make<Ball>(tag);
            other.GetComponent<SpriteRenderer>().color = Palette[(int)colour];
            // Only this entry's output remains; the other ball's Start is never sent, so its
            // colour is the palette one set above.
            log.GetStringBuilder().Clear();
            gate.gameObject.SendMessage("OnTriggerEnter2D", other.gameObject.AddComponent<Collider2D>());
            return log.ToString().Trim();
        }
        Assert.Equal("", Enter("Player", ColorUsed.Green));
        Assert.Equal("", Enter("Untagged", ColorUsed.Red));
        Assert.Equal("Game Over!", Enter("Player", ColorUsed.Red));
    }
}
