using System.Runtime.Serialization;

namespace Quarimex.BackOffice.Contracts.Data.Response
{
	/// <summary>
	/// Запрос настроек организации.
	/// </summary>
	[DataContract]
	public class OrganizationSettingsRequest
	{
		/// <summary>
		/// Минимальный номинал.
		/// </summary>
		[DataMember(Name = "minimumDenomination")]
		public decimal MinimumDenomination { get; set; }

		/// <summary>
		/// Ссылка на сервер braratroRMS.
		/// </summary>
		[DataMember(Name = "transportUrl")]
		public string TransportUrl { get; set; }
	}
}
