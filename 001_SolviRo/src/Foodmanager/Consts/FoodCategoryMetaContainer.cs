/*
 * Links a food category Guid to its QR sticker number and to display names keyed by language code,
 * such as "en" and "de".
 */
using System;
using System.Collections.Generic;

namespace SolviRo.Foodmanager.Consts
{
    class FoodCategoryMetaContainer
    {
        public Guid Id { get; set; }
        public int StickerCategoryId { get; set; }

        public Dictionary<string, string> CategoryName { get; set; }
    }
}
