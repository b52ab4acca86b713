namespace PhylloTree
{
	/// <summary>
	/// Held by MainWindow; the screenshots themselves are taken in MainWindow with
	/// Graphics.CopyFromScreen.
	/// </summary>
	public class ScreenCapture
	{
	}
}
