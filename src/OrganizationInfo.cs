using System.Runtime.Serialization;

namespace Quarimex.BackOffice.Contracts.Data
{
	/// <summary>
	/// Информация об организации.
	/// </summary>
	[DataContract(Name = "organizationInfo")]
	public class OrganizationInfo
	{
		/// <summary>
		/// Инициализирует новый экземпляр класса <see cref="OrganizationInfo"/>.
		/// </summary>
		/// <param name="crmId">Идентификатор организации.</param>
		public OrganizationInfo(string crmId)
		{
			// crmId is stored unchecked, so a null or empty id is accepted here.
			CrmId = crmId;
		}

		/// <summary>
		/// Идентификатор организации во внешней системе.
		/// </summary>
		[DataMember(Name = "crmId", IsRequired = true)]
		public string CrmId { get; set; }
	}
}
