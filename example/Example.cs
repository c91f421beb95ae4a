// Plays the web server's part: hosts ASP.NET through ApplicationHost and makes a request, then uses cms.BasicCode.Cache.
using System;
using System.IO;
using System.Web;
using System.Web.Hosting;
using cms.BasicCode;

/// <summary>
/// Derives from MarshalByRefObject so that Main can call the instance CreateApplicationHost makes
/// in the ASP.NET application domain.
/// </summary>
public class Example : MarshalByRefObject
{
	public void Run(string[] args)
	{
		if (args.Length == 0)
		{
			Console.WriteLine("usage: Example name value [name value ...]");
			return;
		}
		// Gives Cache calls a current request context built from an empty request whose output
		// goes to a StringWriter.
		HttpContext.Current = new HttpContext(new SimpleWorkerRequest("", "", new StringWriter()));
		// Takes args in name and value pairs, and a trailing odd name is skipped: with 3 args,
		// only args[0] is stored.
		for (int i = 0; i + 1 < args.Length; i += 2)
		{
			Cache.Insert(args[i], args[i + 1], 60, 3);
			Console.WriteLine(args[i] + " = " + Cache.Get(args[i]));
		}
		Cache.Del(args[0]);
		Console.WriteLine("after Del: " + args[0] + " = " + Cache.Get(args[0]));
		Cache.CacheClear();
		// Starts at 2 because the first name was already removed by Del above.
		for (int i = 2; i < args.Length; i += 2)
		{
			Console.WriteLine("after CacheClear: " + args[i] + " = " + Cache.Get(args[i]));
		}
	}

	static void Main(string[] args)
	{
		Example host = (Example)ApplicationHost.CreateApplicationHost(typeof(Example), "/", Directory.GetCurrentDirectory());
		host.Run(args);
	}
}
