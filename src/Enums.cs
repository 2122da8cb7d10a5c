/// <summary>
/// Shared enums. WorldLevels are the slots of GeneralSettings' per-level arrays; NULL marks a
/// level that has no timed (TA) round and is only compared, never used as an index.
/// </summary>
public class Enums
{
	public enum WorldLevels
	{
		NULL = -1,
		LEVEL_1 = 0,
		LEVEL_2 = 1,
		LEVEL_2_TA = 2,
		LEVEL_3 = 3,
		LEVEL_3_TA = 4,
		LEVEL_4 = 5,
		LEVEL_4_TA = 6,
		LEVEL_5 = 7,
		LEVEL_5_TA = 8,
		LEVEL_6 = 9
	}

	public enum TypeOfFilesForDownload
	{
		SCENE
	}
}

/// <summary>
/// Older slot names of world one's levels.
/// </summary>
public enum Levels
{
	fiveLevel = 7
}
