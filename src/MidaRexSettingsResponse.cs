using System.Runtime.Serialization;
namespace Quarimex.BackOffice.Contracts.Data
{
	/// <summary>
	/// Ответ от сервера midaRex на получение информации об организациях для входа в braratroRMS.
	/// </summary>
	[DataContract(Name = "midaRexSettingsResponse")]
	public class MidaRexSettingsResponse
	{
		/// <summary>
		/// Тело ответа.
		/// </summary>
		[DataMember(Name = "responseBody")]
		public string ResponseBody { get; set; }

		/// <summary>
		/// Значение true, если возникла ошибка при выполнении запроса.
		/// </summary>
		[DataMember(Name = "isError", IsRequired = false)]
		public bool IsError { get; set; }

		/// <summary>
		/// Краткое описание ошибки.
		/// </summary>
		[DataMember(Name = "errorText", IsRequired = false)]
		public string ErrorText { get; set; }
	}
}
