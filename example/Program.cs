// Starts the menu as Unity would and reads presses from standard input until it ends.
using System;

Scene.Load();
string line;
while ((line = Console.ReadLine()) != null)
{
	if (Console.IsInputRedirected) Console.WriteLine("> " + line);
	try
	{
		Scene.Do(line);
	}
	catch (Exception e)
	{
		Console.WriteLine("error: " + e.Message);
	}
}
