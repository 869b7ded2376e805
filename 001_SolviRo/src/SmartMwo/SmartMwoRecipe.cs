/*
 * Recipe payload built by SendCookingSteps, holding id, name, time split into hour, minute and
 * second, the step list and advertising images.
 */
using System.Collections.Generic;

namespace SolviRo.SmartMwo
{
    public class SmartMwoRecipe : SmartMwoPayload
    {
        private List<SmartMwoAdvertisingContent> _images;

        public int RecipeId { get; set; }

        public string RecipeName { get; set; }


        public int Hour { get; set; }

        public int Min { get; set; }

        public int Sec { get; set; }

        public List<SmartMwoRecipeContent> Steps { get; set; }

        /// <summary>
        /// Never returns null: the getter creates an empty list on first read, and the setter turns
        /// null into a new empty list.
        /// </summary>
        public List<SmartMwoAdvertisingContent> Images 
        {
            get
            {
                if (_images == null)
                {
                    _images = new List<SmartMwoAdvertisingContent>();
                }

                return _images;
            }

            set { _images = value ?? new List<SmartMwoAdvertisingContent>(); }
        }


    }
}
