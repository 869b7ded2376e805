/*
 * Device models grouped by number: 1000 common, 1001 to 1003 wine coolers, 2000s Mwo, 3000s
 * sous-vide.
 */
namespace SolviRo.Enums
{
    public enum GalnotoDeviceType
    {
        UndefinedOrCommon = 1000,
        
        WineCooler = 1001,
        WineCoolerTwoIndepentendZones = 1002,
        WineCoolerSingleZone = 1003,

        DemoMwoMultiRecipe = 2000,
        DemoMwoLcd = 2001,
        SmartMwoDisplayAndCloud = 2002,

        SmartSousVideDemo = 3000,        
        SmartSousVide = 3001
    }
}
