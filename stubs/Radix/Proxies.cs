/*
 * Stand-in for the framework's web-service proxies. The ERP server is not to be had, so each proxy
 * calls the stand-in service of its namespace in this process (see RadixStore). Try returns the
 * call's ServiceResult, or a failed one carrying the exception's message, as a failed call over
 * the wire would; TryGeneric returns the call's answer, or the type's default on an exception.
 */
namespace Pocket.ACS.Radix
{
	using System;

	public interface IUserContext
	{
		string UserID { get; set; }
	}

	/// <summary>
	/// Each service namespace has its own ServiceResult, as a generated proxy has; they share this.
	/// </summary>
	public abstract class ServiceResultBase
	{
		public bool ResultOK { get; set; }
		public string Exceptionmessage { get; set; }
	}

	public abstract class ServiceProxy<TService, TResult>
		where TService : new()
		where TResult : ServiceResultBase, new()
	{
		public static TResult Try(Func<TService, TResult> call)
		{
			try
			{
				return call(new TService());
			}
			catch (Exception ex)
			{
				return new TResult { ResultOK = false, Exceptionmessage = ex.Message };
			}
		}

		public static T TryGeneric<T>(Func<TService, T> call)
		{
			string errorText = "";
			return TryGeneric(call, ref errorText);
		}

		public static T TryGeneric<T>(Func<TService, T> call, ref string errorText)
		{
			try
			{
				return call(new TService());
			}
			catch (Exception ex)
			{
				errorText = ex.Message;
				return default(T);
			}
		}
	}

	public class LagerProxy : ServiceProxy<LagerNS.Lager, LagerNS.ServiceResult> { }

	public class VerkaufProxy : ServiceProxy<VerkaufNS.Verkauf, VerkaufNS.ServiceResult> { }

	public class InventurProxy : ServiceProxy<InventurNS.Inventur, InventurNS.ServiceResult> { }

	public class StammdatenProxy : ServiceProxy<StammdatenNS.Stammdaten, StammdatenNS.ServiceResult> { }

	public class BenutzerProxy : ServiceProxy<BenutzerNS.Benutzer, BenutzerNS.ServiceResult> { }
}
