// Stand-in for the leaderboard service's scene object "GPGS": it logs each request (no player is
// signed in here) and is kept across scenes.
using UnityEngine;

public class GPGS : MonoBehaviour
{
    void Awake() { DontDestroyOnLoad(gameObject); }

    public void Ranking() { print("GPGS: Ranking"); }

    public void ShowLeaderBoard() { print("GPGS: ShowLeaderBoard"); }
}
