using UnityEngine;

/// <summary>
/// Sits on the plane's root, where BoatScript looks for it.
/// </summary>
public class AirplaneControl : MonoBehaviour
{
    /// <summary>
    /// The level's successful end: hands num on to the host as the game's new state.
    /// </summary>
    public void CallLevelClear(int num)
    {
        Constant.GetInstance.changeState(num);
    }
}
