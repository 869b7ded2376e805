/*
 * Reports any exception by writing its message to the debug output; ShouldReport returns true for
 * every exception.
 */
using Ralmero.Forms;
using System;
using System.Diagnostics;

namespace EvleRel.Utils
{
    public class DebugLogger : IErrorReporter
    {
        public void Report(Exception ex)
        {
            System.Diagnostics.Debug.WriteLine($">>> Reporting Error: {ex.Message}");
        }

        public bool ShouldReport(Exception ex)
        {
            return true;
        }
    }
}
