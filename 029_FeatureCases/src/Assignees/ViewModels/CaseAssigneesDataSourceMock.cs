/*
 * Provides three assignee sources behind CaseAssigneesDataSource. The decorator forwards each call
 * to an instance it gets from a factory. The service-backed source turns one fetched page into
 * item view models and marks the case owner as selected. The mock builds ten dummy items once and
 * filters them in memory by a case-insensitive substring match on email or name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Feature.Cases.Assignees.Services;
using PlatformSDK.Core;
using PlatformSDK.Core.DummyData;
using PlatformSDK.Core.Extensions;
using PlatformSDK.Core.Paging;
using PlatformSDK.Core.Utils;

namespace Feature.Cases.Assignees.ViewModels
{
    /// <summary>
    /// Asks the factory for an instance on every call, so whichever source the factory returns at
    /// that moment serves the request.
    /// </summary>
    public class CaseAssigneesDataSourceDecorator : CaseAssigneesDataSource
    {
        private readonly GenericFactory<CaseAssigneesDataSource> genericFactory;

        public CaseAssigneesDataSourceDecorator(GenericFactory<CaseAssigneesDataSource> genericFactory)
        {
            this.genericFactory = genericFactory;
        }

        public Task<List<CaseAssigneeItemViewModel>> GetCaseAssigneeViewModels(long caseId, long ownerId, bool reset, PageParams pageParams)
        {
            return genericFactory.GetInstance().GetCaseAssigneeViewModels(caseId, ownerId, reset, pageParams);
        }
    }

    public class CaseAssigneesDataSourceImp : CaseAssigneesDataSource
    {
        private readonly CaseAssigneesService caseAssigneeService;

        public CaseAssigneesDataSourceImp(CaseAssigneesService caseAssigneeService)
        {
            this.caseAssigneeService = caseAssigneeService;
        }

        public async Task<List<CaseAssigneeItemViewModel>> GetCaseAssigneeViewModels(long caseId, long ownerId, bool reset, PageParams pageParams)
        {
            // Stays null when the page carries no Data, so callers get null rather than an empty
            // list.
            List<CaseAssigneeItemViewModel> result = null;
            var page = await caseAssigneeService.GetCaseAssigneesPageAsync(caseId, pageParams);
            if (page.Data != null)
            {
                // Only the entry whose Id equals ownerId is selected: with ownerId 5, only the
                // item with Id 5 has IsSelected true.
                result = page.Data.Select(assigneeDto => new CaseAssigneeItemViewModel(assigneeDto) {IsSelected = assigneeDto.Id == ownerId}).ToList();
            }

            return result;
        }
    }

    public class CaseAssigneesDataSourceMock : CaseAssigneesDataSource
    {
        private const int ItemsToGenerate = 10;

        /// <summary>
        /// Built on the first Value access and then reused, so every call shares the same item
        /// instances and any IsSelected change on them persists.
        /// </summary>
        private readonly Lazy<List<CaseAssigneeItemViewModel>> cache;

        public CaseAssigneesDataSourceMock()
        {
            cache = new Lazy<List<CaseAssigneeItemViewModel>>(
                () => BuildDummyCaseAssigneeViewModels(ItemsToGenerate));
        }

        public Task<List<CaseAssigneeItemViewModel>> GetCaseAssigneeViewModels(long caseId, long ownerId, bool reset, PageParams pageParams)
        {
            // A null or empty filter returns the cached list itself, while any other filter
            // returns a new list. For example, "AB" matches an email "ab@…" because the comparison
            // ignores case.
            var searchCriteria = pageParams.Filter;
            return string.IsNullOrEmpty(searchCriteria)
                ? Task.FromResult(cache.Value)
                : Task.FromResult(cache.Value.Where(item =>
                    item.Email?.Contains(searchCriteria, StringComparison.InvariantCultureIgnoreCase) == true ||
                    item.Name?.Contains(searchCriteria, StringComparison.InvariantCultureIgnoreCase) == true).ToList());
        }


        private List<CaseAssigneeItemViewModel> BuildDummyCaseAssigneeViewModels(int size)
        {
            // The builder creates size items, and the Name and Email callbacks receive each item's
            // index.
            var items = (List<CaseAssigneeItemViewModel>) new DummyDataBuilder(size)
                .NumberBehaviour(nameof(CaseAssigneeItemViewModel.Id), new NumberBehaviour(0, size))
                .StringBehaviour(nameof(CaseAssigneeItemViewModel.Name), new StringBehaviour((_, index) => GetNameByIndex(index)))
                .StringBehaviour(nameof(CaseAssigneeItemViewModel.Email), new StringBehaviour((_, index) => GetEmailByIndex(index)))
                .CreateDummyData(typeof(List<CaseAssigneeItemViewModel>));

            if (items != null && items.Any())
            {
                // Only the first generated item starts selected; the flag drops to false after the
                // first pass.
                var isSelected = true;
                foreach (var caseAssigneeItemViewModel in items)
                {
                    caseAssigneeItemViewModel.IsSelected = isSelected;
                    // Initials is get-only and the parameterless constructor never sets it, so the
                    // mock utility writes it here from the generated Name.
                    MockUtility.SetReadonlyAutoProperty(caseAssigneeItemViewModel, nameof(CaseAssigneeItemViewModel.Initials), caseAssigneeItemViewModel.Name.GetInitials());
                    isSelected = false;
                }
            }

            return items;
        }

        /// <summary>
        /// Even and odd indexes pass different second arguments (20 versus 2), so consecutive items
        /// alternate between two email variants.
        /// </summary>
        private static string GetEmailByIndex(int index)
        {
            if (index % 2 == 0)
            {
                return DummyDataUtils.GenerateEmail(index, 20);
            }

            return DummyDataUtils.GenerateEmail(index, 2);
        }

        /// <summary>
        /// Uses the same even and odd alternation as the emails, so the names vary between
        /// neighbouring items.
        /// </summary>
        private static string GetNameByIndex(int index)
        {
            if (index % 2 == 0)
            {
                return DummyDataUtils.GenerateStringOfStrings(index, 20);
            }

            return DummyDataUtils.GenerateStringOfStrings(index, 2);
        }
    }
}
