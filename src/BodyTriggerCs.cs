/// <summary>
/// Holds two static level-completion flags, one named for the editor.
/// </summary>
public class BodyTriggerCs {
	public static bool EditorlevelComplete;
	public static bool Islevelcompleted;
}
