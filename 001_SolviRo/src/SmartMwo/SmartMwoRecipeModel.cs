/*
 * Stored recipe tied to a user, with description, barcode, image URL and creation date. Its steps
 * reuse SmartMwoRecipeContent, and the only validation marker requires a name of at least three
 * characters.
 */
using System;
using System.Collections.Generic;
using SolviRo.Attributes;
using SolviRo.Common;

namespace SolviRo.SmartMwo
{
    public class SmartMwoRecipeModel : GalnotoModel
    {
        public Guid RecipeId { get; set; }

        [GalnotoMinLength(3)]
        public string RecipeName { get; set; }

        public string RecipeDescription { get; set; }

        public string UserId { get; set; }

        public string BarCode { get; set; }

        public List<SmartMwoRecipeContent> RecipeSteps { get; set; }

        public DateTime Created { get; set; }

        public string ImageUrl { get; set; }
    }
}
