/*
 * Sous-vide state: idle 0, heating 1, cooking 2.
 */
namespace SolviRo.Enums
{
    public enum SmartSousVideWorkingMode
    {
        IDLE =0,
        Heating =1,
        Cooking =2
    }
}
