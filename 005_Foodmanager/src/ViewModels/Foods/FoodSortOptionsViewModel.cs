/*
 * Declares the choice of sort field and the ascending or descending sort direction.
 */
namespace Foodmanager.ViewModels.Foods
{
    public enum SortFieldTypes
    {
        EatingDate,
        Weight,
        Servings,
        PackageDate,
        RememberDate,
        Content
    }

    public enum SortDirectionTypes
    {
        Ascending,
        Descending
    }
}
