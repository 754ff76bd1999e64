using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace Host
{
    /// <summary>
    /// A scene file's part: after a builder has made its objects, every serialized field of the game's
    /// scripts that is still empty is filled, before any Awake. A script type gets the scene's instance; a
    /// GameObject or Transform gets the scene object of the field's name, if there is one; any other engine
    /// type gets the scene object of that name carrying it, or a new blank object named after the field
    /// (the missing art's placeholder); an array gets blank elements enough for every index the code uses.
    /// </summary>
    public static class Wiring
    {
        public const int ArraySize = 16;
        static readonly Assembly Game = typeof(UIButton).Assembly;

        public static void FillFields()
        {
            var scripts = Engine.Objects.SelectMany(o => o.GetComponents()).Where(c => c.GetType().Assembly == Game).ToList();
            foreach (var script in scripts)
                foreach (var field in Engine.SerializedFields(script.GetType()))
                {
                    var type = field.FieldType;
                    if (type.IsArray && typeof(UnityEngine.Object).IsAssignableFrom(type.GetElementType()))
                    {
                        if (field.GetValue(script) == null) field.SetValue(script, NewArray(field.Name, type.GetElementType()));
                    }
                    else if (typeof(UnityEngine.Object).IsAssignableFrom(type) && field.GetValue(script) == null)
                        field.SetValue(script, Fill(field.Name, type));
                }
        }

        static Array NewArray(string name, Type element)
        {
            var array = Array.CreateInstance(element, ArraySize);
            for (int i = 0; i < ArraySize; i++) array.SetValue(Blank(name + i, element), i);
            return array;
        }

        static UnityEngine.Object Fill(string name, Type type)
        {
            if (type.Assembly == Game)
                return Engine.Objects.SelectMany(o => o.GetComponents()).FirstOrDefault(c => type.IsInstanceOfType(c)) ?? Blank(name, type);
            var named = Engine.Objects.FirstOrDefault(o => o.name == name && (type == typeof(GameObject) || Has(o, type)));
            if (named != null) return type == typeof(GameObject) ? named : (UnityEngine.Object)named.GetComponents().First(c => type.IsInstanceOfType(c));
            return Blank(name, type);
        }

        static bool Has(GameObject o, Type type) { return o.GetComponents().Any(c => type.IsInstanceOfType(c)); }

        /// <summary>A new blank object named after the field: an asset (sprite, sound, texture) or a scene object carrying the type.</summary>
        public static UnityEngine.Object Blank(string name, Type type)
        {
            if (!typeof(Component).IsAssignableFrom(type) && type != typeof(GameObject))
            {
                var asset = (UnityEngine.Object)Activator.CreateInstance(type);
                asset.name = name;
                return asset;
            }
            var go = new GameObject(name);
            if (type == typeof(GameObject)) return go;
            if (type == typeof(Transform)) return go.transform;
            return go.AddComponent(type);
        }
    }
}
