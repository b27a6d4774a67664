/*
 * Callback for a single or a multiple option selection, given by index with a key, or for
 * dismissal.
 */
namespace PlatformSDK.Core.OptionSelection
{
    public interface OptionSelectionDelegate<T>
    {
        void OptionSelected(int index, T key);

        void OptionsSelected(int[] indices, T key);

        void Dismissed();
    }
}
