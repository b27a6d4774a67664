/*
 * Dummy event source whose output changes on each call. It builds a random count of EventViewModel
 * items, from 1 to 99. It is configured for round-robin event types, main text of varying length,
 * name-style minor text and past dates. caseId and pageParams do not affect the output.
 */
using Feature.Cases.Events.ViewModels;
using PlatformSDK.Core.DummyData;
using PlatformSDK.Core.Paging;
using System;
using System.Collections.Generic;

namespace Feature.Cases.Events.Services.Mock
{
    public class CaseEventsDataSourceDynamicMock : CaseEventsDataSourceMock
    {
        public override List<EventViewModel> BuildDummyData(long caseId, PageParams pageParams)
        {
            return (List<EventViewModel>)new DummyDataBuilder(new Random().Next(1, 100))
                .EnumBehaviour("CaseEventType", new EnumBehaviour(EnumBehaviour.OrderType.RoundRobin))
                .StringBehaviour("MainText", new StringBehaviour((key, index) =>
                {
                    // index % 3 cycles the word limit: index 0 allows up to 2 words, 1 up to 20, 2
                    // up to 80, and 3 returns to 2; non-negative indexes never reach the default
                    // arm.
                    var maxWords = (index % 3) switch
                    {
                        0 => 2,
                        1 => 20,
                        2 => 80,
                        _ => throw new NotImplementedException()
                    };

                    return DummyDataUtils.GenerateStringOfStrings(index, maxWords);
                }))
                .StringBehaviour("MinorText", new StringBehaviour(StringBehaviour.Type.name, StringBehaviour.Order.RoundRobin))
                .DateTimeOffsetBehaviour("Date", new DateTimeOffsetBehaviour(DateTimeOffset.MinValue, DateTimeOffset.MaxValue, DateTimeOffsetBehaviour.Type.Past))
                .CreateDummyData(typeof(List<EventViewModel>));
        }
    }
}
