// Stand-in for the game's own classes that the patch reaches; the game fills and calls them.
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.UI;

namespace FistVR
{
    public class TNH_ScoreDisplay : MonoBehaviour
    {
        public Text[] ScoringLabels;
    }

    public class TNH_Manager : MonoBehaviour
    {
        public TNH_ScoreDisplay ScoreDisplay;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DispatchScore() { }
    }
}
