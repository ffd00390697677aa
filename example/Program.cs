// Starts the game: registers the scenes, loads the splash and passes on the player's commands,
// one a line, until Quit or the end of the input.
using System;
using UnityEngine;

Scenes.Register();
Engine.Load(0);
string line;
while (!Engine.quit && (line = Console.ReadLine()) != null) {
	Scenes.Command(line);
}
