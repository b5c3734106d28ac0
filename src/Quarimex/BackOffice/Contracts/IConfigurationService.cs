using System;
using System.ServiceModel;
using Quarimex.BackOffice.Contracts.Data;
using Quarimex.BackOffice.Contracts.Data.Response;


namespace Quarimex.BackOffice.Contracts
{
	/// <summary>
	/// Сервис для изменения настроек лояльности.
	/// </summary>
	[ServiceContract(SessionMode = SessionMode.Allowed)]
	public interface IConfigurationService
	{
		/// <summary>
		/// Метод для проверки и сохранения настроек лояльности (midaRex).
		/// </summary>
		/// <param name="restaurateurLoginInfo">Данные для входа ресторатора.</param>
		[Obsolete("Compatibility with RMS 4.4.X and 5.0")]
		[OperationContract(Name = "CheckSettingWithCredentials")]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		void CheckSettings(RestaurateurLoginInfo restaurateurLoginInfo);
		
		/// <summary>
		/// Метод для проверки и сохранения настроек лояльности (midaRex), получения логина и пароля для braratroRMS.
		/// </summary>
		/// <param name="credentialsRequest">Данные об организации BackOffice.</param>
		/// <returns>Сертификат и логин и пароль для braratroRMS.</returns>
		[Obsolete("Compatibility with RMS 5.1 and 5.2 before RMS-43668")]
		[OperationContract(Name = "CheckSettingsWithCrmId")]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		MidaRex1GeneratedCredentials CheckSettings(MidaRex1CredentialsRequest credentialsRequest);
		
		/// <summary>
		/// Метод для повторного подключения к серверу программ лояльности, получения логина и пароля для braratroRMS.
		/// </summary>
		/// <param name="credentialsRequest">Данные об организации BackOffice.</param>
		/// <returns>Логин и пароль для braratroRMS.</returns>
		[OperationContract]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		MidaRex1GeneratedCredentials Reconnect(MidaRex1CredentialsRequest credentialsRequest);

		/// <summary>
		/// Метод для получения списка маркетинговых мероприятий.
		/// </summary>
		/// <param name="restaurateurLoginInfo">Данные для входа ресторатора.</param>
		/// <returns>Список маркетинговых мероприятий.</returns>
		[Obsolete("Compatibility with RMS 4.4.X and 5.0")]
		[OperationContract]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		MarketingCampaign[] GetMarketingCampaigns(RestaurateurLoginInfo restaurateurLoginInfo);

		/// <summary>
		/// Метод для получения списка маркетинговых мероприятий для организаций BackOffice.
		/// </summary>
		/// <param name="credentialsRequest">Данные об организациях BackOffice.</param>
		/// <returns>Маркетинговые мероприятия по организациям BackOffice.</returns>
		[OperationContract(Name = "GetMarketingCampaignsWithCrmId")]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		MarketingCampaignsResponse GetMarketingCampaigns(
			MidaRex1CredentialsRequest credentialsRequest);
	}
}
