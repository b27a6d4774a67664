/*
 * Produces a large generated set of comments to push the comments screen to its limits, after a
 * two-second delay that imitates a network call. Each call returns exactly 1000 comments, mixing
 * one-letter values with values built from sizes 100 and 1000, whatever page is asked for. A debug
 * setting can make the call fail with a preset exception instead.
 */
using PlatformSDK.Core.DummyData;
using PlatformSDK.Core.Paging;
using System;
using System.Collections.Generic;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Feature.Cases.Integration;

namespace Feature.Cases.Comments.ViewModels
{
    public class CommentsDataSourceStressMock : CommentsDataSource
    {
        public IObservable<CommentsResponseViewModel> GetCommentsPage(PageParams pageParam, long caseId)
        {
            return Observable.FromAsync(async () =>
            {
                // Keeps the same delay as the regular mock, so loading behaviour is the same under
                // load.
                await Task.Delay(2000);

                // A debug setting can replace the result with a preset exception to test error
                // paths.
                if (CasesIntegrator.Instance.SimulateFetchDataException())
                {
                    throw CasesIntegrator.Instance.GetDebugPresetException();
                }

                // This count is fixed, unlike the random count in the regular mock, so each run
                // loads the same amount of data.
                var totalResults = 1000;

                var comments = (List<CommentViewModel>)new DummyDataBuilder(totalResults)
                    .StringBehaviour(nameof(CommentViewModel.Author), new StringBehaviour((_, index) =>
                    {
                        // Index 0, 3, 6 get the size-1000 value, index 1, 4, 7 get a single "a",
                        // and the rest get size 100, so very long and very short authors
                        // alternate.
                        switch (index % 3)
                        {
                            case 0: return DummyDataUtils.GenerateStringOfStrings(index, 1000);
                            case 1: return "a";
                            default: return DummyDataUtils.GenerateStringOfStrings(index, 100);
                        }
                    }))
                    .StringBehaviour(nameof(CommentViewModel.CommentText), new StringBehaviour((_, index) =>
                    {
                        // CommentText follows the same pattern as Author, with "c" as its
                        // one-letter value.
                        switch (index % 3)
                        {
                            case 0: return DummyDataUtils.GenerateStringOfStrings(index, 1000);
                            case 1: return "c";
                            default: return DummyDataUtils.GenerateStringOfStrings(index, 100);
                        }
                    }))
                    .StringBehaviour(nameof(CommentViewModel.Recipients), new StringBehaviour((_, index) =>
                    {
                        // Recipients is shifted by one step, so index 1 gets the size-1000 value;
                        // on each item the long recipient and the long author or text fall on
                        // different rows.
                        switch (index % 3)
                        {
                            case 0: return "r";
                            case 1: return DummyDataUtils.GenerateStringOfStrings(index, 1000);
                            default: return DummyDataUtils.GenerateStringOfStrings(index, 100);
                        }
                    }))
                    .StringBehaviour(nameof(CommentViewModel.CreationTime), new StringBehaviour("4/2/2020, 10:45 PM"))
                    .StringBehaviour(nameof(CommentViewModel.AuthorInitials), new StringBehaviour(StringBehaviour.Type.FirstAlphabetical, StringBehaviour.Order.Alphabetical, 0))
                    .EnumBehaviour(nameof(CommentViewModel.Type), new EnumBehaviour(index =>
                    {
                        // Even indexes become plain comments and odd indexes become emails.
                        switch (index % 2)
                        {
                            case 0: return CommentType.Comment;
                            case 1: return CommentType.Email;
                            default: return CommentType.Email;
                        }
                    }))
                    .BoolBehaviour(nameof(CommentViewModel.FromCurrentUser), new BoolBehaviour(0.5))
                    .CreateDummyData(typeof(List<CommentViewModel>));

                return new CommentsResponseViewModel()
                {
                    Comments = comments,
                    TotalCount = totalResults
                };

            });
        }
    }
}
