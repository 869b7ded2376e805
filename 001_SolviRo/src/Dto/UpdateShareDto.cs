/*
 * Request body changing the control level of an existing share, found by Guid.
 */
using System;

namespace SolviRo.Dto
{
    public class UpdateShareDto
    {
        public Guid ShareId { get; set; }

        public int NewControlLevel { get; set; }
    }
}
