namespace NorreMex.Enums
{
	/// <summary>
	/// Typ volání aplikace (callType); Request je podání, tedy totéž co ELPODPIS.
	/// </summary>
	public enum CallTypes
	{
		ELPODPIS,
		ENESCHOP,
		ELDOTAZ,
		DOTAZ_JMHZ,
		Request = ELPODPIS
	}
}
