/*
 * Dummy event source that builds five events on every call. Event types come in sequence, with raw
 * main text, name-style minor text and the current UTC time as the date. caseId and pageParams do
 * not affect the output.
 */
using Feature.Cases.Events.ViewModels;
using PlatformSDK.Core.DummyData;
using PlatformSDK.Core.Paging;
using System;
using System.Collections.Generic;

namespace Feature.Cases.Events.Services.Mock
{
    public class CaseEventsDataSourceStaticMock : CaseEventsDataSourceMock
    {
        readonly int size = 5;

        public override List<EventViewModel> BuildDummyData(long caseId, PageParams pageParams)
        {
            return (List<EventViewModel>) new DummyDataBuilder(size)
                .EnumBehaviour("CaseEventType", new EnumBehaviour(EnumBehaviour.OrderType.Sequence))
                .StringBehaviour("MainText", new StringBehaviour(StringBehaviour.Type.raw))
                .StringBehaviour("MinorText", new StringBehaviour(StringBehaviour.Type.name))
                .DateTimeOffsetBehaviour("Date", new DateTimeOffsetBehaviour(DateTimeOffset.UtcNow))
                .CreateDummyData(typeof(List<EventViewModel>));
        }
    }
}
