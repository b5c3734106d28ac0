using System.Runtime.Serialization;
namespace Quarimex.BackOffice.Contracts.Data
{
	/// <summary>
	/// Действия на braratroRMS сервере
	/// </summary>
	public enum SettingsRequestType
	{
		/// <summary>
		/// Синхронизация параметров организаций 
		/// </summary>
		SyncOrganizationSettings = 0
	}

	/// <summary>
	/// Запрос для получения информации об организациях для входа в braratroRMS.
	/// </summary>
	[DataContract(Name = "midaRexSettingsRequest")]
	public class MidaRexSettingsRequest
	{
		/// <summary>
		/// Тип запроса.
		/// </summary>
		[DataMember(Name = "requestType")]
		public SettingsRequestType RequestType { get; set; }

		/// <summary>
		/// Тело запроса.
		/// </summary>
		[DataMember(Name = "requestBody")]
		public string RequestBody { get; set; }

		/// <summary>
		/// Id сущности midaRex, над которой произошло указанное событиие
		/// В данном случае организации
		/// </summary>
		[DataMember(Name = "clientId")]
		public string CrmId { get; set; }
	}
}
