/*
 * Supplies generated filter options without a network call: 100 projects cycling through every
 * ProjectType, each with a growing prefix of the measure names, and one channel per ProjectType.
 * Subclasses change only the suffix appended to project names.
 */
using System;
using PlatformSDK.Core;
using System.Collections.Generic;
using Feature.CommentsStream.Filter.ViewModels;
using System.Threading.Tasks;
using Feature.CommentsStream.Filter.Serializable;
using System.Linq;
using PlatformSDK.Core.DummyData;
using PlatformSDK.Core.Extensions;

namespace Feature.CommentsStream.Filter.Services
{
	public class FilterServiceMock: FilterService
	{
		List<string> measures = new List<string> { "NPS", "CSAT", "CES", "Rating", "Another KPI", "FBI", "CSI", "WBC", "WBO", "BTC", "AAPL" };

		public Task<FiltersConfiguration> GetFilterConfigurationAsync()
		{
			var projectTypes = Enum.GetValues(typeof(ProjectType)).Cast<ProjectType>().ToList();

			// Project i takes type projectTypes[i % count] and the first (i % 11) + 1 measure
			// names: project 3 gets NPS, CSAT, CES and Rating with ids 300000 to 300003, while
			// project 11 gets only NPS. Channel ids are the enum value plus 100.
			return Task.FromResult(new FiltersConfiguration
			{
				Projects = Enumerable.Range(1, 100).Select(i => new Project
				{
					Id = i,
					ProjectType = projectTypes[i % projectTypes.Count],
					Name = GetProjectName(i, (Feature.CommentsStream.List.Serializable.DataType)projectTypes[i % projectTypes.Count], projectTypes[i % projectTypes.Count]),
					Measures = measures.Take((i % measures.Count) + 1).Select((measure, j) => new Measure
					{
						Id = (i * 100000) + j,
						Abbreviation = measure,
					}).ToList()
				}).ToList(),
				Channels = projectTypes.Select(pt => new Channel
				{
					Id = (int)pt + 100,
					Name = ((Feature.CommentsStream.List.Serializable.DataType)pt).ToString(),
					ChannelType = pt,
				}).ToList()
			});
		}

		public virtual StringBehaviour GetProjectNameBehaviour()
		{
			return null;
		}

		private string GetProjectName(int index, Feature.CommentsStream.List.Serializable.DataType dataType, ProjectType projectType)
		{
			var baseProjectName = string.Format(Resources.Strings.ProjectNameMockTemplate, index, dataType, projectType);

			// With no behaviour, addedChars is null and the name ends in a trailing space.
			var addedChars = GetProjectNameBehaviour()?.GetNextString(string.Empty, 1);

			return baseProjectName + " " + addedChars;
		}
	}

	public class FilterServiceMockDynamic: FilterServiceMock
	{
		public override StringBehaviour GetProjectNameBehaviour()
		{
			// Random.Next(2, 5) yields 2, 3 or 4, which is converted to a StringBehaviour.Type; a
			// new Random is made per call, so each project name may use a different type.
			return new StringBehaviour(new Random().Next(2, 5).ConvertToEnum<StringBehaviour.Type>(), StringBehaviour.Order.Ascending);
		}
	}

	public class FilterServiceMockStress: FilterServiceMock
	{
		public override StringBehaviour GetProjectNameBehaviour()
		{
			return new StringBehaviour(StringBehaviour.Type.CyclesAndGrows, StringBehaviour.Order.Ascending);
		}
	}
}
