using System.Runtime.Serialization;

namespace Quarimex.BackOffice.Contracts.Data.Response
{
	/// <summary>
	/// Тип бонусной программы.
	/// </summary>
	[DataContract(Name = "programType")]
	public enum ProgramType
	{
		/// <summary>
		/// Денежная программа.
		/// </summary>
		[EnumMember]
		Money = 0,

		/// <summary>
		/// Бонусная программа.
		/// </summary>
		[EnumMember]
		Bonus = 1,

		/// <summary>
		/// Продуктовая программа.
		/// </summary>
		[EnumMember]
		Product = 2,

		/// <summary>
		/// Скидочная программа.
		/// </summary>
		[EnumMember]
		Discount = 3,

		/// <summary>
		/// Программа сертификатов.
		/// </summary>
		[EnumMember]
		Certificate = 4
	}
}
