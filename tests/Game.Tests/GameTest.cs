using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CodeStage.AntiCheat.ObscuredTypes;
using Host;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
    /// <summary>Each test gets a fresh prefs file and a fresh engine, and drives the host's scenes as its commands do.</summary>
    public abstract class GameTest : IDisposable
    {
        readonly string folder = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));
        protected readonly Shell Shell = new Shell();

        protected GameTest()
        {
            Directory.CreateDirectory(folder);
            Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", Path.Combine(folder, "prefs.txt"));
            Scenes.Register();
            Engine.Reset();
        }

        protected void Start(string scene) { Engine.LoadScene(scene); }

        /// <summary>Runs host command lines; returns what the last one printed.</summary>
        protected string Run(params string[] lines)
        {
            string output = null;
            foreach (var line in lines) output = Shell.Run(line);
            return output;
        }

        protected string Show(string path) { return Shell.Run("show " + path); }

        /// <summary>Asserts each path shows its value: path, value, path, value...</summary>
        protected void Shows(params string[] pathsAndValues)
        {
            for (int i = 0; i < pathsAndValues.Length; i += 2) Assert.Equal(pathsAndValues[i + 1], Show(pathsAndValues[i]));
        }

        /// <summary>Runs the lines and returns what the game printed meanwhile, trimmed.</summary>
        protected string Printed(params string[] lines)
        {
            var before = Console.Out;
            var printed = new StringWriter();
            Console.SetOut(printed);
            try { Run(lines); }
            finally { Console.SetOut(before); }
            return printed.ToString().Trim();
        }

        /// <summary>Runs the seconds frame by frame; returns each of the blocks that was loaded and then taken by the receiver.</summary>
        protected static List<GameObject> Delivered(IEnumerable<GameObject> blocks, float seconds)
        {
            var watched = blocks.ToList();
            var delivered = new List<GameObject>();
            var loaded = watched.Where(b => b.activeSelf).ToList();
            for (int i = 0; i < Math.Round(seconds / Engine.Step); i++)
            {
                Engine.Frame();
                delivered.AddRange(loaded.Where(b => !b.activeSelf));
                loaded = watched.Where(b => b.activeSelf).ToList();
            }
            return delivered;
        }

        /// <summary>Writes values to the prefs file as the game would have saved them, then forgets the loaded copy.</summary>
        protected static void Saved(Action write)
        {
            write();
            ObscuredPrefs.Save();
            Engine.Reset();
        }

        public void Dispose()
        {
            Assert.Empty(Engine.Errors);
            Directory.Delete(folder, true);
        }
    }
}
