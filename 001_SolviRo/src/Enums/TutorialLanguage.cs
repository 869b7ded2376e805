/*
 * Tutorial languages: English (0) and German (1), by declaration order.
 */
namespace SolviRo.Enums
{
	public enum TutorialLanguage
	{
		English,
		German
	}
}
