// Starts the game at Presents, or at the scene or the one script that the argument names, and reads
// the host's commands from standard input until it ends or the game quits. PlayerPrefs and
// screenshots are kept in $GAME_DATA, or else in the user's local application data folder.
using System;
using System.IO;
using UnityEngine;

string dataPath = Environment.GetEnvironmentVariable("GAME_DATA")
	?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "BikeRacing");
var host = new Host(dataPath, args.Length > 0 ? args[0] : "Presents");
string line;
while (!Runtime.QuitRequested && (line = Console.ReadLine()) != null)
	host.Execute(line);
