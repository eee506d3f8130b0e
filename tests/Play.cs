using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test plays the example as a player would, after the statics that the scripts and the engine
// keep are set back to their first values; the collections among them start empty. What the game
// logs is kept in log.
public abstract class Play {
    static readonly List<KeyValuePair<FieldInfo, object>> first = new List<KeyValuePair<FieldInfo, object>>();
    protected readonly StringWriter log = new StringWriter();

    static Play() {
        foreach (Type type in typeof(Engine).Assembly.GetTypes().Concat(typeof(StaticVariables).Assembly.GetTypes())) {
            if (type.IsGenericTypeDefinition) continue;
            RuntimeHelpers.RunClassConstructor(type.TypeHandle);
            foreach (FieldInfo f in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                if (!f.IsLiteral && !f.IsInitOnly) first.Add(new KeyValuePair<FieldInfo, object>(f, f.GetValue(null)));
        }
    }

    protected Play() {
        foreach (var pair in first) {
            pair.Key.SetValue(null, pair.Value);
            if (pair.Value is IList) ((IList)pair.Value).Clear();
            if (pair.Value is IDictionary) ((IDictionary)pair.Value).Clear();
        }
        Console.SetError(log);
    }

    protected static void Start(bool android = false) { Example.Start(android, null); }

    protected static void Do(params string[] commands) {
        foreach (string command in commands) Assert.Equal("", Example.Run(command));
    }

    protected static GameObject Find(string name) { return GameObject.Find(name); }
}
