/*
 * Defines a measure twice: Measure is the JSON shape, read under the names name, abbr and id, and
 * MeasureRealm mirrors the same four values as a Realm object. FromModel copies a Measure into a
 * new unmanaged MeasureRealm and ToModel copies it back, so a round trip keeps Name, Abbreviation,
 * Id and Selected unchanged.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using PropertyChanged;
using Realms;

namespace Feature.CommentsStream.Filter.Serializable
{
    [Preserve(AllMembers = true)]
    public class Measure 
    {
        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("abbr")]
        public string Abbreviation { get; set; }

        [JsonProperty("id")]
        public long Id { get; set; }

        /// <summary>
        /// No JSON name is given, and the initializer leaves a measure selected unless the payload
        /// or the caller sets it to false.
        /// </summary>
        public bool Selected { get; set; } = true;
    }
    
    [Preserve(AllMembers = true)]
    public class MeasureRealm : RealmObject
    {
        /// <summary>
        /// The backing fields carry [Ignore] so Realm does not persist them; they hold values only
        /// while the object is unmanaged.
        /// </summary>
        [Ignore]
        private string mName;        
        /// <summary>
        /// [DoNotNotify] keeps the PropertyChanged weaver out, so the only notification is the
        /// explicit RaisePropertyChanged on the unmanaged path.
        /// </summary>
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

        [Ignore]
        private string mAbbreviation;        
        [DoNotNotify]
        public string Abbreviation
        {
            get => IsManaged ? (string)GetValue(nameof(Abbreviation)) : mAbbreviation;
            set
            {
                if (IsManaged)
                {
                    SetValue(nameof(Abbreviation), value);
                }
                else
                {
                    mAbbreviation = value;
                    RaisePropertyChanged(nameof(Abbreviation));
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

        /// <summary>
        /// Creates an unmanaged object; its values live in the backing fields until a caller adds
        /// it to a realm, after which the getters read through GetValue.
        /// </summary>
        public static MeasureRealm FromModel(Measure model)
        {
            return new MeasureRealm
            {
                Name = model.Name,
                Abbreviation = model.Abbreviation,
                Id = model.Id,
                Selected = model.Selected,
            };
        }

        public Measure ToModel()
        {
            return new Measure
            {
                Name = Name,
                Abbreviation = Abbreviation,
                Id = Id,
                Selected = Selected
            };
        }
    }
}
