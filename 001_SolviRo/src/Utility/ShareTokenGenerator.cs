/*
 * Returns a fresh random GUID as 32 hex digits without hyphens.
 */
using System;

namespace SolviRo.Utility
{
    public static class ShareTokenGenerator
    {
        public static string GetToken()
        {
            return Guid.NewGuid().ToString("N");
        }
    }
}
