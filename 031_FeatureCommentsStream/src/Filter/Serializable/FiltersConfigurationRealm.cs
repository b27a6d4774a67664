/*
 * Stores a filter configuration, meaning its project and channel lists, as a Realm object and
 * converts it to and from the plain FiltersConfiguration model. FromModel builds an unmanaged copy
 * by converting each project and channel through their own realm types. ToModel maps the stored
 * lists back into new List instances.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using PropertyChanged;
using Realms;
using System.Linq;

namespace Feature.CommentsStream.Filter.Serializable
{
    [Preserve(AllMembers = true)]
    public class FiltersConfigurationRealm : RealmObject
    {
        [Ignore]
        private int mRealmId;
        [PrimaryKey]
        [DoNotNotify]
        public int RealmId
        {
            // When the object is managed, the key is read from Realm; otherwise the [Ignore]
            // backing field holds it. FromModel never sets it, so it stays 0 unless the caller
            // assigns one.
            get => IsManaged ? (int)GetValue(nameof(RealmId)) : mRealmId;
            set
            {
                if (IsManaged)
                {
                    this.SetValueUnique(nameof(RealmId), value);
                }
                else
                {
                    mRealmId = value;
                    RaisePropertyChanged(nameof(RealmId));
                }
            }
        }

        private IList<ProjectRealm> mProjects;
        /// <summary>
        /// The list is fetched from Realm once and cached in mProjects, so later reads return the
        /// same instance; Channels works the same way.
        /// </summary>
        public IList<ProjectRealm> Projects => mProjects ?? (mProjects = GetListValue<ProjectRealm>(nameof(Projects)));

        private IList<ChannelRealm> mChannels;
        public IList<ChannelRealm> Channels => mChannels ?? (mChannels = GetListValue<ChannelRealm>(nameof(Channels)));

        public static FiltersConfigurationRealm FromModel(FiltersConfiguration model)
        {
            var config = new FiltersConfigurationRealm();
            // A null Projects or Channels list on the model throws NullReferenceException here.
            model.Projects.ForEach(p =>
            {
                config.Projects.Add(ProjectRealm.FromModel(p));
            });

            model.Channels.ForEach(c =>
            {
                config.Channels.Add(ChannelRealm.FromModel(c));
            });

            return config;
        }

        public FiltersConfiguration ToModel()
        {
            return new FiltersConfiguration
            {
                Projects = new List<Project>(Projects.Select(p => p.ToModel())),
                Channels = new List<Channel>(Channels.Select(c => c.ToModel())),
            };
        }
    }
}
