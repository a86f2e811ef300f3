// The host's part: builds the scene, the menu or with "showAd" the ad screen, and runs the engine's
// player loop with standard input as the frames.
using System;
using UnityEngine;

MonoBehaviour script = args.Length > 0 && args[0] == "showAd" ? new showAd () : new menu { MenuAudio = new GameObject { name = "MenuAudio" } };
PlayerLoop.Run (script, Console.In);
