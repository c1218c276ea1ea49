/// <summary>
/// Shared UI addresses.
/// </summary>
public static class funcionesUI {
	public static string moregamesUrl = "https://play.google.com/store/apps/developer?id=Example+Studio";
}
