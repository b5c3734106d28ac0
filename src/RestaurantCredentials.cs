using System.Runtime.Serialization;

namespace Quarimex.BackOffice.Contracts.Data
{
	/// <summary>
	/// Логин и пароль для braratroRMS.
	/// </summary>
	[DataContract(Name = "restaurantCredentials")]
	public class RestaurantCredentials
	{
		/// <summary>
		/// Инициализирует новый экземпляр класса <see cref="RestaurantCredentials"/>.
		/// </summary>
		/// <param name="crmId">Идентификатор организации в BackOffice.</param>
		/// <param name="password">Пароль для braratroRMS.</param>
		/// <param name="whenPasswordGenerated">Дата генерации пароля.</param>
		public RestaurantCredentials(string crmId, string password, long whenPasswordGenerated)
		{
			// All values are stored without checks, so a null password is kept.
			// whenPasswordGenerated is optional in the contract, so a message without it yields 0.
			Password = password;
			WhenPasswordGenerated = whenPasswordGenerated;
			CrmId = crmId;
		}

		/// <summary>
		/// Идентификатор организации в BackOffice.
		/// </summary>
		[DataMember(Name = "crmId", IsRequired = true)]
		public string CrmId { get; private set; }

		/// <summary>
		/// Пароль для braratroRMS.
		/// </summary>
		[DataMember(Name = "password", IsRequired = true)]
		public string Password { get; private set; }

		/// <summary>
		/// Дата генерации пароля.
		/// </summary>
		[DataMember(Name = "whenPasswordGenerated", IsRequired = false)]
		public long WhenPasswordGenerated { get; private set; }
	}
}
