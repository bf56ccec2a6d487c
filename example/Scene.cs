// The engine's part: builds the scene that Unity would load, then runs a few frames of it.
using System;
using UnityEngine;

var menager = new GameObject("Menager");
var references = menager.AddComponent<MenagerReferences>();
// The tests expect ColorUsed.Blue to pick index 3 of this order, here (0, 0, 1).
references.Colors = new Color[] { new(1, 0, 0), new(1, 1, 0), new(0, 1, 0), new(0, 0, 1), new(0.5f, 0, 0.5f) };

// A gate's trigger reacts only to a Player-tagged object whose colour differs from the gate's.
var ball = new GameObject("Ball") { tag = "Player" };
ball.AddComponent<SpriteRenderer>();
var rb2d = ball.AddComponent<Rigidbody2D>();
var collider = ball.AddComponent<Collider2D>();
var script = ball.AddComponent<Ball>();
(script.intensity, script.MaxVelocity, script.MaxDownward) = (300, 5, -5);
references.ball = ball;

GameObject[] gates = { Gate("Red gate", ColorUsed.Red), Gate("Blue gate", ColorUsed.Blue) };
GameObject[] scene = { menager, ball, gates[0], gates[1] };
// Start must be sent by hand before any frame, once per object in array order; the gates take
// their palette colours here.
foreach (var o in scene) o.SendMessage("Start");
Console.WriteLine($"Ball colour: {ball.GetComponent<SpriteRenderer>().color}");

for (int frame = 0; frame < 5; frame++)
{
    // Only the first frame carries a click; each frame overwrites the flag, which the stub never
    // clears on its own.
    Input.mouseButton0Down = frame == 0;
    foreach (var o in scene) { o.SendMessage("FixedUpdate"); o.SendMessage("Update"); }
    Console.WriteLine($"Frame {frame}: ball speed {rb2d.velocity.y}");
}

foreach (var gate in gates)
{
    Console.WriteLine($"{gate.name} at x {gate.transform.position.x}, ball enters");
    gate.SendMessage("OnTriggerEnter2D", collider);
}

// TriggerCollision colours the gate's SpriteRenderer on Start, and HorizontalMovement moves its
// transform on Update.
static GameObject Gate(string name, ColorUsed colour)
{
    var gate = new GameObject(name);
    gate.AddComponent<SpriteRenderer>();
    gate.AddComponent<TriggerCollision>().colorIndex = colour;
    gate.AddComponent<HorizontalMovement>();
    return gate;
}
