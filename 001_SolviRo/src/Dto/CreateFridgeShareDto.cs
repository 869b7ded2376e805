/*
 * Request body asking to share a fridge, given by Guid, at a control level.
 */
using System;

namespace SolviRo.Dto
{
    public class CreateFridgeShareDto
    {
        public Guid FridgeId { get; set; }

        public int ControlLevel { get; set; }
    }
}
