/// <summary>
/// Adds two public fields to GE_LevelInfo: the int starsToUnlock and the int array wavesForStars.
/// </summary>
public class GE_EndlessLevelInfo : GE_LevelInfo {
	public int starsToUnlock;
	public int[] wavesForStars;
}
