// The example host's start: builds the first scene (splash, or the one named on the command line),
// prints the screen, then plays one typed line after another until the input ends or the game quits.
Host host = new Host(args.Length > 0 ? args[0] : "splash");
Console.WriteLine(host.Screen());
string line;
while (!host.Quit && (line = Console.ReadLine()) != null)
    Console.WriteLine(host.Run(line));
