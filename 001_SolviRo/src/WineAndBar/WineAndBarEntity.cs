/*
 * Wine-and-bar entity kinds: beverage type (0) and subtype (1).
 */
namespace SolviRo.WineAndBar
{
	public enum WineAndBarEntity
	{
		BeverageType,
		BeverageSubType
	}
}
