/*
 * Wraps one barcode lookup result for display. Name, description and manufacturer fall back to "-"
 * when the model is null or the field is empty. The constructor raises change notifications for
 * all three once the base container holds the model.
 */
using Ralmero.Forms.ViewModels;
using Foodmanager.Mapping.Models;
using SolviRo.Foodmanager;
using EvleRel.ViewModels;

namespace Foodmanager.ViewModels.Foods
{
    public class ScanResultContainer : Container<EanScanResult, BaseViewModel>
    {
        public string Name
        {
            get
            {
                if (!string.IsNullOrEmpty(Model?.Name))
                {
                    return Model.Name;
                }
                return "-";
            }
        }

        public string Description
        {
            get
            {
                if (!string.IsNullOrEmpty(Model?.Description))
                {
                    return Model.Description;
                }
                return "-";
            }
        }

        public string Manufacturer
        {
            get
            {
                if (!string.IsNullOrEmpty(Model?.Manufacturer))
                {
                    return Model.Manufacturer;
                }
                return "-";
            }
        }

        public ScanResultContainer(EanScanResult model, BaseViewModel viewModel) : base(model, viewModel)
        {
            // These properties are computed and have no setters, so they are announced explicitly
            // to make bindings read them after construction.
            OnPropertyChanged("Name");
            OnPropertyChanged("Description");
            OnPropertyChanged("Manufacturer");
        }
    }
}
