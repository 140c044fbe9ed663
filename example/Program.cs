// Does the hosts' part: BepInEx loads the plugin, then the game dispatches a score to 12 labels.
using System;
using BepInEx;
using FistVR;
using H3VRMod;
using UnityEngine;
using UnityEngine.UI;

Paths.PluginPath = args[0];
new Plugin().Awake();

Text[] labels = new Text[12];
for (int i = 0; i < labels.Length; i++)
{
    labels[i] = new Text { text = "Label " + i };
}
new TNH_Manager { ScoreDisplay = new TNH_ScoreDisplay { ScoringLabels = labels } }.DispatchScore();

Console.WriteLine(labels[11].text + "; width " + labels[11].GetComponent<RectTransform>().sizeDelta.x + ", x " + labels[11].transform.localPosition.x);
