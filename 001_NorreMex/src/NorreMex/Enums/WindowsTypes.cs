/*
 * Names Windows releases from XP to Windows 11, oldest first.
 */
namespace NorreMex.Enums
{
	public enum WindowsTypes
	{
		/// <summary>
		/// Implicit values count from zero in order, so XP is 0 and Windows11 is 6.
		/// </summary>
		XP,
		Vista,
		Windows7,
		Windows8,
		Windows8_1,
		Windows10,
		Windows11
	}
}
