// Stand-in for HarmonyX, BepInEx's fork of Harmony: its CreateAndPatchAll, handed on to Lib.Harmony.
using System;

namespace HarmonyLib
{
    public static class HarmonyXExtensions
    {
        extension(Harmony)
        {
            public static void CreateAndPatchAll(Type type) => new Harmony(type.FullName).CreateClassProcessor(type).Patch();
        }
    }
}
