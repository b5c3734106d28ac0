using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Quarimex.BackOffice.Contracts.Data
{
	/// <summary>
	/// Ответ по маркетинговым кампаниям.
	/// </summary>
	[DataContract(Name = "marketingCampaignsResponse")]
	public class MarketingCampaignsResponse
	{
		/// <summary>
		/// Создает экземпляр класса <see cref="MarketingCampaignsResponse"/>.
		/// </summary>
		public MarketingCampaignsResponse()
		{
			// Keys compare by reference, because OrganizationInfo does not override equality; a
			// new OrganizationInfo with the same crmId will not find an existing entry.
			MarketingCampaigns = new Dictionary<OrganizationInfo, MarketingCampaign[]>();
			// Both collections start empty, not null, so callers can add entries directly.
			NotFoundCrmIds = new List<string>();
			// This stays None unless the caller sets a version.
			ContractsVersion = BackOfficeContractsVersion.None;
		}
		
		/// <summary>
		/// Список маркетингых кампаний по crmId.
		/// </summary>
		[DataMember(Name = "marketingCampaigns", IsRequired = true)]
		public Dictionary<OrganizationInfo, MarketingCampaign[]> MarketingCampaigns { get; private set; }
		
		/// <summary>
		/// Данные организаций, для которых не нашлись маркетинговые мероприятия по crmId.
		/// </summary>
		[DataMember(Name = "notFoundCrmIds", IsRequired = true)]
		public IList<string> NotFoundCrmIds { get; private set; }
		
		/// <summary>
		/// Возвращает или устанавливает версию ответов внешней системы.
		/// </summary>
		[DataMember(Name = "contractsVersion", IsRequired = false)]
		public BackOfficeContractsVersion ContractsVersion { get; set; }
	}
}
