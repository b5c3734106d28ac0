using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Quarimex.BackOffice.Contracts.Data
{
	/// <summary>
	/// Данные для braratroRMS.
	/// </summary>
	[DataContract(Name = "midaRex1GeneratedCredentials")]
	public class MidaRex1GeneratedCredentials
	{
		/// <summary>
		/// Инициализирует новый экземпляр класса <see cref="MidaRex1GeneratedCredentials"/>.
		/// </summary>
		/// <param name="restaurantCredentials">Информация для braratroRMS.</param>
		public MidaRex1GeneratedCredentials(RestaurantCredentials[] restaurantCredentials)
		{
			// Error, ErrorMessage and Warnings stay null here, so a null Error marks a response
			// with no failure.
			RestaurantCredentials = restaurantCredentials;
		}
		
		/// <summary>
		/// Инициализирует новый экземпляр класса <see cref="MidaRex1GeneratedCredentials"/>.
		/// </summary>
		/// <param name="restaurantCredentials">Информация для braratroRMS.</param>
		/// <param name="warnings">Предупреждения, полученные при создании ответа.</param>
		public MidaRex1GeneratedCredentials(RestaurantCredentials[] restaurantCredentials, ICollection<Warning> warnings)
		{
			// ToArray takes a snapshot, so later changes to the passed collection do not reach the
			// response. A null collection throws ArgumentNullException.
			RestaurantCredentials = restaurantCredentials;
			Warnings = warnings.ToArray();
		}
		
		/// <summary>
		/// Инициализирует новый экземпляр класса <see cref="MidaRex1GeneratedCredentials"/>.
		/// Ошибка вместо информации о сертификатах на организации.
		/// </summary>
		/// <param name="warnings">Предупреждения, полученные при создании ответа. 1 из warnings присвоится полю Error.</param>
		public MidaRex1GeneratedCredentials(ICollection<Warning> warnings)
		{
			// First throws InvalidOperationException on an empty collection, so at least one
			// warning is required. Only the first warning becomes Error and ErrorMessage; all
			// warnings, the first included, stay in Warnings.
			var singleWarning = warnings.First();
			Error = singleWarning.Code;
			ErrorMessage = singleWarning.Message;
			// RestaurantCredentials stays null in this error-only form.
			Warnings = warnings.ToArray();
		}
		
		/// <summary>
		/// Информацию, полученная для входа в braratroRMS.
		/// </summary>
		[DataMember(Name = "restaurantCredentials", IsRequired = true)]
		public RestaurantCredentials[] RestaurantCredentials { get; set; }
		
		/// <summary>
		/// Код ошибки, если получение данных для входа по какой-то организации прошло
		/// неудачно.
		/// </summary>
		[DataMember(Name = "error", IsRequired = true)]
		public ErrorCode? Error { get; private set; }

		/// <summary>
		/// Текст ошибки, если получение данных для входа по какой-то организации прошло неудачно.
		/// </summary>
		[DataMember(Name = "errorMessage", IsRequired = true)]
		public string ErrorMessage { get; private set; }
		
		/// <summary>
		/// Предупреждения, полученные при создании ответа.
		/// </summary>
		[DataMember(Name = "warnings", IsRequired = true)]
		public Warning[] Warnings { get; private set; }
		
		/// <summary>
		/// Ошибка.
		/// </summary>
		[DataContract(Name = "errorCode")]
		public enum ErrorCode
		{
			/// <summary>
			/// Crm Id не указан.
			/// </summary>
			[EnumMember]
			CrmIdNotSet = 1,
			
			/// <summary>
			/// Организация не найдена по Crm Id. 
			/// </summary>
			[EnumMember]
			NoOrganizationFoundByCrmId = 2
		}
		
		/// <summary>
		/// Предупреждение, полученные при построении ответа.
		/// </summary>
		[DataContract(Name = "warning")]
		public class Warning
		{
			/// <summary>
			/// Инициализирует новый экземпляр класса <see cref="Warning"/>.
			/// </summary>
			/// <param name="code">Код предупреждения.</param>
			/// <param name="message">Сообщение предупреждения.</param>
			public Warning(ErrorCode code, string message)
			{
				// Both values are stored without checks, so a null message is kept.
				Code = code;
				Message = message;
			}

			/// <summary>
			/// Код предупреждения.
			/// </summary>
			[DataMember(Name = "code", IsRequired = true)]
			public ErrorCode Code { get; private set; }

			/// <summary>
			/// Сообщение предупреждения.
			/// </summary>
			[DataMember(Name = "Message", IsRequired = true)]
			public string Message { get; private set; }
		}
	}
}
