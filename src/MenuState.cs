/// <summary>
/// TouchZone's screens. TouchZone's Escape switch goes by these numbers, so the order matters.
/// </summary>
public enum MenuState {
	MainMenu,
	Instructions,
	PlayerSelection,
	LevelSelection,
	Pause,
	LevelFail,
	LevelComplete,
	GameComplete,
	InGame,
	ExitMenu,
	Settings
}
