/// <summary>
/// The choices kept across scenes: the background and the process picked on the selection screen.
/// </summary>
public class GameManager {

	public static GameManager Instance = new GameManager ();

	public int select_Bg;
	public int select_Scene;
}
