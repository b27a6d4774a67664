/*
 * Serves fake comment-stream pages from a CSV resource embedded in the assembly and read once in
 * the constructor. A first-page call filters rows by sentiment tab and restarts paging. Each call
 * then copies the filtered rows into a growing list with timestamps stepping back in time, and
 * returns the next slice after a three-second delay.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Feature.CommentsStream.List.Serializable;
using PlatformSDK.Core.DummyData;
using PlatformSDK.Core.Extensions;
using FiltersConfiguration = Feature.CommentsStream.Filter.Serializable.FiltersConfiguration;

namespace Feature.CommentsStream.List.Services
{
    public class CustomerFeedbackServiceMockStatic : CustomerFeedbackService
    {
        const int TotalItems = 200;

        List<CustomerFeedback> FeedbackSource { get; set; } = new List<CustomerFeedback>();
        List<CustomerFeedback> FilteredFeedback { get; set; } = new List<CustomerFeedback>();
        List<CustomerFeedback> GeneratedFeedback { get; set; } = new List<CustomerFeedback>();

        private readonly PlatformSDK.Core.Debug.IMockErrorProvider mockErrorProvider;
        private Random random = new Random();
        /// <summary>
        /// Index into GeneratedFeedback of the next record to return.
        /// </summary>
        private int shownItemsCount;

        /// <summary>
        /// Timestamp for the next generated copy; it moves backwards with each copy.
        /// </summary>
        private DateTimeOffset lastGeneratedDate = DateTimeOffset.UtcNow;

        public CustomerFeedbackServiceMockStatic(PlatformSDK.Core.Debug.IMockErrorProvider mockErrorProvider)
        {
            this.mockErrorProvider = mockErrorProvider;
            LoadFeedback();
        }

        public async Task<CustomerFeedbackResponse> GetCustomerFeedbackAsync(
            SentimentTab sentiment,
            FiltersConfiguration configuration,
            int pageSize,
            long? lastRecordId = null)
        {
            var firstLoad = !lastRecordId.HasValue;

            // Filtering happens before the delay and the simulated failure, so a failed first call
            // still replaces the filtered set.
            if (firstLoad)
                FilteredFeedback = FilterFeedback(sentiment);

            await Task.Delay(3 * 1000);

            if (mockErrorProvider.NeedSimulateException())
                throw mockErrorProvider.GetException();

            if (firstLoad)
            {
                shownItemsCount = 0;
                GeneratedFeedback.Clear();
                lastGeneratedDate = DateTimeOffset.UtcNow;
            }

            // Adds whole copies of the filtered set until more than shownItemsCount + pageSize
            // items exist; with 30 filtered rows and pageSize 20, the first call adds 30, and the
            // second needs more than 40 and grows the list to 60.
            while (shownItemsCount + pageSize >= GeneratedFeedback.Count)
            {
                var feedbackToDuplicate = FilteredFeedback.ToList();

                var duplicate = feedbackToDuplicate.Select(f =>
                {
                    var date = lastGeneratedDate.ToLocalTime().DateTime;

                    // Copies keep the source RecordId, so ids repeat across rounds.
                    var newFeedback = new CustomerFeedback()
                    {
                        RecordId = f.RecordId,
                        Essay = new Essay() { Value = f.Essay.Value },
                        Project = new Project() { ProjectType = f.Project.ProjectType, Name = f.Project.Name },
                        Measure = new Measure() { Range = f.Measure.Range, Abbreviation = f.Measure.Abbreviation, Score = f.Measure.Score },
                        ModifiedDate = new DateTimeOffset(date)
                    };
                    // Each copy moves the clock back 5 to 29 minutes, giving later pages older
                    // dates.
                    lastGeneratedDate = lastGeneratedDate.AddMinutes(-random.Next(5, 30));
                    return newFeedback;
                }).ToList();

                GeneratedFeedback.AddRange(duplicate);
            }

            var items = GeneratedFeedback.Skip(shownItemsCount).Take(pageSize).ToList();

            var response = new CustomerFeedbackResponse();
            response.Records = items;
            response.NextPageRecordsCount = TotalItems;
            // HasNext is judged from the position before this page, so a page starting below 200
            // still reports more, whatever its size.
            response.HasNext = shownItemsCount < TotalItems;

            shownItemsCount += items.Count;

            return response;
        }

        private void LoadFeedback()
        {
            var lines = GetType().Assembly.ReadLines("CustomerFeedbackStaticData.csv");
            foreach (var line in lines)
            {
                // Columns split on semicolons: 0 essay text, 1 record id, 2 DataType name, 3
                // range, 4 abbreviation, 5 score, 6 project name; a short or malformed line throws
                // and aborts construction.
                var data = line.Split(";");
                var feedback = new CustomerFeedback()
                {
                    RecordId = Convert.ToInt64(data[1]),
                    Essay = new Essay() { Value = data[0] },
                    Project = new Project() { ProjectType = (int)Enum.Parse(typeof(DataType), data[2]), Name = data[6] },
                    Measure = new Measure() { Range = data[3], Abbreviation = data[4], Score = Convert.ToInt32(data[5]) }
                };

                FeedbackSource.Add(feedback);
            }
        }

        private List<CustomerFeedback> FilterFeedback(SentimentTab sentiment)
        {
            switch (sentiment)
            {
                case SentimentTab.Negative:
                    // Range is compared ignoring case, so "Negative" in the CSV still matches.
                    return FeedbackSource.Where(f => string.Compare(f.Measure.Range, "negative", ignoreCase: true) == 0).ToList();

                case SentimentTab.Neutral:
                    return FeedbackSource.Where(f => string.Compare(f.Measure.Range, "neutral", ignoreCase: true) == 0).ToList();

                case SentimentTab.Positive:
                    return FeedbackSource.Where(f => string.Compare(f.Measure.Range, "positive", ignoreCase: true) == 0).ToList();

                // All returns the source list itself rather than a filtered copy.
                default:
                    return FeedbackSource;
            }
        }
    }
}
