using System;
using System.ComponentModel.DataAnnotations;

namespace SolviRo.Foodmanager
{
    public class EanProductDataModel : FoodManagerModel
    {
        // Nullable members
        private int? _weightInGrams;
        private double? _servings;

        public Guid Id { get; set; }

        [Required]
        public string ProductName { get; set; }

        public string Description { get; set; }

        [Required]
        public string Manufacturer { get; set; }

        [Required]
        [MinLength(8)]
        [MaxLength(13)]
        public string EanCode { get; set; }

        public int? WeightInGrams
        {
            get => _weightInGrams ?? 0;
            set => _weightInGrams = value;
        }

        public double? Servings
        {
            get => _servings ?? 0.0;
            set => _servings = value;
        }

        public DateTime? Validated { get; set; }

        public string ValidatedByUserId { get; set; }

        public string CreatedByUserId { get; set; }

        public Guid FoodCategoryId { get; set; }

        public int RankingScore => CalculateScore();

        /// <summary>
        /// An empty model scores 0, and the maximum is 16.
        /// </summary>
        private int CalculateScore()
        {
            var score = 0;

            // Add plus 1 for ean code existing
            if (string.IsNullOrWhiteSpace(EanCode) == false)
            {
                score += 1;

                // add plus 2 for valid ean code
                if ((EanCode.Length == 8) || (EanCode.Length == 13))
                {
                    score += 2;
                }
            }

            // add plus 1 for existing name
            if (string.IsNullOrEmpty(ProductName) == false)
            {
                score += 1;
            }

            // add plus 1 for existing description
            if (string.IsNullOrEmpty(Description) == false)
            {
                score += 1;
            }

            // add plus 1 for existing manufacturer
            if (string.IsNullOrEmpty(Manufacturer) == false)
            {
                score += 1;
            }

            // add plus 1 for existing weight
            if (_weightInGrams != null)
            {
                score += 1;
            }

            // add plus 1 for existing weight value > 0
            if ((WeightInGrams != null) && (WeightInGrams.Value > 0))
            {
                score += 1;
            }

            // add plus 1 for existing servings
            if (_servings != null)
            {
                score += 1;
            }

            if ((Servings != null) && (Servings.Value > 0.00))
            {
                score += 1;
            }

            // Either a validating user or a validation date is enough for the bonus.
            if ((string.IsNullOrEmpty(ValidatedByUserId) == false) || Validated != null)
            {
                score += 5;
            }

            return score;
        }
    }
}
