/*
 * Fetches one respondent's expanded survey response from the web API and turns it into a header
 * model and a list of numbered question and answer items for display. ResponseDataSourceImp asks
 * ResponseService for a UserResponseDto, and GetModelByDto then builds each part only when the
 * data it needs is present. ResponseServiceImp builds the request URL from the configured base
 * URL, the workgroup id, the selected module and the unique id. It turns an HTTP 404 into
 * NoDataException and passes other failures to the injected error handler. The DTO classes mirror
 * the JSON keys that Newtonsoft.Json reads.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Flurl.Http;
using Newtonsoft.Json;
using PlatformSDK.Core.Config;
using PlatformSDK.Core.Network;
using Jalvenex.Shared.Models.Shared;
using Jalvenex.Shared.Services;
using Jalvenex.Shared.Utils;
using PlatformSDK.Core.Extensions;
using Feature.Cases.Integration;


namespace Jalvenex.Shared.UserResponses
{
	public class UserResponseHeaderViewModel
	{
		public string SurveyName { get; set; }
		public long RecordId { get; set; }
        public string CampaignName { get; set; }
		public string CampaignType { get; set; }
		public DateTimeOffset Date { get; set; }
		public string DateString
		{
			get
			{
                // Formats with the current culture as the full month name, a two-digit day, the
                // year, and a 12-hour time with an AM/PM designator.
                return Date.ToString("MMMM dd, yyyy • h:mm tt");
            }

        }
		public UserResponseHeaderViewModel()
		{

        }

		/// <summary>
		/// Needs non-null SurveyHeader and RespondentInformation, and RecordId must have a value,
		/// or .Value throws InvalidOperationException. GetModelByDto checks all three.
		/// </summary>
		public UserResponseHeaderViewModel(UserResponseDto dto)
		{

            Date = dto.SurveyHeader.CreateDate;
			SurveyName = dto.SurveyHeader.Name;

            RecordId = dto.RespondentInformation.RecordId.Value;
            CampaignName = string.IsNullOrEmpty(dto.RespondentInformation.Name) ? "-" : dto.RespondentInformation.Name;
            // CampaignTypeName returns an empty string for unmapped values, so unknown campaign
            // types also show "-".
            CampaignType = string.IsNullOrEmpty(dto.RespondentInformation.CampaignType.CampaignTypeName()) ? "-" : dto.RespondentInformation.CampaignType.CampaignTypeName();
        }
	}

	public class UserResponseItemViewModel
	{
		public long Number { get; set; }
		public string Question { get; set; }
		public string Answer { get; set; }
        public string StatusText { get; set; }
		public ResponseStatusEnum Status { get; set; }
        public UserResponseItemViewModel() { }

        public UserResponseItemViewModel(RespondentRecord dto)
        {
            Answer = dto.Response;
            Question = dto.QuestionText;
            StatusText = dto.Status;
            Status = GetStatus(dto);
        }

        /// <summary>
        /// A status string that parses wins. Otherwise an empty Response gives NotAnswered. When
        /// Status is empty, TryParse is skipped and a non-empty Response keeps NotAsked. This
        /// TryParse overload is case-sensitive.
        /// </summary>
        private ResponseStatusEnum GetStatus(RespondentRecord item)
        {
            var status = ResponseStatusEnum.NotAsked;

            if (!string.IsNullOrEmpty(item.Status) && Enum.TryParse<ResponseStatusEnum>(item.Status, out status)) return status;
            if (string.IsNullOrEmpty(item.Response)) return ResponseStatusEnum.NotAnswered;

            return status;
        }
    }

	public static class CampaignTypeExtension
    {
        /// <summary>
        /// Maps each enum value to its display label. Values not listed here give an empty string,
        /// which the header constructor shows as "-".
        /// </summary>
        public static string CampaignTypeName(this CampaignType campaignType)
        {
            switch (campaignType)
            {
                case CampaignType.OpenParticipation:
                    return "Generate Link";
                case CampaignType.PanelList:
                    return "Panelist";
                case CampaignType.EmailList:
                    return "Contact List";
                case CampaignType.Passcode:
                    return "Passcode";
                case CampaignType.SMS:
                    return "SMS";
                case CampaignType.SocialMedia:
                    return "Social Media";
                case CampaignType.OfflineDevice:
                    return "Offline Device";
                case CampaignType.QrCode:
                    return "QR Code";
                default:
                    return string.Empty;
            }
        }
    }

	public class SurveyHeaderDto
	{
		[JsonProperty("name")]
		public string Name { get; set; }
		/// <summary>
		/// With Ignore, a JSON null is skipped, so CreateDate keeps the default DateTimeOffset
		/// instead of failing to deserialize.
		/// </summary>
		[JsonProperty("createDate", NullValueHandling = NullValueHandling.Ignore)]
		public DateTimeOffset CreateDate { get; set; }
	}

	public class RespondentInformationDto
	{
		/// <summary>
		/// Nullable so that a missing id can be detected. GetModelByDto builds no header without
		/// it.
		/// </summary>
		[JsonProperty("recordid")]
		public long? RecordId { get; set; }
		[JsonProperty("name")]
		public string Name { get; set; }
        [JsonProperty("campaign_type")]
        public CampaignType CampaignType { get; set; }
    }

	public class RespondentRecord
	{
		[JsonProperty("questionText")]
		public string QuestionText { get; set; }
		[JsonProperty("response")]
		public string Response { get; set; }
		[JsonProperty("status")] 
		public string Status { get; set; }
	}

	public class UserResponseDto
	{
		[JsonProperty("surveyHeader")]
		public SurveyHeaderDto SurveyHeader { get; set; }
		[JsonProperty("respondentInformation")] 
		public RespondentInformationDto RespondentInformation { get; set; }
		/// <summary>
		/// The JSON key is singular but holds the whole array of records.
		/// </summary>
		[JsonProperty("respondentRecord")] 
		public List<RespondentRecord> RespondentRecords { get; set; }
	}

	public class ResponseDataSourceImp : ResponseDataSource
	{
		private readonly ResponseService responseService;
		public ResponseDataSourceImp(ResponseService responseService)
		{
			this.responseService = responseService;
		}
		public async Task<(UserResponseHeaderViewModel, List<UserResponseItemViewModel>)> GetUserResponseAsync(long uniqueId)
		{
            // The debug hook runs before any network call, so a simulated failure never reaches
            // the service.
            if (CasesIntegrator.Instance.SimulateFetchDataException())
                throw CasesIntegrator.Instance.GetDebugPresetException();

            // get data from web api
            var data = await responseService.GetUserResponse(uniqueId);

			// convert to model
            return GetModelByDto(data);
		}
        /// <summary>
        /// Either part of the tuple may be null. The header is null when the survey header,
        /// respondent info or record id is missing. Items are null when the records or the whole dto are null.
        /// An empty record list gives an empty list, not null.
        /// </summary>
        private (UserResponseHeaderViewModel, List<UserResponseItemViewModel> items) GetModelByDto(UserResponseDto dto)
		{
			UserResponseHeaderViewModel header = null;
			List<UserResponseItemViewModel> items = null;
            
            if (dto != null)
			{
				// Mirrors the constructor's requirements, so that the header constructor can't
				// dereference null or read an empty RecordId.
				if (dto.SurveyHeader != null && dto.RespondentInformation != null && dto.RespondentInformation.RecordId.HasValue)
					header = new UserResponseHeaderViewModel(dto);

				if (dto.RespondentRecords != null)
				{
					var number = 0;
					items = new List<UserResponseItemViewModel>();
					foreach (var item in dto.RespondentRecords)
					{
						// The pre-increment numbers items from 1, so the third record gets Number
						// 3.
						var itemViewModel = new UserResponseItemViewModel(item){ Number = ++number };
						items.Add(itemViewModel);
					}
				}
			}

		
			return (header, items);
		}
	}

	public class ResponseServiceImp : ResponseService
	{
		private readonly RuntimeConfigurator runtimeConfigurator;
		private readonly Func<long> getUserWorkgroupId;
		private readonly RestApiService restApiService;
		private readonly PreferencesService preferencesService;
		private readonly Func<IFlurlRequest, Exception, Task> errorHandler;
        /// <summary>
        /// Read on each access, so every request uses the module selected at that moment.
        /// </summary>
        private string CurrentModuleString => preferencesService.SelectedModule.ToValueString().ToLowerInvariant();
        /// <summary>
        /// Placeholder {0} is the base URL, {1} the workgroup id and {2} the unique id. The module
        /// is spliced in directly, so workgroup 7 and id 42 give
        /// "{base}/api/group/7/{module}/42/responses/expanded".
        /// </summary>
        private string UserResponseUrl => "{0}/api/group/{1}/" + CurrentModuleString + "/{2}/responses/expanded";

        public ResponseServiceImp(RuntimeConfigurator runtimeConfigurator, Func<long> getUserWorkgroupId, RestApiService restApiService, PreferencesService preferencesService, Func<IFlurlRequest, Exception, Task> errorHandler)
		{
			this.runtimeConfigurator = runtimeConfigurator;
			this.getUserWorkgroupId = getUserWorkgroupId;
			this.restApiService = restApiService;
			this.preferencesService = preferencesService;
			this.errorHandler = errorHandler;
		}

        public async Task<UserResponseDto> GetUserResponse(long uniqueId)
		{
			UserResponseDto response = null;
            var request = CreateRequest(uniqueId);
			try
			{
                // ConfigureAwait(false) lets the continuation run without returning to the
                // caller's synchronization context.
                response = await restApiService.GetAsync<UserResponseDto>(request, true)
					.ConfigureAwait(false);
			}
			catch (Exception e)
			{
				// Runs before the handler, so a 404 throws NoDataException and never reaches
				// errorHandler. For any other error, response stays null if the handler returns.
				ThrowNoDataForNotFound(e);
                await errorHandler(request, e);
            }

            return response;
		}

		private void ThrowNoDataForNotFound(Exception exception)
		{
			if (exception is FlurlHttpException flurlException && flurlException.StatusCode == 404)
				throw new NoDataException();
		}

        private IFlurlRequest CreateRequest(long uniqueId)
        {
            var baseUrl = runtimeConfigurator.GetSetting(ConfigKeys.BaseUrlKey);
            // The workgroup id comes from the delegate on every request instead of being cached.
            string formattedURL = string.Format(UserResponseUrl, baseUrl, getUserWorkgroupId.Invoke(), uniqueId );
            return new FlurlRequest(formattedURL);
        }
    }

}
