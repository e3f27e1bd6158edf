namespace NorreMex.Enums
{
	/// <summary>
	/// Třídy podání brány; název členu se posílá jako tclass.
	/// </summary>
	public enum GOVTALK_CLASSES
	{
		CSSZ_PVPOJ,
		CSSZ_DZDPN,
		CSSZ_RELDP,
		CSSZ_ONZ,
		CSSZ_OSVC_PRE,
		CSSZ_OZUSPOJ,
		CSSZ_NEM_PRI,
		CSSZ_HPN,
		CSSZ_ZZVDPN,
		CSSZ_VPDPP,
		CZZS_NPOSVC,
		CSSZ_DZNP,
		CSSZ_JMHZ,
		CSSZ_DZMH,
		CSSZ_REGZEC,
		CSSZ_REGZELDOPL,
		CSSZ_PREZEC
	}
}
