using System;
using System.Runtime.Serialization;

namespace Quarimex.BackOffice.Contracts.Data.Response
{
	/// <summary>
	/// Настройки организации.
	/// </summary>
	[DataContract]
	public class OrganizationSettingsResponse
	{
        /// <summary>
		/// True - если работа организации связана с FindFace.
		/// </summary>
		[Obsolete]
		[DataMember(Name = "findFaceAuthorizationEnabled")]
		public bool FindFaceAuthorizationEnabled { get; set; }

		/// <summary>
		/// Токен авторизации в системе FindFace.
		/// </summary>
		[Obsolete]
		[DataMember(Name = "findFaceAuthorizationToken")]
		public string FindFaceAuthorizationToken { get; set; }

		/// <summary>
		/// Папка сервиса FindFace для организации.
		/// </summary>
		[Obsolete]
		[DataMember(Name = "findFaceOrganizationFolder")]
		public string FindFaceOrganizationFolder { get; set; }

		/// <summary>
		/// Пороговое значение вероятности принадлежности кандидата.
		/// </summary>
		[Obsolete]
		[DataMember(Name = "findFaceIdentificationThreshold")]
		public decimal FindFaceIdentificationThreshold { get; set; }

		/// <summary>
		/// True - если нужно создавать или показывать верификацию гостя после распознаваний гостей.
		/// </summary>
		[DataMember(Name = "requireGuestVerification")]
		public bool RequireGuestVerification { get; set; }

		/// <summary>
		/// True - если нужно создавать верификацию гостя.
		/// </summary>
		[DataMember(Name = "requireCreateGuestVerification")]
		public bool RequireCreateGuestVerification { get; set; }

		/// <summary>
		/// True - необходимо не авторизировать заказ, если верификация гостя не проходит.
		/// </summary>
		[DataMember(Name = "denyAuthorizationOnVerificationFail")]
		public bool DenyAuthorizationOnVerificationFail { get; set; }

		/// <summary>
		/// Дата обновления информации.
		/// </summary>
		[DataMember(Name = "whenSettingsUpdated")]
		public long WhenSettingsUpdated { get; set; }

		/// <summary>
		/// Пароль для связи с ресторанами braratroRMS.
		/// </summary>
		[DataMember(Name = "password")]
		public string Password { get; set; }
	}
}
