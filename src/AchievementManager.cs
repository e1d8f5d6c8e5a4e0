/// <summary>
/// Adds inAmount to a running achievement total in GE_GameData by reading the stored value and
/// writing back the sum.
/// </summary>
public class AchievementManager {
	public static void AchievementAddToTotalEarnings(int inAmount) {
		GE_GameData.setAchievementData("totalEarnings", GE_GameData.getAchievementData("totalEarnings") + inAmount);
	}
	
	public static void AchievementAddToTotalSpendings(int inAmount) {
		GE_GameData.setAchievementData("totalSpendings", GE_GameData.getAchievementData("totalSpendings") + inAmount);
	}
}
