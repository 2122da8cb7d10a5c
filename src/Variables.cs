/// <summary>
/// Switches shared by the controller and the game scripts of the running scene.
/// </summary>
public static class Variables
{
	// True while a round is played; pause, menus and the end of a round clear it.
	public static bool startGame;
	public static bool pauseOn;
	// Set while the picture is zoomed or panned, so the touch that ends the gesture is no guess.
	public static bool isZooming;
	public static bool isMovingZoomedImage;
}
