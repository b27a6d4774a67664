/*
 * Defines a project in two forms: Project is the JSON shape with its list of measures, and
 * ProjectRealm is the Realm object that stores it. FromModel copies the scalar values and then
 * converts each measure through MeasureRealm.FromModel; ToModel does the reverse and rebuilds the
 * measures into a new list. The project type is held as an enum in the model and as its int value
 * in storage.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using PropertyChanged;
using Realms;
using System.Linq;

namespace Feature.CommentsStream.Filter.Serializable
{
    [Preserve(AllMembers = true)]
    public class Project
    { 
        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("type")]
        [JsonConverter(typeof(StringEnumConverter))]
        public ProjectType ProjectType { get; set; }

        [JsonProperty("id")]
        public long Id { get; set; }

        [JsonProperty("measures")]
        public List<Measure> Measures { get; set; }

        /// <summary>
        /// Not named for JSON; a payload without it leaves the project selected.
        /// </summary>
        public bool Selected { get; set; } = true;
    }
    
    [Preserve(AllMembers = true)]
    public class ProjectRealm : RealmObject
    {
        [Ignore]
        private string mName;        
        [DoNotNotify]
        public string Name
        {
            get => IsManaged ? (string)GetValue(nameof(Name)) : mName;
            set
            {
                if (IsManaged)
                {
                    SetValue(nameof(Name), value);
                }
                else
                {
                    mName = value;
                    RaisePropertyChanged(nameof(Name));
                }
            }
        }

        /// <summary>
        /// The enum is stored as its underlying int: FromModel casts it in and ToModel casts it
        /// back. An int with no matching member still casts without error.
        /// </summary>
        [Ignore]
        private int mProjectType;
        [DoNotNotify]
        public int ProjectType
        {
            get => IsManaged ? (int)GetValue(nameof(ProjectType)) : mProjectType;
            set
            {
                if (IsManaged)
                {
                    SetValue(nameof(ProjectType), value);
                }
                else
                {
                    mProjectType = value;
                    RaisePropertyChanged(nameof(ProjectType));
                }
            }
        }

        [Ignore]
        private long mId;
        [DoNotNotify]
        public long Id
        {
            get => IsManaged ? (long)GetValue(nameof(Id)) : mId;
            set
            {
                if (IsManaged)
                {
                    SetValue(nameof(Id), value);
                }
                else
                {
                    mId = value;
                    RaisePropertyChanged(nameof(Id));
                }
            }
        }

        private IList<MeasureRealm> mMeasures;
        /// <summary>
        /// Fetched once from Realm and cached in mMeasures, so the list that FromModel fills is the
        /// one that later reads return.
        /// </summary>
        public IList<MeasureRealm> Measures => mMeasures ?? (mMeasures = GetListValue<MeasureRealm>(nameof(Measures)));

        [Ignore]
        private bool mSelected = true;
        [DoNotNotify]
        public bool Selected
        {
            get => IsManaged ? (bool)GetValue(nameof(Selected)) : mSelected;
            set
            {
                if (IsManaged)
                {
                    SetValue(nameof(Selected), value);
                }
                else
                {
                    mSelected = value;
                    RaisePropertyChanged(nameof(Selected));
                }
            }
        }

        public static ProjectRealm FromModel(Project model)
        {
            var project = new ProjectRealm
            {
                Name = model.Name,
                ProjectType = (int)model.ProjectType,
                Id = model.Id,
                Selected = model.Selected,
            };

            // Measures has no setter, so items are added to the object's own list after the
            // initializer runs; a null Measures list on the model throws NullReferenceException.
            model.Measures.ForEach(m =>
            {
                project.Measures.Add(MeasureRealm.FromModel(m));
            });

            return project;
        }

        /// <summary>
        /// Builds a detached copy holding a new list of new Measure objects, so edits to the
        /// returned model leave the stored measures unchanged.
        /// </summary>
        public Project ToModel()
        {
            return new Project
            {
                Name = Name,
                ProjectType = (ProjectType)ProjectType,
                Id = Id,
                Selected = Selected,
                Measures = new List<Measure>(Measures.Select(m => m.ToModel()))
            };
        }
    }
}
