/*
 * Supplies one CommentStreamFragment per view model and records each fragment it creates by
 * position, so the container can reach those fragments for reloads.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Subjects;
using AndroidX.Fragment.App;
using Feature.CommentsStream.List.Serializable;
using Feature.CommentsStream.List.ViewModels;

namespace Feature.CommentsStream.Droid.List
{
    public class CommentStreamPagerAdapter : FragmentStatePagerAdapter
    {
        private readonly List<CommentStreamViewModel> commentStreams;

        /// <summary>
        /// GetItem overwrites the entry for its position, so at most one fragment is stored per
        /// page: the most recently created one.
        /// </summary>
        private readonly Dictionary<int, CommentStreamFragment> commentStreamFragmentsDict = new Dictionary<int, CommentStreamFragment>();

        public List<CommentStreamFragment> CommentStreamFragments
        {
            get { return commentStreamFragmentsDict.Values.ToList(); }
        }

        /// <summary>
        /// With this behavior, only the visible page is resumed. Kept off-screen pages are not.
        /// </summary>
        public CommentStreamPagerAdapter(FragmentManager fm, List<CommentStreamViewModel> commentStreams) : base(fm, FragmentStatePagerAdapter.BehaviorResumeOnlyCurrentFragment)
        {
            this.commentStreams = commentStreams;
        }

        /// <summary>
        /// A null list yields zero pages.
        /// </summary>
        public override int Count => commentStreams?.Count ?? 0;

        public override Fragment GetItem(int position)
        {
            var commentStreamFragment = new CommentStreamFragment(commentStreams[position]);
            commentStreamFragmentsDict[position] = commentStreamFragment;
            return commentStreamFragment;
        }

        /// <summary>
        /// POSITION_NONE makes the pager treat every page as changed when the data set changes, so
        /// pages are rebuilt through GetItem.
        /// </summary>
        public override int GetItemPosition(Java.Lang.Object @object)
        {
            return POSITION_NONE;
        }
    }
}
