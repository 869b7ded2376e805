namespace SolviRo.Enums
{
    /// <summary>
    /// Values are not in declaration order: Others is 1006 and Pastry 1007.
    /// </summary>
    public enum FoodCategoryTypes
    {
		/// <summary>
	    /// Not availible means not availible. Should not exist.
	    /// </summary>
	    Unknown = -1,
		
		/// <summary>
	    /// Only for category-endpoin to indicate when asking for all categories.
	    /// </summary>
	    All = 0,

		/// <summary>
		/// Beef, pork, venison, horse and more...
		/// </summary>
	    Meat = 1001,

		/// <summary>
		/// Salmon, cod, trout, clams, shrimps and more
		/// </summary>
	    Fish = 1002,

		/// <summary>
		/// Chicken, turkey, duck...
		/// </summary>
	    Poultry = 1003,

		/// <summary>
		/// Pumpkin, Asparagus, Tomatos, Paprikas
		/// </summary>
	    Vegetable = 1004,

		/// <summary>
		/// Noodle, Pepper, Vegetable, Chicken
		/// </summary>
	    Soup = 1005,

		/// <summary>
		/// Croissant, Burgers, Shortbread...
		/// </summary>
	    Pastry = 1007,

		/// <summary>
		/// Pasta, Pizza, Rice, Santillana...
		/// </summary>
	    Others =1006


    }
}
