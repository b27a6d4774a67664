/*
 * Backs a searchable list picker in single or multiple selection mode and reports the result to a
 * delegate. Selections are stored as indices into the original options array. While a filter is
 * active, a displayed index is translated through the option's text, so selections survive
 * filtering. Nothing reaches the delegate until ApplySelection or Dismiss is called.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Subjects;

using PlatformSDK.Core;
using PlatformSDK.Core.Interfaces;
using PlatformSDK.Core.OptionSelection;

namespace Jalvenex.Shared.ViewModels;

public class OptionSelectionViewModelImp<T> : OptionSelectionViewModel, ScreenTrackable
{
    public string TrackingName => "OptionSelection";

    public OptionSelectionDelegate<T> SelectionDelegate { get; set; }

    public BehaviorSubject<string[]> Options { get; private set; }

    readonly T key;

    readonly string[] options;

    /// <summary>
    /// Used only in multiple mode; selectedOption serves single mode, where -1 means nothing is
    /// chosen.
    /// </summary>
    private readonly HashSet<int> selectedOptions = new HashSet<int>();

    private int selectedOption = -1;

    private bool isFiltering = false;

    public bool AllowsMultipleSelection { get; }

    public string Title { get; private set; }

    public OptionSelectionViewModelImp(OptionSelectionParameters<T> parameters) : this(parameters.Key,
                                 parameters.Options,
                                 parameters.AllowsMultipleSelection,
                                 parameters.SelectionDelegate,
                                 parameters.Title,
                                 parameters.SelectedIndex,
                                 parameters.SelectedIndices)
    {

    }

    public OptionSelectionViewModelImp(T key,
                               string[] options,
                               bool allowsMultipleSelection,
                               OptionSelectionDelegate<T> selectionDelegate,
                               string title,
                               int selectedIndex = -1,
                               int[] selectedIndices = null)
    {
        this.key = key;
        AllowsMultipleSelection = allowsMultipleSelection;
        SelectionDelegate = selectionDelegate;

        selectedOption = selectedIndex;
        this.options = options;

        Title = title;

        Options = new BehaviorSubject<string[]>(options);

        // Replaces the empty set; indices passed in single mode are kept here but never read.
        if(selectedIndices != null)
        {
            selectedOptions = new HashSet<int>(selectedIndices);
        }
    }

    public void SelectIndex(int index)
    {
        var actualIndex = GetActualIndex(index);
        if(AllowsMultipleSelection)
        {
            selectedOptions.Add(actualIndex);
        }
        else
        {
            selectedOption = actualIndex;
        }
    }

    /// <summary>
    /// Does nothing in single mode; the choice there changes only when another option is selected.
    /// </summary>
    public void DeselectIndex(int index)
    {
        var actualIndex = GetActualIndex(index);
        if(AllowsMultipleSelection)
        {
            selectedOptions.Remove(actualIndex);
        }
    }

    public void ApplySelection()
    {
        if(AllowsMultipleSelection)
        {
            // Sent even when empty, while single mode sends nothing if no option was chosen; the
            // array's order follows the HashSet and is not guaranteed to be ascending.
            SelectionDelegate.OptionsSelected(selectedOptions.ToArray(), key);
        }
        else
        {
            if(selectedOption != -1)
            {
                SelectionDelegate.OptionSelected(selectedOption, key);
            }
        }
    }

    /// <summary>
    /// Maps the given index from the possibly filtered list and compares it with stored
    /// unfiltered indices.
    /// </summary>
    public bool IsSelected(int index)
    {
        var actualIndex = GetActualIndex(index);
        if(AllowsMultipleSelection)
        {
            return selectedOptions.Contains(actualIndex);
        }
        else
        {
            return selectedOption == actualIndex;
        }
    }

    public void FilterOptions(string term)
    {
        // A null term throws on Trim; a whitespace-only term counts as empty and restores the full
        // list.
        if(string.IsNullOrEmpty(term.Trim()))
        {
            isFiltering = false;
            Options.OnNext(options);
        }
        else
        {
            isFiltering = true;
            // Contains is ordinal and case-sensitive, so "app" does not match "Apple".
            var filteredOptions = options.Where(option => option.Contains(term)).ToArray();
            Options.OnNext(filteredOptions);
        }
    }

    public void Dismiss()
    {
        SelectionDelegate.Dismissed();
    }

    private int GetActualIndex(int index)
    {
        if(isFiltering)
        {
            //our source of truth is the original options.
            //we need to find the actual index mapping to the displayed index.
            var option = Options.Value[index];
            // Maps by text, so with duplicate labels the first occurrence wins, e.g. a displayed
            // "B" in [A, B, C, B] maps to 1.
            return options.ToList().IndexOf(option);
        }
        else
        {
            return index;
        }
    }
}
