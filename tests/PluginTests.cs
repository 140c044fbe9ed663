/*
 * Runs the plugin on a temporary plugin folder and checks its logged hash and its patch of score
 * dispatch. Fill rebuilds the folder, Awake runs the plugin while capturing console output, HashIn
 * cuts the hash from that output, and Dispatch sends twelve labels through DispatchScore. Dispose
 * removes all Harmony patches after each test, so every test starts unpatched.
 */
using System;
using System.IO;
using BepInEx;
using FistVR;
using H3VRMod;
using HarmonyLib;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PluginTests : IDisposable
{
    static readonly string Dir = Directory.CreateTempSubdirectory().FullName;

    static PluginTests() => Paths.PluginPath = Dir;

    public void Dispose() => new Harmony("tests").UnpatchAll();

    static void Fill(params string[] files)
    {
        Directory.Delete(Dir, true);
        Directory.CreateDirectory(Dir);
        foreach (string file in files)
        {
            // WriteAllText makes no folders, so nested paths need theirs created first; each file
            // holds its own path as content, so no two files match.
            Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(Dir, file)));
            File.WriteAllText(Path.Combine(Dir, file), file);
        }
    }

    static string Awake()
    {
        StringWriter log = new StringWriter();
        Console.SetOut(log);
        new Plugin().Awake();
        return log.ToString();
    }

    /// <summary>
    /// 19 is the length of the prefix, and the hash is taken as the next 24 characters.
    /// </summary>
    static string HashIn(string log) => log.Substring(log.IndexOf("Hash of all files: ") + 19, 24);

    static Text[] Dispatch()
    {
        Text[] labels = new Text[12];
        for (int i = 0; i < labels.Length; i++)
        {
            labels[i] = new Text { text = "Score " + i };
        }
        new TNH_Manager { ScoreDisplay = new TNH_ScoreDisplay { ScoringLabels = labels } }.DispatchScore();
        return labels;
    }

    [Fact]
    public void AwakeHashesPluginsAndResources()
    {
        // The log must count all six files, yet editing readme.txt keeps the hash while editing
        // the Resources image changes it.
        Fill("A.dll", "Other/B.deli", "X/Resources/c.png", "X/Resources/d.dll", "Y/LegacyVirtualObjects/e.json", "readme.txt");
        string log = Awake();
        Assert.Contains("md5r here!", log);
        Assert.Contains("Hashed files by md5r: 6\n", log);

        File.WriteAllText(Path.Combine(Dir, "readme.txt"), "changed");
        Assert.Equal(HashIn(log), HashIn(Awake()));
        File.WriteAllText(Path.Combine(Dir, "X/Resources/c.png"), "changed");
        Assert.NotEqual(HashIn(log), HashIn(Awake()));
    }

    [Fact]
    public void UnreadableFileStopsAwakeBeforePatching()
    {
        Fill();
        // A link to a missing target is listed but fails when read; an unchanged label 11 shows
        // that Awake threw before patching.
        File.CreateSymbolicLink(Path.Combine(Dir, "gone.dll"), "missing");
        Assert.Throws<FileNotFoundException>(() => Awake());
        Assert.Equal("Score 11", Dispatch()[11].text);
    }

    [Fact]
    public void DispatchScoreShowsHashOnLabel11()
    {
        Fill("A.dll");
        string hash = HashIn(Awake());
        Text[] labels = Dispatch();
        Assert.Equal("Score 11, HASH " + hash, labels[11].text);
        Assert.Equal(2500f, labels[11].GetComponent<RectTransform>().sizeDelta.x);
        Assert.Equal(1260f, labels[11].transform.localPosition.x);
    }
}
