using System.Runtime.Serialization;
using Quarimex.BackOffice.Contracts.Data;

namespace Quarimex.BackOffice
{
	/// <summary>
	/// Ресторатор из файла данных: данные для входа, организации и маркетинговые мероприятия.
	/// </summary>
	[DataContract(Name = "restaurateur")]
	public class Restaurateur : RestaurateurLoginInfo
	{
		/// <summary>
		/// Идентификаторы организаций ресторатора во внешней системе.
		/// </summary>
		[DataMember(Name = "crmIds", IsRequired = true)]
		public string[] CrmIds { get; set; }

		/// <summary>
		/// Маркетинговые мероприятия ресторатора.
		/// </summary>
		[DataMember(Name = "marketingCampaigns", IsRequired = true)]
		public MarketingCampaign[] MarketingCampaigns { get; set; }
	}
}
