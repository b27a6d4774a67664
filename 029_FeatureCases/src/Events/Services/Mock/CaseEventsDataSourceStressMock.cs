/*
 * Larger fixed dummy source that builds 100 events per call. Event types come in sequence, main
 * and minor text are both raw, and the date is the current UTC time. caseId and pageParams are
 * ignored.
 */
using Feature.Cases.Events.ViewModels;
using PlatformSDK.Core.DummyData;
using PlatformSDK.Core.Paging;
using System;
using System.Collections.Generic;

namespace Feature.Cases.Events.Services.Mock
{
    public class CaseEventsDataSourceStressMock : CaseEventsDataSourceMock
    {
        /// <summary>
        /// Item count passed to DummyDataBuilder.
        /// </summary>
        readonly int size = 100;

        public override List<EventViewModel> BuildDummyData(long caseId, PageParams pageParams)
        {
            return (List<EventViewModel>)new DummyDataBuilder(size)
                .EnumBehaviour("CaseEventType", new EnumBehaviour(EnumBehaviour.OrderType.Sequence))
                .StringBehaviour("MainText", new StringBehaviour(StringBehaviour.Type.raw))
                .StringBehaviour("MinorText", new StringBehaviour(StringBehaviour.Type.raw))
                .DateTimeOffsetBehaviour("Date", new DateTimeOffsetBehaviour(DateTimeOffset.UtcNow))
                .CreateDummyData(typeof(List<EventViewModel>));
        }
    }
}
