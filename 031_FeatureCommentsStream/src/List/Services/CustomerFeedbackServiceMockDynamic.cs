/*
 * Produces fake comment-stream pages from a 45-record sequence after a five-second delay. Each
 * call builds parallel lists of essays, measures and projects with DummyDataBuilder and attaches
 * them to generated records by index. A counter shared across calls tracks progress. A call
 * without lastRecordId restarts the sequence, so later pages need one. An injected provider can
 * make any call throw instead.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Feature.CommentsStream.List.Serializable;
using PlatformSDK.Core.DummyData;
using FiltersConfiguration = Feature.CommentsStream.Filter.Serializable.FiltersConfiguration;

namespace Feature.CommentsStream.List.Services
{
    public class CustomerFeedbackServiceMockDynamic : CustomerFeedbackService
    {
        const int TotalCount = 45;
        /// <summary>
        /// Records already handed out in the current sequence; reset on a first-page call and read
        /// to size the next page.
        /// </summary>
        private int generatedCount = 0;
        private readonly PlatformSDK.Core.Debug.IMockErrorProvider mockErrorProvider;
        string[] KPIs = new[] { "NPS", "CES", "CSAT", "RATING", "EXTRA" };

        public CustomerFeedbackServiceMockDynamic(PlatformSDK.Core.Debug.IMockErrorProvider mockErrorProvider)
        {
            this.mockErrorProvider = mockErrorProvider;
        }

        public async Task<CustomerFeedbackResponse> GetCustomerFeedbackAsync(
            SentimentTab sentiment,
            FiltersConfiguration configuration,
            int pageSize,
            long? lastRecordId = null)
        {
            // The delay comes before the simulated failure, so failing calls still wait five
            // seconds.
            await Task.Delay(5 * 1000);

            if (mockErrorProvider.NeedSimulateException())
                throw mockErrorProvider.GetException();

            if (!lastRecordId.HasValue)
                generatedCount = 0;

            // With pageSize 20, the first call gives 20 and announces 20 more, the second gives 20
            // and announces 5, and the third gives 5 and announces 0.
            var currentPageSize = Math.Min(pageSize, TotalCount - generatedCount);
            var nextPageRecordsCount = Math.Min(pageSize, TotalCount - generatedCount - currentPageSize);

            var essays = new DummyDataBuilder(currentPageSize)
                .StringBehaviour("Value", new StringBehaviour(
                    (c, index) =>
                    {
                        // The second argument cycles through four settings by index, and adding
                        // the current second to the first makes the output differ between calls.
                        switch (index % 4)
                        {
                            case 0: return DummyDataUtils.GenerateStringOfStrings(index + DateTime.UtcNow.Second, 0);
                            case 1: return DummyDataUtils.GenerateStringOfStrings(index + DateTime.UtcNow.Second, 2);
                            case 2: return DummyDataUtils.GenerateStringOfStrings(index + DateTime.UtcNow.Second, 10);
                            case 3: return DummyDataUtils.GenerateStringOfStrings(index + DateTime.UtcNow.Second, 999);
                        }

                        return DummyDataUtils.GenerateStringOfStrings(index + DateTime.UtcNow.Second, 100);
                    }))
                .CreateDummyData(typeof(List<Essay>)) as List<Essay>;

            var measures = new DummyDataBuilder(currentPageSize)
                .StringBehaviour("Abbreviation", new StringBehaviour(
                    (c, index) => { return KPIs[index % KPIs.Length]; }))
                .NumberBehaviour("Score", new NumberBehaviour(1, 10))
                .StringBehaviour("Range", new StringBehaviour((c, index) =>
                {
                    // Range follows the requested tab, or for All cycles positive, negative,
                    // neutral by index so every sentiment appears.
                    switch (sentiment)
                    {
                        case SentimentTab.Negative: return "negative";
                        case SentimentTab.Neutral: return "neutral";
                        case SentimentTab.Positive: return "positive";
                        case SentimentTab.All:
                            switch (index % 3)
                            {
                                case 0: return "positive";
                                case 1: return "negative";
                                case 2: return "neutral";
                                default: return "negative";
                            }
                        default: return "negative";
                    }
                }))
                .CreateDummyData(typeof(List<Measure>)) as List<Measure>;

            var projects = new DummyDataBuilder(currentPageSize)
                .StringBehaviour("Name", new StringBehaviour(StringBehaviour.Type.Sentence))
                .NumberBehaviour("ProjectType", new NumberBehaviour(index =>
                {
                    // ProjectType cycles through the DataType enum values in declaration order by
                    // index.
                    var dataTypes = Enum.GetValues(typeof(DataType));
                    return (int)dataTypes.GetValue(index % dataTypes.Length);
                }))
                .CreateDummyData(typeof(List<Project>)) as List<Project>;

            var feedback = new DummyDataBuilder(currentPageSize)
                .NumberBehaviour("RecordId", new NumberBehaviour(6000000000, 9000000000, NumberBehaviour.NumberOrder.Ascending))
                .DateTimeOffsetBehaviour("ModifiedDate", new DateTimeOffsetBehaviour(
                    new DateTimeOffset(DateTime.Now.Subtract(TimeSpan.FromDays(365))), new DateTimeOffset(DateTime.Now)))
                .CreateDummyData(typeof(List<CustomerFeedback>)) as List<CustomerFeedback>;

            // All four lists are built with currentPageSize items, so entries with the same index
            // are joined into one record.
            for (int i = 0; i < feedback.Count; i++)
            {
                feedback[i].Essay = essays[i];
                feedback[i].Measure = measures[i];
                feedback[i].Project = projects[i];
            }

            // HasNext below turns false once all 45 records have been generated.
            generatedCount += feedback.Count;

            return new CustomerFeedbackResponse
            {
                Records = feedback,
                NextPageRecordsCount = nextPageRecordsCount,
                HasNext = generatedCount < TotalCount
            };
        }
    }
}
