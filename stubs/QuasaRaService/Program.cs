// Stand-in for the QuasaRa CRM server: serves the QuasaRa web service at /SCWebService/SCWebService.asmx.
// Start: dotnet QuasaRaService.dll --urls http://127.0.0.1:<port> [--data <data file>]
namespace QuasaRaService
{
	using System;
	using System.IO;
	using Microsoft.AspNetCore.Builder;
	using Microsoft.Extensions.DependencyInjection;
	using SoapCore;

	public class Program
	{
		public static void Main(string[] args)
		{
			WebApplicationBuilder builder = WebApplication.CreateBuilder(args);
			string dataFile = builder.Configuration["data"] ?? Path.Combine(AppContext.BaseDirectory, "QuasaRaData.xml");
			QuasaRaStore store = new QuasaRaStore(dataFile);
			builder.Services.AddSoapCore();
			builder.Services.AddSingleton(store);
			builder.Services.AddSingleton<QuasaRaWebService>();

			WebApplication app = builder.Build();
			((IApplicationBuilder)app).UseSoapEndpoint<QuasaRaWebService>("/SCWebService/SCWebService.asmx", new SoapEncoderOptions(), SoapSerializer.XmlSerializer);
			app.Run();
		}
	}
}
