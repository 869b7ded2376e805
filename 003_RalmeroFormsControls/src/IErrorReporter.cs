using System;

namespace Ralmero.Forms
{
    public interface IErrorReporter
    {
        void Report(Exception ex);

        /// <summary>
        /// Asked first: Report runs only for exceptions this returns true for.
        /// </summary>
        bool ShouldReport(Exception ex);
    }
}
