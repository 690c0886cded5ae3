using System;
using System.Globalization;
using System.Linq;

// Builds the scene named on the command line (car, grenade or levels), then takes one action a
// line from standard input and prints what the scene shows after it.
string scene = args.Length > 0 ? args[0] : "car";
Host.Build (scene);
string line;
while ((line = Console.ReadLine ()) != null) {
	string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
	float[] n = words.Skip (1).Select (w => float.Parse (w, CultureInfo.InvariantCulture)).ToArray ();
	switch (words.FirstOrDefault ()) {
	case "click": Host.Click (n[0], n[1]); break;
	case "drag": Host.Drag (n[0], n[1], n[2], n[3]); break;
	case "wait": Host.Wait (n[0]); break;
	default: Console.WriteLine ("actions: click X Y, drag X1 Y1 X2 Y2, wait SECONDS"); continue;
	}
	Console.WriteLine ("> " + line + "\n" + Host.Show (scene));
}
