// The start: builds the scene, runs its first frame, then reads commands from standard input, one
// a line, and prints the status after each (see README.md).
using System;
using UnityEngine;

Scene.Build();
Runner.Frames(1);
Console.WriteLine(Runner.Status());
string line;
while (!Host.bQuit && (line = Console.ReadLine()) != null)
{
	if (line.Trim().Length == 0) continue;
	if (!Runner.Run(line.Trim())) Console.WriteLine("? " + line);
	Console.WriteLine(Runner.Status());
}
