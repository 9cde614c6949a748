// The start: plays the host's (Unity's) part for one level, built from the game's own classes as
// its scene would hold them.
// Arguments: scene name, Language of the scene's Constant, [MissionSelected], [number of rings, 3].
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// This must come first: it destroys every live GameObject and records the scene name that picks
// the level objective.
Application.LoadLevel(args[0]);
if (args.Length > 2)
{
    // PlayerPrefs writes this to playerprefs.txt, so a run without the third argument uses
    // whatever MissionSelected a previous run or test saved.
    PlayerPrefs.SetInt("MissionSelected", int.Parse(args[2]));
}
int ringCount = args.Length > 3 ? int.Parse(args[3]) : 3;

GameObject constant = new GameObject("Constant");
constant.AddComponent<Constant>().Language = args[1];
GameObject objective = new GameObject("Objective");
// MissionScript writes the objective into this Text on its own object.
objective.AddComponent<MissionScript>().objectiveText = objective.AddComponent<Text>();
GameObject mission = new GameObject("MissionObjective");
mission.AddComponent<Text>();
mission.AddComponent<MissionObjectiveText>();
GameObject label = new GameObject("Label");
label.AddComponent<Text>();
label.AddComponent<LocalizationText>().key = "start";
GameObject flag = new GameObject("Flag");
flag.AddComponent<Image>();
LocalizationImage flagImage = flag.AddComponent<LocalizationImage>();
flagImage.zh = new Sprite { name = "zh" };
flagImage.en = new Sprite { name = "en" };
GameObject gameplay = new GameObject("Gameplay");
gameplay.AddComponent<GameplayControl>();
GameObject plane = new GameObject("Plane");
plane.AddComponent<AirplaneControl>();
// Rings and the boat react only to a collider tagged Body. Its parent makes the plane its root.
GameObject body = new GameObject("Body") { tag = "Body" };
body.transform.parent = plane.transform;
Collider bodyCollider = body.AddComponent<Collider>();
GameObject[] rings = Enumerable.Range(1, ringCount).Select(i =>
{
    GameObject ring = new GameObject("Ring" + i);
    ring.AddComponent<MeshRenderer>();
    ring.AddComponent<AudioSource>();
    ring.AddComponent<Collider>();
    ring.AddComponent<RingScript>().ringSound = new AudioClip { name = "ring" };
    return ring;
}).ToArray();
GameObject boat = new GameObject("Boat");
boat.AddComponent<BoatScript>();

// Every object gets Start before any gets Update, and all rings exist by then. So
// GameplayControl's Start counts them all, and with the default count rings becomes 3.
GameObject[] scene = new[] { constant, objective, mission, label, flag, gameplay, plane, body, boat }.Concat(rings).ToArray();
foreach (GameObject o in scene)
{
    o.SendMessage("Start");
}
foreach (GameObject o in scene)
{
    o.SendMessage("Update");
}
Console.WriteLine("Objective: " + objective.GetComponent<Text>().text);
Console.WriteLine("Mission objective: " + mission.GetComponent<Text>().text);
Console.WriteLine("Label: " + label.GetComponent<Text>().text + ", sprite: " + flag.GetComponent<Image>().sprite.name);
Console.WriteLine("Rings left: " + GameplayControl.rings);

Console.WriteLine("The plane reaches the boat.");
// Rings remain, so this first arrival clears nothing. With a ring count of 0 it would already
// clear the level.
boat.SendMessage("OnTriggerEnter", bodyCollider);
foreach (GameObject ring in rings)
{
    Console.WriteLine("The plane passes " + ring.name + ".");
    // Each pass counts one down and destroys that ring: 3 becomes 2, then 1, then 0.
    ring.SendMessage("OnTriggerEnter", bodyCollider);
    Console.WriteLine("Rings left: " + GameplayControl.rings);
}
Console.WriteLine("The plane reaches the boat.");
// The count is now 0, so the boat ends the level and the activity prints its changeState call.
boat.SendMessage("OnTriggerEnter", bodyCollider);
