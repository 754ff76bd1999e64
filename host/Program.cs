using System;
using UnityEngine;

namespace Host
{
    /// <summary>Starts the game as the player would: the first scene, then frames of 1/60 s driven by the lines read from standard input.</summary>
    public static class Program
    {
        public static void Main()
        {
            Scenes.Register();
            Engine.Reset();
            Engine.LoadScene("TitleScene");
            var shell = new Shell();
            string line;
            while ((line = Console.ReadLine()) != null && !Application.isQuitting)
            {
                string output = shell.Run(line);
                if (output != null) Console.WriteLine(output);
            }
            PlayerPrefs.Save();
        }
    }
}
