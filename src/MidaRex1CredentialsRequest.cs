using System.Runtime.Serialization;

namespace Quarimex.BackOffice.Contracts.Data
{
	/// <summary>
	/// Запрос об информации организаций для входа в braratroRMS.
	/// </summary>
	[DataContract(Name = "midaRex1CredentialsRequest")]
	public class MidaRex1CredentialsRequest
	{
		/// <summary>
		/// Инициализирует новый экземпляр класса <see cref="MidaRex1CredentialsRequest"/>.
		/// </summary>
		/// <param name="organizationRequestInfos">Информация об организациях, для которых необходимо получить сертификат.</param>
		/// <param name="contractsVersion">Версия используемых целей.</param>
		public MidaRex1CredentialsRequest(OrganizationRequestInfo[] organizationRequestInfos, BackOfficeContractsVersion contractsVersion = BackOfficeContractsVersion.None)
		{
			// This overload leaves UtcTicks at 0. UtcTicks is optional in the contract, so a
			// receiver sees 0 both here and when the field is absent.
			OrganizationRequestInfos = organizationRequestInfos;
			// The array is stored as given, with no null or empty check.
			ContractsVersion = contractsVersion;
		}

		/// <summary>
		/// Инициализирует новый экземпляр класса <see cref="MidaRex1CredentialsRequest"/>.
		/// </summary>
		/// <param name="organizationRequestInfos">Информация об организациях, для которых необходимо получить сертификат.</param>
		/// <param name="utcTicks">Ticks в UTC для метода CheckSettings.</param>
		/// <param name="contractsVersion">Версия используемых целей.</param>
		public MidaRex1CredentialsRequest(OrganizationRequestInfo[] organizationRequestInfos, long utcTicks, BackOfficeContractsVersion contractsVersion = BackOfficeContractsVersion.None)
		{
			// Use this overload when CheckSettings needs a time. The ticks are stored as given,
			// with no check of sign or range.
			OrganizationRequestInfos = organizationRequestInfos;
			UtcTicks = utcTicks;
			ContractsVersion = contractsVersion;
		}
		
		/// <summary>
		/// Информация об организациях, для которых необходимо получить сертификат.
		/// </summary>
		[DataMember(Name = "organizationRequestInfos", IsRequired = true)]
		public OrganizationRequestInfo[] OrganizationRequestInfos { get; private set; }
		
		/// <summary>
		/// Ticks в UTC для метода CheckSettings.
		/// </summary>
		[DataMember(Name = "utcTicks", IsRequired = false)]
		public long UtcTicks { get; private set; }

		/// <summary>
		/// Возвращает версию используемых целей.
		/// </summary>
		[DataMember(Name = "contractsVersion", IsRequired = false)]
		public BackOfficeContractsVersion ContractsVersion { get; private set; }
	}
}
