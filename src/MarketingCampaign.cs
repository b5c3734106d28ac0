using System;
using System.Runtime.Serialization;

namespace Quarimex.BackOffice.Contracts.Data
{
	/// <summary>
	/// Маркетинговое мероприятие.
	/// </summary>
	[DataContract(Name = "marketingCampaign")]
	public sealed class MarketingCampaign
	{
		/// <summary>
		/// Идентификатор маркетингового мероприятия.
		/// </summary>
		[DataMember(Name = "id", IsRequired = true)]
		public Guid Id { get; set; }
		
		/// <summary>
		/// Название маркетингового мероприятия.
		/// </summary>
		[DataMember(Name = "name", IsRequired = true)]
		public string Name { get; set; }
		
		/// <summary>
		/// Название бонусной программы, в рамках которой проводится данное мероприятие.
		/// </summary>
		[DataMember(Name = "programName", IsRequired = true)]
		public string ProgramName { get; set; }
		
		/// <summary>
		/// Тип бонусной программы, в рамках которой проводится маркетинговое мероприятие.
		/// </summary>
		[DataMember(Name = "programType", IsRequired = false)]
		public Response.ProgramType ProgramType { get; set; }
		
		/// <summary>
		/// Краткое описание маркетингового мероприятия.
		/// </summary>
		[DataMember(Name = "description", IsRequired = true)]
		public string Description { get; set; }
		
		/// <summary>
		/// Дата и время начала мероприятия.
		/// </summary>
		[DataMember(Name = "start", IsRequired = true)]
		public string Start { get; set; }
		
		/// <summary>
		/// Дата и время конца мероприятия.
		/// </summary>
		[DataMember(Name = "end", IsRequired = false)]
		public string End { get; set; }
		
		/// <summary>
		/// Ссылка на картинку маркетингового мероприятия.
		/// </summary>
		[DataMember(Name = "imageUrl", IsRequired = false)]
		public string ImageUrl { get; set; }
		
		/// <summary>
		/// Значение true, если маркетинговое мероприятие содержит действия по совершению оплаты.
		/// </summary>
		[DataMember(Name = "containsPaymentAction", IsRequired = true)]
		public bool ContainsPaymentAction { get; set; }

		/// <summary>
		/// Значение true, если маркетинговое мероприятие содержит действия по использованию скидки по бонусной программе.
		/// </summary>
		[DataMember(Name = "containsDiscountAction", IsRequired = true)]
		public bool ContainsDiscountAction { get; set; }

        /// <summary>
        /// Значение true, если мероприятие относится только к списку организаций,
        /// указанных в <see cref="CrmIdsToApplyTo"/>.
        /// </summary>
        [DataMember(Name = "appliesToChosenOrganizationsOnly", IsRequired = false)]
        public bool AppliesToChosenOrganizationsOnly { get; set; }

        /// <summary>
        /// Список организаций, к которым относится данное 
        /// мероприятие.
        /// </summary>
        [DataMember(Name = "crmIdsToApplyTo", IsRequired = false)]
		public string[] CrmIdsToApplyTo { get; set; }
	}
}
