// Plays the engine: builds the scene from the scripts, sends Start, then plays a frame of 0.5 s a line.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    public static void Main()
    {
        // Time and Input are static, so they are reset here: the tests call Main several times in
        // one process and would otherwise inherit the previous run's clock and keys.
        Time.time = 0;
        Time.deltaTime = 0.5f;
        Input.keys.Clear();
        var player = new GameObject { tag = "Player" };
        player.AddComponent<CharacterController>();
        var collider = player.AddComponent<Collider>();
        var cam = new GameObject();
        // With the camera parented, its rotation is the player's rotation times its own, so yaw on
        // the player and pitch on the camera combine in the reported view.
        cam.transform.parent = player.transform;
        cam.AddComponent<MouseCamLook>();
        var timer = new GameObject();
        var text = timer.AddComponent<Text>();
        timer.AddComponent<timerScript>().timerText = text;
        var lamp = new GameObject();
        var light = lamp.AddComponent<Light>();
        lamp.AddComponent<LightImprove>();
        var scene = new List<GameObject> { player, cam, timer, lamp };
        var zones = new OrderedDictionary<string, GameObject>();
        foreach(var type in new[] { typeof(hallScript), typeof(intro), typeof(introScript), typeof(maze), typeof(outsideScript), typeof(stairs), typeof(yardScript) })
        {
            var zone = new GameObject();
            var canvas = zone.AddComponent<Canvas>();
            canvas.enabled = false;
            // Each zone script gets its own canvas through its public iCanvas field, and the
            // canvas starts hidden; a type without that field makes GetField return null and this
            // call throw.
            type.GetField("iCanvas").SetValue(zone.AddComponent(type), canvas);
            zones.Add(type.Name, zone);
            scene.Add(zone);
        }
        scene.ForEach(o => o.SendMessage("Start"));

        string line;
        while((line = Console.ReadLine()) != null)
        {
            // The previous line's keys become lastKeys, so GetKeyDown is true only on the first of
            // consecutive lines that name a key.
            Input.lastKeys = Input.keys;
            Input.keys = new HashSet<string>();
            Input.axes.Clear();
            foreach(var word in line.Split(' ', StringSplitOptions.RemoveEmptyEntries))
            {
                // "Mouse_X=18" sets the axis "Mouse X" to 18; "+maze" or "-maze" sends the
                // player's collider to that zone's OnTriggerEnter or OnTriggerExit; any other word
                // is a held key.
                var pair = word.Split('=');
                if(pair.Length == 2)
                    Input.axes[pair[0].Replace('_', ' ')] = float.Parse(pair[1]);
                else if(word[0] == '+' || word[0] == '-')
                    zones[word[1..]].SendMessage(word[0] == '+' ? "OnTriggerEnter" : "OnTriggerExit", collider);
                else
                    Input.keys.Add(word);
            }
            // The clock advances before Update, so the first input line runs at time 0.5.
            Time.time += Time.deltaTime;
            scene.ForEach(o => o.SendMessage("Update"));
            var panels = zones.Keys.Where(name => zones[name].GetComponent<Canvas>().enabled);
            Console.WriteLine($"time {text.text} at {player.transform.position} looking {cam.transform.rotation * new Vector3(0, 0, 1)} cursor {Cursor.lockState} bias {light.shadowBias} panels {string.Join(",", panels)}");
        }
    }
}
