using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using Quarimex.BackOffice.Contracts;
using Quarimex.BackOffice.Contracts.Data;

namespace Quarimex.BackOffice
{
	/// <summary>
	/// Сервис для изменения настроек лояльности, работающий по рестораторам из файла данных.
	/// Один экземпляр обслуживает все вызовы и хранит сгенерированные пароли.
	/// </summary>
	[ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, IncludeExceptionDetailInFaults = true)]
	public class ConfigurationService : IConfigurationService
	{
		/// <summary>
		/// Рестораторы из файла данных.
		/// </summary>
		private readonly Restaurateur[] _restaurateurs;

		/// <summary>
		/// Сохранённые логины и пароли для braratroRMS по Crm Id организаций.
		/// </summary>
		private readonly Dictionary<string, RestaurantCredentials> _credentials = new Dictionary<string, RestaurantCredentials>();

		/// <summary>
		/// Инициализирует новый экземпляр класса <see cref="ConfigurationService"/>.
		/// </summary>
		/// <param name="restaurateurs">Рестораторы из файла данных.</param>
		public ConfigurationService(Restaurateur[] restaurateurs)
		{
			// The array is kept as given, and every lookup scans it in file order, so with
			// duplicate logins or CrmIds the first restaurateur in the file wins.
			_restaurateurs = restaurateurs;
		}

		/// <summary>
		/// Проверяет логин и пароль ресторатора.
		/// </summary>
		/// <param name="restaurateurLoginInfo">Данные для входа ресторатора.</param>
		public void CheckSettings(RestaurateurLoginInfo restaurateurLoginInfo)
		{
			// The result is discarded: returning without a FaultException means the login and
			// password matched.
			Login(restaurateurLoginInfo);
		}

		/// <summary>
		/// Генерирует и сохраняет новые пароли для braratroRMS для известных организаций.
		/// </summary>
		/// <param name="credentialsRequest">Данные об организации BackOffice.</param>
		/// <returns>Логин и пароль для braratroRMS.</returns>
		public MidaRex1GeneratedCredentials CheckSettings(MidaRex1CredentialsRequest credentialsRequest)
		{
			// True replaces any saved password and dates the new one with the request's UtcTicks.
			return GetCredentials(credentialsRequest, true);
		}

		/// <summary>
		/// Возвращает сохранённые пароли для braratroRMS, генерируя их только для организаций, у которых их ещё нет.
		/// </summary>
		/// <param name="credentialsRequest">Данные об организации BackOffice.</param>
		/// <returns>Логин и пароль для braratroRMS.</returns>
		public MidaRex1GeneratedCredentials Reconnect(MidaRex1CredentialsRequest credentialsRequest)
		{
			// False keeps saved passwords; only a CrmId with none yet gets a new one, dated with
			// the server's current UTC time.
			return GetCredentials(credentialsRequest, false);
		}

		/// <summary>
		/// Возвращает маркетинговые мероприятия ресторатора.
		/// </summary>
		/// <param name="restaurateurLoginInfo">Данные для входа ресторатора.</param>
		/// <returns>Список маркетинговых мероприятий.</returns>
		public MarketingCampaign[] GetMarketingCampaigns(RestaurateurLoginInfo restaurateurLoginInfo)
		{
			return Login(restaurateurLoginInfo).MarketingCampaigns;
		}

		/// <summary>
		/// Возвращает маркетинговые мероприятия, относящиеся к каждой из организаций BackOffice.
		/// </summary>
		/// <param name="credentialsRequest">Данные об организациях BackOffice.</param>
		/// <returns>Маркетинговые мероприятия по организациям BackOffice.</returns>
		public MarketingCampaignsResponse GetMarketingCampaigns(MidaRex1CredentialsRequest credentialsRequest)
		{
			var response = new MarketingCampaignsResponse { ContractsVersion = credentialsRequest.ContractsVersion };
			foreach (var crmId in credentialsRequest.OrganizationRequestInfos.Select(info => info.CrmId))
			{
				// Unlike GetCredentials, an empty CrmId gets no warning of its own here and ends
				// up in NotFoundCrmIds like an unknown one.
				var restaurateur = FindByCrmId(crmId);
				if (restaurateur == null)
				{
					response.NotFoundCrmIds.Add(crmId);
					continue;
				}

				// A campaign limited to chosen organizations goes only to those in
				// CrmIdsToApplyTo; any other campaign goes to every organization of the
				// restaurateur.
				response.MarketingCampaigns[new OrganizationInfo(crmId)] = restaurateur.MarketingCampaigns
					.Where(campaign => !campaign.AppliesToChosenOrganizationsOnly || campaign.CrmIdsToApplyTo.Contains(crmId))
					.ToArray();
			}

			return response;
		}

		/// <summary>
		/// Находит ресторатора по логину и паролю.
		/// </summary>
		/// <param name="restaurateurLoginInfo">Данные для входа ресторатора.</param>
		/// <returns>Ресторатор.</returns>
		/// <exception cref="FaultException">Неверный логин или пароль.</exception>
		private Restaurateur Login(RestaurateurLoginInfo restaurateurLoginInfo)
		{
			// Both values must match the same record exactly.
			return _restaurateurs.FirstOrDefault(r => r.Login == restaurateurLoginInfo.Login && r.Password == restaurateurLoginInfo.Password)
				?? throw new FaultException("Неверный логин или пароль.");
		}

		/// <summary>
		/// Находит ресторатора, которому принадлежит организация.
		/// </summary>
		/// <param name="crmId">Идентификатор организации во внешней системе.</param>
		/// <returns>Ресторатор или null, если организация не найдена.</returns>
		private Restaurateur FindByCrmId(string crmId)
		{
			return _restaurateurs.FirstOrDefault(r => r.CrmIds.Contains(crmId));
		}

		/// <summary>
		/// Собирает логины и пароли для braratroRMS по организациям запроса.
		/// </summary>
		/// <param name="credentialsRequest">Данные об организациях BackOffice.</param>
		/// <param name="generateNew">True - сгенерировать новые пароли, иначе вернуть сохранённые.</param>
		/// <returns>Логин и пароль для braratroRMS либо ошибка, если ни одна организация не найдена.</returns>
		private MidaRex1GeneratedCredentials GetCredentials(MidaRex1CredentialsRequest credentialsRequest, bool generateNew)
		{
			var credentials = new List<RestaurantCredentials>();
			var warnings = new List<MidaRex1GeneratedCredentials.Warning>();
			foreach (var crmId in credentialsRequest.OrganizationRequestInfos.Select(info => info.CrmId))
			{
				// Checked before the lookup so an empty id gets CrmIdNotSet rather than a
				// not-found warning.
				if (string.IsNullOrEmpty(crmId))
				{
					warnings.Add(new MidaRex1GeneratedCredentials.Warning(MidaRex1GeneratedCredentials.ErrorCode.CrmIdNotSet, "Crm Id не указан."));
					continue;
				}

				if (FindByCrmId(crmId) == null)
				{
					warnings.Add(new MidaRex1GeneratedCredentials.Warning(MidaRex1GeneratedCredentials.ErrorCode.NoOrganizationFoundByCrmId, $"Организация не найдена по Crm Id {crmId}."));
					continue;
				}

				RestaurantCredentials saved;
				// When generateNew is true, TryGetValue is skipped, so CheckSettings always
				// overwrites.
				if (generateNew || !_credentials.TryGetValue(crmId, out saved))
				{
					saved = new RestaurantCredentials(crmId, Guid.NewGuid().ToString("N"), generateNew ? credentialsRequest.UtcTicks : DateTime.UtcNow.Ticks);
					// Passwords live only in this shared instance's memory, so a restart loses
					// them. A CrmId repeated in one CheckSettings request is generated twice, and
					// the last one stays saved.
					_credentials[crmId] = saved;
				}

				credentials.Add(saved);
			}

			// The error-only response is used only when nothing was found and there is a warning.
			// An empty request gives empty credentials with no warnings.
			return credentials.Count == 0 && warnings.Count > 0
				? new MidaRex1GeneratedCredentials(warnings)
				: new MidaRex1GeneratedCredentials(credentials.ToArray(), warnings);
		}
	}
}
