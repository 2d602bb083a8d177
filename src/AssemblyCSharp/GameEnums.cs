/*
 * Enums for cup stages, game modes and superpowers, where NONE stands for no power.
 */
namespace AssemblyCSharp
{
	public enum CupProgress
	{
		ELIMINATION,
		QUARTER,
		SEMI,
		FINAL
	}

	public enum GameMode
	{
		FRIENDLY,
		CUP,
		LEAGUE,
		SURVIVAL
	}

	public enum Superpower
	{
		FREEZE,
		ENLARGE,
		BELITTLE,
		SLOWDOWN,
		NONE
	}
}
