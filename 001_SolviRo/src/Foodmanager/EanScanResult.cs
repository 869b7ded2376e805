/*
 * Holds the product fields read from a scanned EAN code and rates how complete they are through
 * RankingScore, which is recomputed on every read. A name is worth 2 points. A description, a
 * manufacturer, a positive weight and a positive serving count are worth 1 each, and a set
 * ValidatedByUserId adds 5, so scores run from 0 to 11.
 */
using System;

namespace SolviRo.Foodmanager
{
    public class EanScanResult
    {
        private int? _weightInGrams;
        private double? _servings;

        public string Name { get; set; }

        public string Description { get; set; }

        public string Manufacturer { get; set; }

        public string EanCode { get; set; }

        public int? WeightInGrams
        {
            // Reads 0 when unset, so this property never yields null and HasValue is always true
            // on read.
            get => _weightInGrams ?? 0;
            set => _weightInGrams = value;
        }

        public double? Servings
        {
            get => _servings ?? 0;
            set => _servings = value;
        }

        public Guid FoodCategoryId { get; set; }

        public int RankingScore => CalculateScore();

        public string ValidatedByUserId { get; set; }

        private int CalculateScore()
        {
            var score = 0;

            // name + description + manufacturer + weight + servings
            if (string.IsNullOrEmpty(Name) == false)
            {
                score += 2;
            }

            if (string.IsNullOrEmpty(Description) == false)
            {
                score += 1;
            }

            if (string.IsNullOrEmpty(Manufacturer) == false)
            {
                score += 1;
            }

            // Because an unset weight reads as 0, only the > 0 test decides here; for example a
            // name, a manufacturer and 500 g give 2 + 1 + 1 + 1 = 5.
            if (WeightInGrams.HasValue && (WeightInGrams.Value > 0))
            {
                score += 1;
            }

            if (Servings.HasValue && (Servings.Value > 0))
            {
                score += 1;
            }

            if (string.IsNullOrEmpty(ValidatedByUserId) == false)
            {
                score += 5;
            }

            return score;
        }
    }
}
