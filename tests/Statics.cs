// The game keeps its state in static fields: each test starts from the values they had before any test ran.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace Game.Tests
{
    static class Statics
    {
        static List<(FieldInfo field, object value)> initial;

        public static void Reset()
        {
            // The snapshot is taken on the first call only, so that call must come before any test
            // changes a static field.
            if (initial == null)
            {
                var skip = new[] { typeof(Engine), typeof(PlayerPrefs), typeof(Time) };
                initial = typeof(MENU_MANAGER).Assembly.GetTypes().Concat(typeof(GameObject).Assembly.GetTypes())
                    .Where(t => !t.IsGenericTypeDefinition && !skip.Contains(t))
                    .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    .Where(f => !f.IsInitOnly && !f.IsLiteral && !f.Name.Contains("<"))
                    .Select(f => (f, f.GetValue(null))).ToList();
            }
            // Reference-type fields get back the same object, so changes made inside it stay.
            foreach (var (f, v) in initial) f.SetValue(null, v);
        }
    }
}
