/*
 * Stands in for the comments data source with generated comments, after a two-second delay that
 * imitates a network call. Each call makes a new random count of comments and returns them all
 * with TotalCount equal to that count, whatever page is asked for. A debug setting can make the
 * call fail with a preset exception instead. Field values follow the item index, so neighbouring
 * items get different text lengths and types.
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
    public class CommentsDataSourceMock : CommentsDataSource
    {
        public IObservable<CommentsResponseViewModel> GetCommentsPage(PageParams pageParam, long caseId)
        {
            return Observable.FromAsync(async () =>
            {
                // The delay gives loading indicators time to show in the same way as a real
                // request.
                await Task.Delay(2000);

                // Lets debug settings test error handling by failing the fetch with a preset
                // exception.
                if (CasesIntegrator.Instance.SimulateFetchDataException())
                {
                    throw CasesIntegrator.Instance.GetDebugPresetException();
                }

                // Next(1, 100) yields 1 to 99, so at least one comment is always produced.
                var totalResults = new Random().Next(1, 100);

                // The builder creates totalResults items and fills each named property with the
                // behaviour set for it below.
                var comments = (List<CommentViewModel>)new DummyDataBuilder(totalResults)
                    .StringBehaviour(nameof(CommentViewModel.Author), new StringBehaviour((_, index) =>
                    {
                        // The index cycles through three size arguments; for example, index 4
                        // gives 4 % 3 = 1 and uses 10, and index 5 uses 100, so lengths vary from
                        // item to item.
                        switch(index % 3)
                        {
                            case 0: return DummyDataUtils.GenerateStringOfStrings(index, 3);
                            case 1: return DummyDataUtils.GenerateStringOfStrings(index, 10);
                            case 2: return DummyDataUtils.GenerateStringOfStrings(index, 100);
                            default: return DummyDataUtils.GenerateStringOfStrings(index, 100);
                        }
                    }))
                    .StringBehaviour(nameof(CommentViewModel.CommentText), new StringBehaviour((_, index) =>
                    {
                        // CommentText uses the same three-step cycle as Author.
                        switch (index % 3)
                        {
                            case 0: return DummyDataUtils.GenerateStringOfStrings(index, 3);
                            case 1: return DummyDataUtils.GenerateStringOfStrings(index, 10);
                            case 2: return DummyDataUtils.GenerateStringOfStrings(index, 100);
                            default: return DummyDataUtils.GenerateStringOfStrings(index, 100);
                        }
                    }))
                    .StringBehaviour(nameof(CommentViewModel.Recipients), new StringBehaviour((_, index) =>
                    {
                        // Recipients uses the same three-step cycle as Author and CommentText.
                        switch (index % 3)
                        {
                            case 0: return DummyDataUtils.GenerateStringOfStrings(index, 3);
                            case 1: return DummyDataUtils.GenerateStringOfStrings(index, 10);
                            case 2: return DummyDataUtils.GenerateStringOfStrings(index, 100);
                            default: return DummyDataUtils.GenerateStringOfStrings(index, 100);
                        }
                    }))
                    .StringBehaviour(nameof(CommentViewModel.CreationTime), new StringBehaviour("4/2/2020, 10:45 PM"))
                    .StringBehaviour(nameof(CommentViewModel.AuthorInitials), new StringBehaviour(StringBehaviour.Type.FirstAlphabetical, StringBehaviour.Order.Alphabetical, 0))
                    .EnumBehaviour(nameof(CommentViewModel.Type), new EnumBehaviour(index => {
                        // Even indexes become plain comments and odd indexes become emails, so
                        // both kinds appear next to each other.
                        switch (index % 2)
                        {
                            case 0: return CommentType.Comment;
                            case 1: return CommentType.Email;
                            default: return CommentType.Email;
                        }
                    }))
                    .BoolBehaviour(nameof(CommentViewModel.FromCurrentUser), new BoolBehaviour(0.5))
                    .CreateDummyData(typeof(List<CommentViewModel>));

                // Since TotalCount equals the number of items returned, a pager that reads it has
                // every item after the first page.
                return new CommentsResponseViewModel()
                {
                    Comments = comments,
                    TotalCount = totalResults
                };

            });
        }
    }
}
