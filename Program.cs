/*
 * Drives the scripts from text input: the constructor wires a ball and a camera to each other and
 * calls Start, then each input line is one frame of input words, Update, FixedUpdate and a 0.02
 * second physics step, ending in a status line.
 */
using System.Reflection;
using UnityEngine;

public class Program
{
    public GameObject ball = new(), cam = new();

    public Program()
    {
        ball.transform.position = new(0, 0.5f, 0);
        ball.AddComponent<Rigidbody>();
        ball.AddComponent<SphereCollider>();
        ball.AddComponent<grounding>();
        ball.AddComponent<controlman>().cam = cam;
        cam.AddComponent<campos>().ball = ball;
        cam.AddComponent<CamRotation>();
        Send("Start");
    }

    void Send(string message)
    {
        // Only non-public instance methods are found, ball scripts before camera scripts in the
        // order they were added; a script without such a method is skipped.
        foreach (Component script in ball.components.Concat(cam.components))
            script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(script, null);
    }

    public string Frame(string line)
    {
        Input.words = line.Split(' ');
        Send("Update");
        Send("FixedUpdate");
        Physics.Simulate(0.02f);
        return $"ball {ball.transform.position} velocity {ball.GetComponent<Rigidbody>().velocity} grounded {ball.GetComponent<grounding>().IsGrounded} camera {cam.transform.position} looking {cam.transform.forward}";
    }

    static void Main()
    {
        Program game = new();
        string line;
        while ((line = Console.ReadLine()) != null)
            Console.WriteLine(game.Frame(line));
    }
}
