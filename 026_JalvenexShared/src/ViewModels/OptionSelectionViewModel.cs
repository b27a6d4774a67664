/*
 * Declares a pickable option list. Options are held in a behavior subject, with index-based
 * select, deselect and query, filtering by term, and apply or dismiss. Multiple selection is
 * optional.
 */
using System.Reactive.Disposables;
using System.Reactive.Subjects;

using Jalvenex.Shared.Utils;

using PlatformSDK.Core.Interfaces;

namespace Jalvenex.Shared.ViewModels
{
    public interface OptionSelectionViewModel : ScreenTrackable
    {
        BehaviorSubject<string[]> Options { get; }
        string Title { get; }
        bool AllowsMultipleSelection { get; }

        void SelectIndex(int index);
        void DeselectIndex(int index);
        void ApplySelection();
        bool IsSelected(int index);
        void FilterOptions(string term);
        void Dismiss();
    }
}
