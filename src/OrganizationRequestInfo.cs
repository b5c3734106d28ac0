using System.Runtime.Serialization;

namespace Quarimex.BackOffice.Contracts.Data
{
	/// <summary>
	/// Информация для запроса об информации об организации BackOffice.
	/// </summary>
	[DataContract(Name = "organizationRequestInfo")]
	public class OrganizationRequestInfo
	{
		/// <summary>
		/// Инициализирует новый экземпляр класса <see cref="OrganizationRequestInfo"/>.
		/// </summary>
		/// <param name="crmId">Идентификатор организации.</param>
		public OrganizationRequestInfo(string crmId)
		{
			// The setter is private, so CrmId changes after construction only through
			// deserialization. A null or empty id is accepted.
			CrmId = crmId;
		}

		/// <summary>
		/// Идентификатор организации во внешней системе.
		/// </summary>
		[DataMember(Name = "crmId", IsRequired = true)]
		public string CrmId { get; private set; }
	}
}
