public class CGameSys
{
	/// <summary>
	/// The open menu; dok when none is open.
	/// </summary>
	public static gp m_Menu;
}
