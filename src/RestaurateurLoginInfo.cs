using System.Runtime.Serialization;

namespace Quarimex.BackOffice.Contracts.Data
{
	/// <summary>
	/// Данные для входа ресторатора.
	/// </summary>
	[DataContract(Name = "restaurateurLoginInfo")]
	public class RestaurateurLoginInfo
	{
		/// <summary>
		/// Логин ресторатора.
		/// </summary>
		[DataMember(Name = "login", IsRequired = true)]
		public string Login { get; set; }

		/// <summary>
		/// Пароль ресторатора.
		/// </summary>
		[DataMember(Name = "password", IsRequired = true)]
		public string Password { get; set; }
	}
}
