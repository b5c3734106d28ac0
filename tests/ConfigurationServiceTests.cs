using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.ServiceModel;
using System.Text;
using Quarimex.BackOffice.Contracts;
using Quarimex.BackOffice.Contracts.Data;
using Xunit;
using ErrorCode = Quarimex.BackOffice.Contracts.Data.MidaRex1GeneratedCredentials.ErrorCode;

namespace Quarimex.BackOffice.Tests
{
	/// <summary>
	/// Вызовы сервиса конфигурации, запущенного как в <see cref="Program.Main"/>, через клиент WCF на файле данных из поставки.
	/// </summary>
	public sealed class ConfigurationServiceTests : IDisposable
	{
		/// <summary>
		/// Адрес, на котором тесты запускают сервис.
		/// </summary>
		private const string Address = "http://localhost:8734/ConfigurationService";

		/// <summary>
		/// Хост сервиса, запущенный тем же кодом, что и в <see cref="Program.Main"/>.
		/// </summary>
		private readonly ServiceHost _host = Program.Start(new[] { Address });

		/// <summary>
		/// Фабрика клиентов сервиса.
		/// </summary>
		private readonly ChannelFactory<IConfigurationService> _factory = new ChannelFactory<IConfigurationService>(new BasicHttpBinding(), Address);

		/// <summary>
		/// Новый клиент сервиса.
		/// </summary>
		private IConfigurationService Client => _factory.CreateChannel();

		/// <summary>
		/// Закрывает клиент и хост сервиса.
		/// </summary>
		public void Dispose()
		{
			_factory.Close();
			_host.Close();
		}

		/// <summary>
		/// Создаёт запрос по организациям с указанными Crm Id.
		/// </summary>
		private static MidaRex1CredentialsRequest Request(long utcTicks, params string[] crmIds)
		{
			// The contract version is fixed. utcTicks only shows up as WhenPasswordGenerated after
			// CheckSettings.
			return new MidaRex1CredentialsRequest(crmIds.Select(crmId => new OrganizationRequestInfo(crmId)).ToArray(), utcTicks, BackOfficeContractsVersion.V1OptimizedMarketingCampaigns);
		}

		/// <summary>
		/// Верные логин и пароль ресторатора принимаются.
		/// </summary>
		[Fact]
		public void CheckSettingsWithCredentials_AcceptsRestaurateur()
		{
			Client.CheckSettings(new RestaurateurLoginInfo { Login = "grill", Password = "grill-secret" });
		}

		/// <summary>
		/// Неверный пароль или чужой логин дают ошибку.
		/// </summary>
		[Fact]
		public void WrongLoginOrPassword_IsFault()
		{
			var wrongPassword = Assert.ThrowsAny<FaultException>(() => Client.CheckSettings(new RestaurateurLoginInfo { Login = "grill", Password = "wrong" }));
			Assert.Contains("Неверный логин или пароль", wrongPassword.Message);
			// The login of one restaurateur with the password of another fails, since both must
			// match the same record.
			Assert.ThrowsAny<FaultException>(() => Client.GetMarketingCampaigns(new RestaurateurLoginInfo { Login = "cafe", Password = "grill-secret" }));
		}

		/// <summary>
		/// Известные организации получают новые пароли с датой запроса.
		/// </summary>
		[Fact]
		public void CheckSettingsWithCrmId_GeneratesPasswordsDatedWithRequest()
		{
			var answer = Client.CheckSettings(Request(42, "grill-center", "cafe-park"));

			Assert.Null(answer.Error);
			Assert.Empty(answer.Warnings);
			Assert.Equal(new[] { "grill-center", "cafe-park" }, answer.RestaurantCredentials.Select(c => c.CrmId));
			// 42 is the request's tick value copied unchanged, not a real time.
			Assert.All(answer.RestaurantCredentials, c => Assert.Equal(42, c.WhenPasswordGenerated));
			// Each organization gets its own GUID-based password.
			Assert.NotEqual(answer.RestaurantCredentials[0].Password, answer.RestaurantCredentials[1].Password);
		}

		/// <summary>
		/// Пустой и неизвестный Crm Id дают предупреждения.
		/// </summary>
		[Fact]
		public void EmptyAndUnknownCrmIds_AreWarnings()
		{
			var answer = Client.CheckSettings(Request(1, "grill-center", "", "nowhere"));

			Assert.Null(answer.Error);
			Assert.Equal("grill-center", answer.RestaurantCredentials.Single().CrmId);
			// Warnings come in request order. The known organization still gets credentials, so
			// there is no Error.
			Assert.Equal(new[] { ErrorCode.CrmIdNotSet, ErrorCode.NoOrganizationFoundByCrmId }, answer.Warnings.Select(w => w.Code).ToArray());
		}

		/// <summary>
		/// Без известных организаций ответ - ошибка.
		/// </summary>
		[Fact]
		public void NoKnownOrganization_IsError()
		{
			var answer = Client.Reconnect(Request(1, "nowhere"));

			// With no credentials and only warnings, the response carries just the error.
			Assert.Equal(ErrorCode.NoOrganizationFoundByCrmId, answer.Error);
			Assert.Contains("nowhere", answer.ErrorMessage);
			Assert.Null(answer.RestaurantCredentials);
		}

		/// <summary>
		/// Reconnect возвращает сохранённый пароль, а CheckSettings заменяет его.
		/// </summary>
		[Fact]
		public void Reconnect_ReturnsSavedPassword_WhileCheckSettingsReplacesIt()
		{
			// xUnit builds a new instance per test, so each test starts its own host and cafe-park
			// has no saved password yet.
			var first = Client.Reconnect(Request(1, "cafe-park")).RestaurantCredentials.Single();
			// Reconnect ignores the request ticks (1) and uses server time, so the value is
			// checked against the last minute.
			Assert.InRange(first.WhenPasswordGenerated, DateTime.UtcNow.AddMinutes(-1).Ticks, DateTime.UtcNow.Ticks);
			Assert.Equal(first.Password, Client.Reconnect(Request(2, "cafe-park")).RestaurantCredentials.Single().Password);

			var replaced = Client.CheckSettings(Request(7, "cafe-park")).RestaurantCredentials.Single();
			var again = Client.Reconnect(Request(3, "cafe-park")).RestaurantCredentials.Single();

			Assert.NotEqual(first.Password, replaced.Password);
			Assert.Equal(replaced.Password, again.Password);
			// The 7 from CheckSettings survives the later Reconnect sent with 3.
			Assert.Equal(7, again.WhenPasswordGenerated);
		}

		/// <summary>
		/// Ресторатор получает свои маркетинговые мероприятия.
		/// </summary>
		[Fact]
		public void GetMarketingCampaigns_ReturnsRestaurateursCampaigns()
		{
			var campaigns = Client.GetMarketingCampaigns(new RestaurateurLoginInfo { Login = "grill", Password = "grill-secret" });

			Assert.Equal(new[] { "Счастливые часы", "Скидка на вокзале" }, campaigns.Select(c => c.Name));
		}

		/// <summary>
		/// Мероприятия по организациям учитывают выбранные организации под именем crmIdsToApplyTo, неизвестные Crm Id возвращаются отдельно.
		/// </summary>
		[Fact]
		public void GetMarketingCampaignsWithCrmId_AppliesChosenOrganizationsRule()
		{
			var response = Client.GetMarketingCampaigns(Request(0, "grill-center", "grill-station", "nowhere"));

			Assert.Equal(BackOfficeContractsVersion.V1OptimizedMarketingCampaigns, response.ContractsVersion);
			Assert.Equal("nowhere", response.NotFoundCrmIds.Single());
			// Only grill-station is listed in the limited campaign's CrmIdsToApplyTo, so
			// grill-center gets just the unrestricted one.
			Assert.Equal(
				new[] { "grill-center: Счастливые часы", "grill-station: Счастливые часы, Скидка на вокзале" },
				response.MarketingCampaigns.Select(pair => pair.Key.CrmId + ": " + string.Join(", ", pair.Value.Select(c => c.Name))));

			var json = new MemoryStream();
			// The last campaign of grill-station is the limited one; it is serialized to check the
			// JSON member name.
			new DataContractJsonSerializer(typeof(MarketingCampaign)).WriteObject(json, response.MarketingCampaigns.Last().Value.Last());
			Assert.Contains("\"crmIdsToApplyTo\":[\"grill-station\"]", Encoding.UTF8.GetString(json.ToArray()));
		}
	}
}
