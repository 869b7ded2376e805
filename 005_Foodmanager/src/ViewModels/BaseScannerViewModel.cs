using System.Windows.Input;
using Xamarin.Forms;
using ZXing;
using ZXing.Net.Mobile.Forms;

namespace Foodmanager.ViewModels
{
    /// <summary>
    /// Shared base for scanner screens: scanning starts with the view model, and each result is handled
    /// once; a handler that wants the next result clears HasResult and sets Scanner.IsScanning again.
    /// </summary>
    public abstract class BaseScannerViewModel : EvleRel.ViewModels.BaseViewModel
    {
        protected INavigation Navigation { get; }
        protected ZXingScannerView Scanner { get; }
        protected bool HasResult { get; set; }

        public ICommand ScanResultCommand { get; }

        protected BaseScannerViewModel(INavigation navigation, ZXingScannerView scanner)
        {
            Navigation = navigation;
            Scanner = scanner;
            ScanResultCommand = new Command<Result>(OnScanResult);
            Scanner.IsScanning = true;
        }

        protected abstract void HandleScanResult(Result result);

        /// <summary>
        /// The beep or error sound is the Android head's raw resource; the shared code has no player for it.
        /// </summary>
        protected void PlayAudioFeedback(bool success)
        {
        }

        private void OnScanResult(Result result)
        {
            // The camera keeps delivering frames, so results after the first wait until the handler is done.
            if (HasResult)
                return;
            HasResult = true;
            Device.BeginInvokeOnMainThread(() => HandleScanResult(result));
        }
    }
}
