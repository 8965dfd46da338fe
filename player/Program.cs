// Plays the game from typed commands, one a line, until quit or the end of the input.
using System;

Player.Start("playerprefs.txt");
string line;
while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
{
    Player.Do(line);
}
