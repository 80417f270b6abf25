// The start: loads 0_title and plays the commands read from standard input, one a line.
using System;

var host = new Host(Console.WriteLine, "playerprefs.txt");
for (string line; (line = Console.ReadLine()) != null;)
    host.Run(line);
