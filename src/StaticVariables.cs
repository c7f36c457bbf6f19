/*
 * Holds the counters and flags that gameplay scripts share for the current level.
 */
using UnityEngine;

public class StaticVariables {

    public static bool isHorseMoving;
    public static bool GameSuccess;
    public static bool LevelEnd;
    public static int Count;
    public static int EnemyCount;
	public static bool ScriptCheck;
    public static int LevelCount;
    public static int LevelCounter = 1;
    public static int MaxLevels = 20;
    public static int TankCount;
    public static int ShipCount;
    public static int PivotCount = 1;

	/// <summary>
	/// GamePlay.Start calls this. It leaves LevelCounter and MaxLevels as they are, and it sets
	/// PivotCount back to 1, not 0.
	/// </summary>
	public static void reset () {
        ShipCount = 0;
        TankCount = 0;
        LevelCount = 0;
        ScriptCheck = false;
        PivotCount = 1;
        GameSuccess = false;
        LevelEnd = false;
        Count = 0;
        isHorseMoving = false;
        EnemyCount = 0;
    }
}
