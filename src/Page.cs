/// <summary>
/// The pause screen's pages; None shows no page.
/// </summary>
[System.Serializable]
public enum Page
{
	None,
	Main,
	Options,
	Credits
}
