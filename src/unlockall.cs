/// <summary>
/// The "unlock all levels" purchase. It is not sold here: nothing in the game sets it.
/// </summary>
public static class unlockall {
	public static bool unlocked;
}
