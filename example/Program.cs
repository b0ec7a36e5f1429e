// Does the game's part: loads the plug-in, then puts each suit named on the command line on a player.
using System;
using System.Reflection;
using BOCW;
using ModelReplacement;

typeof(Plugin).GetMethod("Awake", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(new Plugin(), null);

foreach (var suit in args)
{
    var replacement = ModelReplacementAPI.PutOnSuit(suit);
    Console.WriteLine(suit + ": " + (replacement == null ? "own model" : replacement.Model.name));
}
