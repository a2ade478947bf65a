using UnityEngine;

/// <summary>
/// The saved game, kept in PlayerPrefs: money, per-level scores and stars for levels 0 to 19, the
/// unlocked level, owned riders, notices and achievement counts. Nothing is written to storage
/// until Save is called.
/// </summary>
public class PlayerPrefsData : MonoBehaviour {

	// MONEY
	public int GetTotalMoney() {
		return PlayerPrefs.GetInt("TotalMoney");
	}

	/// <summary>
	/// A negative value pays.
	/// </summary>
	public void IncrementTotalMoney(int value) {
		PlayerPrefs.SetInt("TotalMoney", GetTotalMoney() + value);
	}

	// LEVELS
	public int GetLevelScore(int level) {
		return PlayerPrefs.GetInt("LevelScore" + level);
	}

	public void SetLevelScore(int level, int value) {
		PlayerPrefs.SetInt("LevelScore" + level, value);
	}

	public int GetLevelStarCount(int level) {
		return PlayerPrefs.GetInt("LevelStars" + level);
	}

	public void SetLevelStarCount(int level, int value) {
		PlayerPrefs.SetInt("LevelStars" + level, value);
	}

	int SumOfLevels(string sKey) {
		int iTotal = 0;
		for(int i = 0; i < CakeFactory.iMaxLevel; i++) {
			iTotal += PlayerPrefs.GetInt(sKey + i);
		}
		return iTotal;
	}

	/// <summary>
	/// Recounts the total from the level scores.
	/// </summary>
	public void SetTotalScore() {
		PlayerPrefs.SetInt("TotalScore", SumOfLevels("LevelScore"));
	}

	public int GetTotalScore() {
		return PlayerPrefs.GetInt("TotalScore");
	}

	/// <summary>
	/// Recounts the total from the level stars.
	/// </summary>
	public void SetTotalStarCount() {
		PlayerPrefs.SetInt("TotalStars", SumOfLevels("LevelStars"));
	}

	public int GetTotalStarCount() {
		return PlayerPrefs.GetInt("TotalStars");
	}

	/// <summary>
	/// The highest playable level index; 0 at first, so level 1 is playable.
	/// </summary>
	public int GetUnlockedLevelCount() {
		return PlayerPrefs.GetInt("UnlockedLevels");
	}

	public void SetUnlockedLevelCount(int value) {
		PlayerPrefs.SetInt("UnlockedLevels", value);
	}

	// RIDERS
	/// <summary>
	/// Rider 0 is free and owned from the start.
	/// </summary>
	public bool GetRiderOwnedStatus(int rider) {
		return PlayerPrefs.GetInt("RiderOwned" + rider, rider == 0 ? 1 : 0) == 1;
	}

	public void SetRiderOwnedStatus(int rider, bool value) {
		PlayerPrefs.SetInt("RiderOwned" + rider, value ? 1 : 0);
	}

	public bool GetBikeReadyStatus_1() {
		return PlayerPrefs.GetInt("BikeReady1") == 1;
	}

	public void SetBikeReadyStatus_1(bool value) {
		PlayerPrefs.SetInt("BikeReady1", value ? 1 : 0);
	}

	public bool GetBikeReadyStatus_2() {
		return PlayerPrefs.GetInt("BikeReady2") == 1;
	}

	public void SetBikeReadyStatus_2(bool value) {
		PlayerPrefs.SetInt("BikeReady2", value ? 1 : 0);
	}

	public bool GetGameCompleteStatus() {
		return PlayerPrefs.GetInt("GameComplete") == 1;
	}

	public void SetGameCompleteStatus(bool value) {
		PlayerPrefs.SetInt("GameComplete", value ? 1 : 0);
	}

	// STUNTS AND ACHIEVEMENTS
	public void IncrementTotalStuntCount(int value) {
		PlayerPrefs.SetInt("TotalStunts", GetTotalStuntCount() + value);
	}

	public int GetTotalStuntCount() {
		return PlayerPrefs.GetInt("TotalStunts");
	}

	public void SetAchievementStatus(int slot, bool value) {
		PlayerPrefs.SetInt("Achievement" + slot, value ? 1 : 0);
	}

	public int GetReportedStarCount() {
		return PlayerPrefs.GetInt("ReportedStars");
	}

	public void SetReportedStarCount(int value) {
		PlayerPrefs.SetInt("ReportedStars", value);
	}

	public int GetReportedStuntCount() {
		return PlayerPrefs.GetInt("ReportedStunts");
	}

	public void SetReportedStuntCount(int value) {
		PlayerPrefs.SetInt("ReportedStunts", value);
	}

	public void Save() {
		PlayerPrefs.Save();
	}
}
