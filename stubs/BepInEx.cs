// Stand-in for BepInEx, the mod loader that hosts the plugin: only what the plugin calls.
using System;
using UnityEngine;

namespace BepInEx
{
    public class BepInPlugin : Attribute
    {
        public BepInPlugin(string guid, string name, string version) { }
    }

    public class BepInProcess : Attribute
    {
        public BepInProcess(string processName) { }
    }

    public class BaseUnityPlugin : MonoBehaviour { }

    public static class Paths
    {
        public static string PluginPath;
    }
}
