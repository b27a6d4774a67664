using System;
using System.Collections.Generic;
using Feature.CommentsStream.List.Serializable;
using Feature.CommentsStream.Filter.Serializable;
using PlatformSDK.Core;
using Measure = Feature.CommentsStream.Filter.Serializable.Measure;

namespace Feature.CommentsStream.Filter.ViewModels.Projects
{
    /// <summary>
    /// ViewModel protocol representing project on projects selection screen
    /// </summary>
    public interface ProjectViewModel
    {
        /// <summary>
        /// Project data type
        /// </summary>
        DataType DataType { get; }

        /// <summary>
        /// Name of project
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Determines whether project is selected
        /// </summary>
        Variable<bool> Selected { get; }

        /// <summary>
        /// List of measures
        /// </summary>
        List<Measure> Measures { get; }

        /// <summary>
        /// Determines whether measures are shown
        /// </summary>
        bool Expanded { get; set; }

        /// <summary>
        /// Determines whether project contain other measures than its own
        /// </summary>
        bool Expandable { get; set; }

        /// <summary>
        /// Publisher to notify when count of selected measures change
        /// </summary>
        IObservable<string> SelectedMeasuresCount { get; }

        /// <summary>
        /// Name of selected measures in one string
        /// </summary>
        string SelectedMeasures { get; }

        /// <summary>
        /// Select measure on index
        /// </summary>
        /// <param name="position">Position of measure in measure array</param>
        void SelectMeasureAt(int position);

        /// <summary>
        /// Deselect measure on index
        /// </summary>
        /// <param name="position">Position of measure in measure array</param>
        void DeselectMeasureAt(int position);

        /// <summary>
        /// Determines whether only one measure is selected
        /// </summary>
        bool OneMeasureLeft { get; }
    }
}
