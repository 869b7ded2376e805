/*
 * One recipe step: program, time and alert as integers.
 */
namespace SolviRo.SmartMwo
{
    public class SmartMwoRecipeContent
    {
        public int Program { get; set; }

        public int Time { get; set; }

        public int Alert { get; set; }        
    }
}
