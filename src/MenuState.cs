/// <summary>
/// TouchZone's screens; the Escape key acts by the one that is open.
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
