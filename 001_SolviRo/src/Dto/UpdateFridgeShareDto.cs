/*
 * Request body changing the control level of an existing fridge share, found by Guid.
 */
using System;

namespace SolviRo.Dto
{
    public class UpdateFridgeShareDto
    {
        public Guid ShareId { get; set; }

        public int NewControlLevel { get; set; }
    }
}
