// Stand-in for the Unity engine (UnityEngine), which can't be had here. It holds only the members
// that Plugin.cs calls, kept plain: nothing is drawn and no time passes.
using System;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        // As Unity's: the name first, then a space, so that the plug-in can read a card's name off it.
        public override string ToString()
        {
            return name + " (" + GetType().FullName + ")";
        }
    }

    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject, new()
        {
            return new T();
        }
    }

    public class MonoBehaviour : Object
    {
    }

    public class Texture : Object
    {
        public int width { get; protected set; }
        public int height { get; protected set; }
    }

    public class Texture2D : Texture
    {
        private static readonly byte[] PngSignature = { 137, 80, 78, 71, 13, 10, 26, 10 };

        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }

        // Takes the size from the PNG's header; no pixels are decoded, as nothing is drawn.
        public bool LoadImage(byte[] data)
        {
            if (data.Length < 24 || !data.Take(8).SequenceEqual(PngSignature))
            {
                return false;
            }
            width = ReadInt(data, 16);
            height = ReadInt(data, 20);
            return true;
        }

        private static int ReadInt(byte[] data, int at)
        {
            return data[at] << 24 | data[at + 1] << 16 | data[at + 2] << 8 | data[at + 3];
        }
    }

    public class WaitForSeconds
    {
        public WaitForSeconds(float seconds)
        {
        }
    }

    public static class Mathf
    {
        public static int Max(int a, int b)
        {
            return Math.Max(a, b);
        }
    }

    public static class Random
    {
        private static readonly System.Random random = new System.Random();

        // The upper bound is exclusive, as Unity's is for ints.
        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }
    }
}
