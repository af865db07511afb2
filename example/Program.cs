using System;
using UnityEngine;

// Reads the player's commands from standard input (a file can be piped in) and prints every
// change the stand-in engine reports, with the game time at which it happened.
Engine.output = line => Console.WriteLine($"{Engine.time,7:0.0}  {line}");
var game = new Game();
int number = 0;
string command;
while (!game.over && (command = Console.ReadLine()) != null)
{
	number++;
	if (command.Trim().Length > 0 && !command.TrimStart().StartsWith("#")) Console.WriteLine("> " + command.Trim());
	try { game.Run(command); }
	catch (Exception e) { Console.WriteLine($"line {number}: {e.Message}"); }
}
