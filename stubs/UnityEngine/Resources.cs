// Stand-in for the Unity engine's assets: Resources.Load reads the files of Resources/ beside the assembly,
// since there is no asset database here. A .txt or .json file is a TextAsset, a .prefab file lists one component
// class a line, and an .asset file gives its ScriptableObject class on the first line and its fields as JSON after.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Resources
    {
        static readonly string folder = Path.Combine(Path.GetDirectoryName(typeof(Resources).Assembly.Location), "Resources");

        public static Object Load(string path)
        {
            string file = Path.Combine(folder, path);
            string name = Path.GetFileName(path);
            if (File.Exists(file + ".txt") || File.Exists(file + ".json"))
            {
                return new TextAsset(File.ReadAllText(File.Exists(file + ".txt") ? file + ".txt" : file + ".json")) { name = name };
            }
            if (File.Exists(file + ".prefab"))
            {
                List<Type> components = File.ReadAllLines(file + ".prefab").Where(l => l.Trim() != "").Select(l => ClassNamed(l.Trim())).ToList();
                return new GameObject(name, components);
            }
            if (File.Exists(file + ".asset"))
            {
                string[] lines = File.ReadAllLines(file + ".asset");
                ScriptableObject asset = (ScriptableObject)Activator.CreateInstance(ClassNamed(lines[0].Trim()), true);
                JsonUtility.FromJsonOverwrite(string.Join("\n", lines.Skip(1)), asset);
                asset.name = name;
                return asset;
            }
            return null;
        }

        public static T Load<T>(string path) where T : Object
        {
            return Load(path) as T;
        }

        static Type ClassNamed(string name)
        {
            return typeof(Resources).Assembly.GetType(name, true);
        }
    }

    public class TextAsset : Object
    {
        public string text { get; private set; }

        public TextAsset(string text)
        {
            this.text = text;
        }
    }

    public class ScriptableObject : Object
    {
    }
}
