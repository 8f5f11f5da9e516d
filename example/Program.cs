using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The host: builds the scene, then reads lines "&lt;object&gt; &lt;method&gt; [argument]" and
/// delivers each as SendMessage, as Unity delivers NGUI clicks, animation events and the Java
/// side's UnitySendMessage; "wait N" lets N seconds of game time pass. After each line it prints
/// what the screen shows.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Scene.Build();
        EngineLoop.RunFrame();
        Console.Write("[screen]\n" + Scene.Show());
        string line;
        while (!Application.isQuit && (line = Console.ReadLine()) != null)
        {
            if (line.Trim().Length == 0 || line.StartsWith("#"))
            {
                continue;
            }
            Console.WriteLine("> " + line);
            Run(line);
            Console.Write("[screen]\n" + Scene.Show());
        }
    }

    /// <summary>
    /// One input line, then the frames it lets run.
    /// </summary>
    public static void Run(string line)
    {
        string[] parts = line.Trim().Split(new[] { ' ' }, 3);
        if (parts[0] == "wait")
        {
            EngineLoop.Wait(float.Parse(parts[1], CultureInfo.InvariantCulture));
            return;
        }
        GameObject obj = GameObject.Find(parts[0]);
        if (obj == null || parts.Length < 2)
        {
            Debug.LogError("no object or method: " + line);
        }
        else
        {
            obj.SendMessage(parts[1], parts.Length > 2 ? parts[2] : null);
        }
        EngineLoop.RunFrame();
    }
}
