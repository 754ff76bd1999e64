/*
 * Run splits a line into a command word and its remainder, dispatches on the word, and returns
 * either null or a line for Program to print. HostException, FormatException and ArgumentException
 * become that line rather than ending the run. Find locates a scene component by its class's short
 * name, Resolve walks a dotted path from it by reflection, and Format turns the result into text
 * for show.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
    /// <summary>
    /// Turns one typed line into what the engine host would do: frames of game time, touches, keys, a
    /// button's call, a physics contact, typing into a field, or a look at a value.
    /// </summary>
    public class Shell
    {
        public string Run(string line)
        {
            // A null separator splits on whitespace, and the limit of two keeps the remainder
            // whole: "click UIButton.Buy 3" gives "click" and "UIButton.Buy 3".
            var words = line.Trim().Split((char[])null, 2, StringSplitOptions.RemoveEmptyEntries);
            // Blank lines and lines starting with # yield null, so nothing is printed for them.
            if (words.Length == 0 || words[0].StartsWith("#")) return null;
            string rest = words.Length > 1 ? words[1].Trim() : "";
            try
            {
                switch (words[0])
                {
                    case "wait": Wait(float.Parse(rest, CultureInfo.InvariantCulture)); return null;
                    // tap holds the touch for exactly one frame, while press and release leave it
                    // held across later waits.
                    case "tap": Input.Touching = true; Engine.Frame(); Input.Touching = false; return null;
                    case "press": Input.Touching = true; return null;
                    case "release": Input.Touching = false; return null;
                    // An unknown key name makes Enum.Parse throw ArgumentException, which comes
                    // back as a bad argument line.
                    case "key": Input.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), rest)); Engine.Frame(); return null;
                    case "click": return Click(rest);
                    case "touch": return Touch(rest);
                    case "type": return Type(rest);
                    case "show": return Format(Resolve(rest));
                    case "scene": return Engine.ActiveScene;
                    default: return "unknown command: " + words[0];
                }
            }
            catch (HostException e) { return e.Message; }
            catch (FormatException e) { return "bad argument: " + e.Message; }
            catch (ArgumentException e) { return "bad argument: " + e.Message; }
        }

        public static void Wait(float seconds)
        {
            // Seconds become a whole count of frames: if Step is 1/60, wait 0.5 runs 30 frames,
            // and a wait under half a step runs none.
            int frames = (int)Math.Round(seconds / Engine.Step);
            for (int i = 0; i < frames && !Application.isQuitting; i++) Engine.Frame();
        }

        /// <summary>The scene's component of that class, on an active object where there is one.</summary>
        public static Component Find(string typeName)
        {
            // Matching uses the short class name, so the namespace plays no part.
            var all = Engine.Objects.SelectMany(o => o.GetComponents()).Where(c => c.GetType().Name == typeName).ToList();
            // An active object wins; otherwise the first inactive match is returned, so hidden
            // panels can still be read or clicked.
            var found = all.FirstOrDefault(c => c.gameObject.activeInHierarchy) ?? all.FirstOrDefault();
            if (found == null) throw new HostException("no component " + typeName + " in " + Engine.ActiveScene);
            return found;
        }

        string Click(string rest)
        {
            var parts = rest.Split((char[])null, 2, StringSplitOptions.RemoveEmptyEntries);
            var path = parts[0].Split('.');
            if (path.Length != 2) throw new HostException("click takes Component.Method");
            var target = Find(path[0]);
            // This takes the first public instance method of that name with one parameter when an
            // argument follows, or none when it doesn't; overloads with other counts are passed
            // over.
            var method = target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public)
                .FirstOrDefault(m => m.Name == path[1] && m.GetParameters().Length == (parts.Length > 1 ? 1 : 0));
            if (method == null) throw new HostException("no public method " + path[1] + " on " + path[0] + (parts.Length > 1 ? " taking one argument" : ""));
            object[] args = parts.Length > 1 ? new[] { Argument(parts[1], method.GetParameters()[0].ParameterType) } : new object[0];
            Engine.Invoke(target, method, args);
            return null;
        }

        static object Argument(string text, Type type)
        {
            if (type == typeof(GameObject))
            {
                var go = Engine.Objects.FirstOrDefault(o => o.name == text);
                if (go == null) throw new HostException("no object named " + text);
                return go;
            }
            if (type == typeof(string)) return text;
            // Other types go through Convert.ChangeType with the invariant culture, so "1.5"
            // becomes 1.5f; text that does not parse throws FormatException, reported as a bad
            // argument.
            return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        }

        /// <summary>A contact at once, wherever the object is: the component's object meets a collider with that tag.</summary>
        string Touch(string rest)
        {
            var parts = rest.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length != 2) throw new HostException("touch takes Component TAG");
            var target = Find(parts[0]);
            var collider = Engine.Objects.Where(o => o.tag == parts[1] && o.activeInHierarchy)
                .Select(o => o.GetComponent<Collider2D>()).FirstOrDefault(c => c != null);
            if (collider != null)
            {
                Engine.Send(target, "OnTriggerEnter2D", collider);
                return null;
            }
            // With no such object, a temporary one carrying the tag and a Collider2D is made for
            // the call and destroyed after it.
            var go = new GameObject(parts[1]) { tag = parts[1] };
            Engine.Send(target, "OnTriggerEnter2D", go.AddComponent<Collider2D>());
            UnityEngine.Object.Destroy(go);
            return null;
        }

        string Type(string rest)
        {
            var parts = rest.Split((char[])null, 2, StringSplitOptions.RemoveEmptyEntries);
            // The path must end on a Text; the words after it replace its text, and a bare path
            // empties it.
            if (!(Resolve(parts[0]) is Text text)) throw new HostException(parts[0] + " is not a Text");
            text.text = parts.Length > 1 ? parts[1] : "";
            return null;
        }

        /// <summary>Follows Component.member.member...; the first name may also be a class of the game with static members.</summary>
        public static object Resolve(string path)
        {
            var names = path.Split('.');
            object value;
            Type type;
            // Assembly.GetType wants a full type name, so a namespace-less class of that assembly
            // is found by its bare name; a non-component class starts a static lookup with no
            // instance.
            var staticType = typeof(UIButton).Assembly.GetType(names[0]);
            if (staticType != null && !typeof(Component).IsAssignableFrom(staticType)) { value = null; type = staticType; }
            else { value = Find(names[0]); type = value.GetType(); }
            foreach (var name in names.Skip(1))
            {
                value = Member(value, type, name);
                type = value?.GetType();
                // A null in the middle of the path is an error, but a null at the end is returned
                // and shown as null.
                if (value == null && name != names.Last()) throw new HostException(path + ": " + name + " is null");
            }
            return value;
        }

        static object Member(object target, Type type, string name)
        {
            var flags = BindingFlags.Public | BindingFlags.NonPublic | (target == null ? BindingFlags.Static : BindingFlags.Instance | BindingFlags.Static);
            // A numeric name indexes a list or array: GameManager.Mouse.1 reads the second mouse.
            if (target is IList list && int.TryParse(name, out int index)) return list[index];
            // Each class from the object's own up to its bases is searched with DeclaredOnly, so
            // private base fields are reached; on each class a field wins over a property.
            for (var t = type; t != null; t = t.BaseType)
            {
                var f = t.GetField(name, flags | BindingFlags.DeclaredOnly);
                if (f != null) return f.GetValue(target);
                var p = t.GetProperty(name, flags | BindingFlags.DeclaredOnly);
                if (p != null && p.GetIndexParameters().Length == 0) return p.GetValue(target);
            }
            throw new HostException("no member " + name + " on " + type.Name);
        }

        static string Format(object value)
        {
            if (value == null) return "null";
            if (value is float f) return f.ToString(CultureInfo.InvariantCulture);
            if (value is bool b) return b ? "True" : "False";
            if (value is UnityEngine.Object o && !(value is Component)) return o.name;
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }

    public class HostException : Exception
    {
        public HostException(string message) : base(message) { }
    }
}
