// The start: stands for Unity's player. Loads scene menu, then runs the commands read from standard
// input, one a line, until end of input, quit, or the game quits.
using System;

public static class Program
{
    public static int Main()
    {
        string line = "load menu";
        while (line != null && Commands.Execute(line))
        {
            line = Console.ReadLine();
        }
        return 0;
    }
}
