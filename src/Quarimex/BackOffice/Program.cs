using System;
using System.IO;
using System.Runtime.Serialization.Json;
using System.ServiceModel;
using System.Threading;
using Quarimex.BackOffice.Contracts;

namespace Quarimex.BackOffice
{
	/// <summary>
	/// Запуск сервиса конфигурации.
	/// </summary>
	public static class Program
	{
		/// <summary>
		/// Запускает сервис и обслуживает вызовы, пока процесс не будет остановлен.
		/// </summary>
		/// <param name="args">Адрес сервиса и путь к файлу данных; оба необязательны.</param>
		public static void Main(string[] args)
		{
			var host = Start(args);
			Console.WriteLine("Сервис конфигурации слушает {0}", host.BaseAddresses[0]);
			// Keeps the process alive; the host is never closed here.
			Thread.Sleep(Timeout.Infinite);
		}

		/// <summary>
		/// Читает файл данных и открывает <see cref="ServiceHost"/> с сервисом конфигурации.
		/// </summary>
		/// <param name="args">Адрес сервиса и путь к файлу данных; оба необязательны.</param>
		/// <returns>Открытый хост сервиса.</returns>
		public static ServiceHost Start(string[] args)
		{
			// Arguments are positional, so giving a data path needs an address before it.
			var address = args.Length > 0 ? args[0] : "http://localhost:8733/ConfigurationService";
			// The default file is looked up next to the binary, not in the working directory.
			var dataPath = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "restaurateurs.json");
			Restaurateur[] restaurateurs;
			// A missing or unreadable file throws here, before the host opens, so the service
			// never listens without data.
			using (var stream = File.OpenRead(dataPath))
			{
				restaurateurs = (Restaurateur[])new DataContractJsonSerializer(typeof(Restaurateur[])).ReadObject(stream);
			}

			// Hosting a ready instance needs InstanceContextMode.Single, which
			// ConfigurationService declares, so all calls share one object.
			var host = new ServiceHost(new ConfigurationService(restaurateurs), new Uri(address));
			host.AddServiceEndpoint(typeof(IConfigurationService), new BasicHttpBinding(), "");
			host.Open();
			return host;
		}
	}
}
