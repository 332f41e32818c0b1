// Starts the game as Unity would, in its own folder beside test-js.dat, and plays one input line a frame.
using System;
using System.IO;
using UnityEngine;

// test-js.dat is opened by a relative path, so it resolves beside the executable.
Directory.SetCurrentDirectory(AppContext.BaseDirectory);
Console.WriteLine(Host.Start());
string line;
while (!Application.quit && (line = Console.ReadLine()) != null) Console.WriteLine("> " + line + "\n" + Host.Step(line));
